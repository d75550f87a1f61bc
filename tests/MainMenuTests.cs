/*
 * Drives the MainMenu scene through the same Play helpers. The tests check that its panels start
 * hidden and that Play and Free Drive write the mode prefs, with Play opening the environment
 * panel and Free Drive loading GamePlay. The other buttons open panels, ask for an ad, print store
 * links and quit, and the loading spinner turns before GamePlay loads.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MainMenuTests
{
    [Fact]
    public void MenuOpensWithItsPanelsHidden()
    {
        Scene("MainMenu");
        Do("wait 0.02");
        var menu = Menu;
        Assert.False(menu.EnvSelection.activeSelf || menu.LevelSelection.activeSelf || menu.Loading.activeSelf
            || menu.SettingController.activeSelf || menu.EnvironmentSelection.activeSelf);
    }

    [Fact]
    public void PlaySavesLevelModeChoosesGreenAndOpensTheEnvironmentPanel()
    {
        Scene("MainMenu", "FreeMode=1");
        // PlayClick plays the button sound, shows the blackout and the environment panel, saves
        // FreeMode as 0 and chooses green.
        Do("wait 0.02", "MainMenu PlayClick");
        Assert.True(Get<SoundController>("GameSounds").ButtonAudioSource.isPlaying);
        Assert.True(Menu.blackOut.activeSelf && Menu.EnvSelection.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("FreeMode"));
        Assert.True(EnviormentSetting.isGreenEnviorment);
    }

    [Fact]
    public void FreeDriveShowsTheSpinnerAndLandsInGamePlayInFreeMode()
    {
        Scene("MainMenu", "SelectedBus=1", "SelectedTask=3");
        Do("wait 0.02");
        var menu = Menu;
        // FreeClick is called directly so the spinner can be checked first. FreeMode=1 is only
        // saved once the frame ends.
        menu.FreeClick();
        Assert.True(menu.LoadingSpine.activeSelf);
        Engine.EndOfFrame();
        Assert.Equal(1, PlayerPrefs.GetInt("FreeMode"));
        Do("wait 7.1");
        var game = Game;
        Assert.True(game.isFreeMode && EnviormentSetting.isGreenEnviorment);
        // Free mode puts the truck at the z of FreePosition, with no objective text and no
        // checkpoint target.
        Assert.Equal(GameObject.Find("FreePosition").transform.position.z, game.SelectedRickShaw.transform.position.z);
        Assert.Null(Text("Objective"));
        Assert.Null(GameObject.Find("CheckPointTarget"));
        // With SelectedTask=3, free mode still shows a cargo count of 4 / 4.
        Assert.Equal("4 / 4", Text("Target"));
    }

    [Fact]
    public void MenuButtonsOpenPanelsAskForTheAdOpenStorePagesAndQuit()
    {
        Scene("MainMenu");
        Do("wait 0.02", "MainMenu SettingClick", "MainMenu EnvSelectionButtonOnClick", "MainMenu AdsTest",
            "MainMenu RateUS", "MainMenu MoreAppsClick");
        Assert.True(Menu.SettingController.activeSelf && Menu.EnvironmentSelection.activeSelf);
        Assert.Contains("Ad asked for: back to main menu", Output);
        // RateUS and MoreAppsClick print OpenURL lines for the app and developer pages of the
        // Google Play store.
        Assert.Contains("OpenURL https://play.google.com/store/apps/details", Output);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer", Output);
        Do("MainMenu Quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void LoadingSpinnerTurnsAndLoadsGamePlayAfterOneSecond()
    {
        Scene("MainMenu");
        Do("wait 0.02");
        var spinner = Menu.LoadingSpine;
        spinner.SetActive(true);
        Do("wait 0.5");
        // Half a second in, the spinner has turned but GamePlay is not loaded. After 1.05 seconds
        // it is.
        Assert.NotEqual(0f, spinner.transform.eulerAngles.z);
        Assert.Null(GameObject.Find("GamePlay"));
        Do("wait 0.55");
        Assert.NotNull(GameObject.Find("GamePlay"));
    }
}
