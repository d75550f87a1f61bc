/*
 * Drives the player's Animator through six boolean parameters. Each public method logs its name,
 * clears five flags and sets one true. After any call exactly one of Sit, Walk, BoWalk, Walking or
 * Board is on and N0one is off. Only the most recent call decides the state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BusAnimation : MonoBehaviour
{
    /// <summary>
    /// Must be assigned and must carry an Animator component. Every SetBool call looks that
    /// Animator up again through GetComponent.
    /// </summary>
    public GameObject player;
    public void WalkToSit()
    {
        Debug.Log("Walk To Sit");
        player.GetComponent<Animator>().SetBool("Board", false);
        // Every method here clears N0one and none sets it, so it stays false after any call.
        player.GetComponent<Animator>().SetBool("N0one", false);
        player.GetComponent<Animator>().SetBool("Walking", false);
        player.GetComponent<Animator>().SetBool("BoWalk", false);
        player.GetComponent<Animator>().SetBool("Walk", false);
        player.GetComponent<Animator>().SetBool("Sit", true);
    }
    public void WalkToWalk()
    {
        Debug.Log("Walk To Walk");
        player.GetComponent<Animator>().SetBool("Sit", false);
        player.GetComponent<Animator>().SetBool("Board", false);
        player.GetComponent<Animator>().SetBool("N0one", false);
        player.GetComponent<Animator>().SetBool("Walking", false);
        player.GetComponent<Animator>().SetBool("BoWalk", false);
        player.GetComponent<Animator>().SetBool("Walk", true);
    }
    public void BoardToWalk()
    {
        Debug.Log("Board To Walk");
        player.GetComponent<Animator>().SetBool("Sit", false);
        player.GetComponent<Animator>().SetBool("Board", false);
        player.GetComponent<Animator>().SetBool("Walk", false);
        player.GetComponent<Animator>().SetBool("N0one", false);
        player.GetComponent<Animator>().SetBool("Walking", false);
        // Leaving Board raises BoWalk, a separate flag from the Walk flag that WalkToWalk sets.
        player.GetComponent<Animator>().SetBool("BoWalk", true);
    }
    public void EntryToWalk()
    {
        Debug.Log("Entry To Walk");
        player.GetComponent<Animator>().SetBool("Sit", false);
        player.GetComponent<Animator>().SetBool("Board", false);
        player.GetComponent<Animator>().SetBool("Walk", false);
        player.GetComponent<Animator>().SetBool("N0one", false);
        player.GetComponent<Animator>().SetBool("BoWalk", false);
        // Entry raises Walking, which is yet another flag, distinct from both Walk and BoWalk.
        player.GetComponent<Animator>().SetBool("Walking", true);
    }
    /// <summary>
    /// The name starts lowercase, so anything calling it by name must use this exact spelling.
    /// </summary>
    public void walkToBoard()
    {
        Debug.Log("Walk To Board");
        player.GetComponent<Animator>().SetBool("Sit", false);
        player.GetComponent<Animator>().SetBool("BoWalk", false);
        player.GetComponent<Animator>().SetBool("Walk", false);
        player.GetComponent<Animator>().SetBool("N0one", false);
        player.GetComponent<Animator>().SetBool("Walking", false);
        player.GetComponent<Animator>().SetBool("Board", true);
    }
}
