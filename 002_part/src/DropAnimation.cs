/*
 * Switches the player's Animator between five boolean flags. Each method clears four flags and
 * sets one, so after any call exactly one of DTOW, Drop, Walk or ETOW is true and ETOD is false.
 */
using UnityEngine;

public class DropAnimation : MonoBehaviour
{
    /// <summary>
    /// Needs an Animator component, which is fetched again on every SetBool call.
    /// </summary>
    public GameObject player;
    public void DropToWalk()
    {
        player.GetComponent<Animator>().SetBool("Walk", false);
        player.GetComponent<Animator>().SetBool("Drop", false);
        // Every method here clears ETOD and none sets it.
        player.GetComponent<Animator>().SetBool("ETOD", false);
        player.GetComponent<Animator>().SetBool("ETOW", false);
        player.GetComponent<Animator>().SetBool("DTOW", true);
    }
    public void WalkToDrop()
    {
        player.GetComponent<Animator>().SetBool("DTOW", false);
        player.GetComponent<Animator>().SetBool("Walk", false);
        player.GetComponent<Animator>().SetBool("ETOD", false);
        player.GetComponent<Animator>().SetBool("ETOW", false);
        player.GetComponent<Animator>().SetBool("Drop", true);
    }
    public void WalkToWalk()
    {
        player.GetComponent<Animator>().SetBool("DTOW", false);
        player.GetComponent<Animator>().SetBool("ETOD", false);
        player.GetComponent<Animator>().SetBool("ETOW", false);
        player.GetComponent<Animator>().SetBool("Drop", false);
        player.GetComponent<Animator>().SetBool("Walk", true);
    }
    public void EntryToWalk()
    {
        player.GetComponent<Animator>().SetBool("DTOW", false);
        player.GetComponent<Animator>().SetBool("ETOD", false);
        player.GetComponent<Animator>().SetBool("Drop", false);
        player.GetComponent<Animator>().SetBool("Walk", false);
        // Entry raises ETOW rather than Walk, so entering and walking remain separate states.
        player.GetComponent<Animator>().SetBool("ETOW", true);
    }
}
