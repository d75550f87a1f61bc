/*
 * Handles the main menu buttons. Start hides the sub-panels, and each click handler plays a button
 * sound, shows a panel or overlay, and may store a mode choice. FreeClick and PlayClick both set
 * the green-environment flag that EnviormentSetting reads. FreeClick loads GamePlay directly,
 * while PlayClick opens the environment selection panel instead.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
		public GameObject EnvSelection;
		public GameObject LevelSelection;
		public GameObject blackOut;
		public GameObject Loading;
		public GameObject SettingController;
		public GameObject EnvironmentSelection;
		public GameObject LoadingSpine;
		public GameObject GameSounds;

		void Start ()
		{
				CancelInvoke ();

				EnvironmentSelection.SetActive (false);
		SettingController.SetActive (false);
				EnvSelection.SetActive (false);
				LevelSelection.SetActive (false);
				Loading.SetActive (false);

				int totalCoin = PlayerPrefs.GetInt ("BusTotalCoins");
		}


		public  void AdsTest ()
		{
		AdInitializer.ShowBackToMainMenuScreenAdd ();
		}



		public  void EnvSelectionButtonOnClick ()
		{		
								
		EnvironmentSelection.SetActive(true);

		}
		public  void FreeClick ()
		{
			// SendMessage calls a ButtonClick method on a component of the GameSounds object.
			GameSounds.SendMessage ("ButtonClick");
			blackOut.SetActive (true);

		// FreeMode is stored as 1 here and as 0 in PlayClick, so the scene that is loaded can tell
		// the two paths apart.
		PlayerPrefs.SetInt ("FreeMode", 1);
		EnviormentSetting.isGreenEnviorment=true;
		
		Application.LoadLevel ("GamePlay");
				LoadingSpine.SetActive(true);

		}

		public  void Quit ()
		{
				Application.Quit ();
				
		}

		public  void PlayClick ()
		{
				GameSounds.SendMessage ("ButtonClick");
				blackOut.SetActive (true);

		PlayerPrefs.SetInt ("FreeMode", 0);
		EnviormentSetting.isGreenEnviorment=true;
		EnvSelection.SetActive (true);
		print ("Play  the Magic ..............");
		}


		public void SettingClick(){
				GameSounds.SendMessage ("ButtonClick");
		SettingController.SetActive(true);
				blackOut.SetActive (true);
		}
	public void RateUS(){
		print ("Rate us ");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.touristbus");

	}

	public void MoreAppsClick(){
		print ("more app");
		GameSounds.SendMessage ("ButtonClick");
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Games&hl=en");
	}
	
}
