/*
 * Hides its own GameObject by deactivating it when Deactive is called.
 */
using DG.Tweening;

using UnityEngine;

public class Lugage : MonoBehaviour
{
    #region Animations
    public void Deactive()
    {
        this.gameObject.SetActive(false);
    }
    #endregion

}
