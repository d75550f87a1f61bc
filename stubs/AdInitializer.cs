// Stand-in for the game's ad service: it prints which ad was asked for and shows none.
using UnityEngine;

public class AdInitializer : MonoBehaviour
{
    public static void ShowBackToMainMenuScreenAdd() => Debug.Log("Ad asked for: back to main menu");
    public void ShowBackToMainMenuScreenAddNonStatic() => ShowBackToMainMenuScreenAdd();
    public void ShowGameCompleteScreenAddNonStatic() => Debug.Log("Ad asked for: game complete");
    public void ShowGameFaillScreenAddNonStatic() => Debug.Log("Ad asked for: game failed");
}
