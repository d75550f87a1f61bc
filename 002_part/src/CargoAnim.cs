/*
 * Raises the Cargo flag on this object's own Animator, and nothing here resets it.
 */
using DG.Tweening;

using UnityEngine;

public class CargoAnim : MonoBehaviour
{
    #region Animations

    public void DeliverCargo()
    {
        this.gameObject.GetComponent<Animator>().SetBool("Cargo", true);
    }
    #endregion

}
