/// <summary>
/// Runs one gameplay scene. On Start it reads saved settings from PlayerPrefs (coins, day or night
/// mode, selected task, free mode, selected vehicle), keeps only the chosen level object and
/// vehicle, and hides the vehicle for seven seconds behind the level's intro object; StartGame then
/// shows it and hands it to the follow camera. During play, UI buttons call forwarding methods that
/// send messages to the vehicle, and ResetTarget counts down the remaining targets. Completion,
/// failure, pause and time-out each show their panel and cut Time.timeScale nearly to zero.
/// Restart, next and home set it back to 1 and load a scene.
/// </summary>
[System.SerializableAttribute()]
public class TruckGamePlay : UnityEngine.MonoBehaviour {
    
    public UnityEngine.GameObject[] TLevels;
    
    public int LevelNo;
    
    /// <summary>
    /// Copy of the saved "lockFrom" unlock counter, read and raised only in FinalGameComplete.
    /// </summary>
    private int lockFrom;
    
    public UnityEngine.GameObject[] RickShaws;
    
    public UnityEngine.GameObject SelectedRickShaw;
    
    /// <summary>
    /// Indexed by LevelNo, like TLevels; InitLevels copies the matching entry into
    /// SelectedLevelInfo, which later steps read for positions, texts, timers and the asset index.
    /// </summary>
    public LevelInfoRickShaw[] Levels;
    
    public LevelInfoRickShaw SelectedLevelInfo;
    
    public UnityEngine.Material Day;
    
    public UnityEngine.Material Night;
    
    public UnityEngine.GameObject Spot;
    
    public UnityEngine.GameObject SunLight;
    
    /// <summary>
    /// Filled from the saved "Mode" value: 0 selects the day skybox and sunlight, and any other
    /// value selects the night skybox and the spot light.
    /// </summary>
    public int EnvSelect = -1;
    
    public UnityEngine.GameObject GameCompleteController;
    
    public UnityEngine.GameObject GameOverController;
    
    public UnityEngine.UI.Text ObjectiveText;
    
    public UnityEngine.UI.Text MainObjectiveText;
    
    public UnityEngine.GameObject PausedController;
    
    public UnityEngine.GameObject OutOfFuelController;
    
    public UnityEngine.GameObject TimesUpController;
    
    public bool isRickShawDriveModeEnabled;
    
    public UnityEngine.GameObject BlackOut;
    
    public UnityEngine.AudioListener aListener;
    
    public SoundController GameSounds;
    
    public UnityEngine.GameObject loading;
    
    /// <summary>
    /// True while arrow controls are the current mode; Start sets it true with both control sets
    /// hidden, and ControllSwitch flips it.
    /// </summary>
    public bool isArrowControll;
    
    public UnityEngine.GameObject ArrowIcon;
    
    public UnityEngine.GameObject SteeringIcon;
    
    public UnityEngine.GameObject Arrow;
    
    public UnityEngine.GameObject Steering;
    
    /// <summary>
    /// Number of children under the active asset group, set in initRickShawAssets; currenttarget
    /// starts equal to it.
    /// </summary>
    public int maxtarget;
    
    /// <summary>
    /// Counts down in ResetTarget; ManagingStars grades the run on currenttarget divided by
    /// maxtarget.
    /// </summary>
    public int currenttarget;
    
    public UnityEngine.UI.Text TargetText;
    
    /// <summary>
    /// Reward that ManagingStars picks for the star tier; it is shown and added to the saved
    /// "BusTotalCoins" total.
    /// </summary>
    public int earnedCoinCount;
    
    public UnityEngine.UI.Text EarnedCoinText;
    
    private UnityEngine.GameObject SelectedAssets;
    
    public UnityEngine.GameObject targetController;
    
    /// <summary>
    /// Indexed in step with the children of the vehicle's first child, so it needs at least that
    /// many entries.
    /// </summary>
    public UnityEngine.GameObject[] assetsIcon;
    
    public UnityEngine.GameObject fLevelTCollider;
    
    public int SteeringMode = -1;
    
    /// <summary>
    /// Set when pausing removed the steering, so that ResumedClick knows to add it back.
    /// </summary>
    public bool mash;
    
    public UnityEngine.GameObject gameCompleteStars;
    
    public UnityEngine.GameObject TimeObj;
    
    public UnityEngine.GameObject GameDriveControlls;
    
    public UnityEngine.GameObject cameraSelection;
    
    public UnityEngine.GameObject AutoPassenger;
    
    /// <summary>
    /// False only when vehicle index 0 is selected; that vehicle always scores three stars, and its
    /// target panel stays hidden.
    /// </summary>
    public bool isCargoAuto;
    
    public bool isFreeMode;
    
    public UnityEngine.UI.Text MoneyText;
    
    public UnityEngine.GameObject Coins;
    
    /// <summary>
    /// In-memory copy of the saved "coins" total, written back whenever it changes.
    /// </summary>
    public int coins;
    
    public UnityEngine.GameObject timerControler;
    
    public UnityEngine.GameObject pakingController;
    
    public UnityEngine.GameObject ObjectTarget;
    
    public UnityEngine.GameObject PhotoTarget;
    
    public UnityEngine.GameObject CheckPointTarget;
    
    public UnityEngine.GameObject flash;
    
    public UnityEngine.Animator BG;
    
    public UnityEngine.GameObject exitBtn;
    
    public UnityEngine.GameObject Helpbtn;
    
    /// <summary>
    /// Only index 0 is used, as the spawn point in free mode.
    /// </summary>
    public UnityEngine.GameObject[] FreePositions;
    
    public UnityEngine.GameObject help;
    
    /// <summary>
    /// Star count from ManagingStars; FinalGameComplete lights that many of the three star icons.
    /// </summary>
    public int newStar;
    
    public virtual void Start() {
        this.flash.SetActive(false);
        this.help.SetActive(false);
        this.Coins.SetActive(false);
        // Missing PlayerPrefs keys read as 0, so a first run starts with no coins, day mode, level
        // 0 and free mode off.
        this.coins = UnityEngine.PlayerPrefs.GetInt("coins");
        this.MoneyText.text = System.Convert.ToString(this.coins);
        this.EnvSelect = UnityEngine.PlayerPrefs.GetInt("Mode");
        UnityEngine.Debug.Log(this.EnvSelect);
        if ((this.EnvSelect == 0)) {
            UnityEngine.RenderSettings.skybox = this.Day;
            this.Spot.SetActive(false);
            this.SunLight.SetActive(true);
        }
        else {
            UnityEngine.RenderSettings.skybox = this.Night;
            this.SunLight.SetActive(false);
            this.Spot.SetActive(true);
        }
        this.LevelNo = UnityEngine.PlayerPrefs.GetInt("SelectedTask");
        if ((UnityEngine.PlayerPrefs.GetInt("FreeMode") == 1)) {
            this.isFreeMode = true;
        }
        else {
            this.isFreeMode = false;
        }
        this.earnedCoinCount = 0;
        this.loading.SetActive(false);
        this.isArrowControll = true;
        this.Arrow.SetActive(false);
        this.Steering.SetActive(false);
        this.ArrowIcon.SetActive(true);
        this.SteeringIcon.SetActive(false);
        if ((this.targetController != null)) {
            this.targetController.SetActive(false);
        }
        // The extra collider is switched off and then shown again only on level 0.
        if ((this.fLevelTCollider != null)) {
            this.fLevelTCollider.SetActive(false);
            if ((this.LevelNo == 0)) {
                this.fLevelTCollider.SetActive(true);
            }
        }
        this.InitValues();
        // Order matters: InitLevels must choose SelectedLevelInfo before InitRickShaw reads its
        // RickShawPosition, and InitRickShaw must set isCargoAuto before initRickShawAssets reads
        // it.
        if ((this.isFreeMode == true)) {
            this.InitRickShaw();
            // InitRickShaw has already kept the chosen vehicle and set isCargoAuto; this second
            // pass moves that vehicle to FreePositions[0].
            this.InitFreeModeRickShaw();
            this.timerControler.SetActive(false);
            this.pakingController.SetActive(false);
        }
        else {
            this.InitLevels();
            this.InitRickShaw();
            this.timerControler.SetActive(false);
            this.pakingController.SetActive(false);
        }
        this.initRickShawAssets();
        // A saved 0 means the help has not been dismissed yet; CameraSwitch stores 11 so the
        // delayed help stops appearing.
        if ((UnityEngine.PlayerPrefs.GetInt("firsttimeHelp") == 0)) {
            this.Invoke("inithelp", 10f);
        }
        // The vehicle and camera stay hidden while the level's intro object runs; StartGame
        // reverses both after 7 seconds of scaled time.
        this.SelectedRickShaw.SetActive(false);
        this.cameraSelection.SetActive(false);
        this.SelectedLevelInfo.StartEnim.SetActive(true);
        this.Invoke("StartGame", 7f);
    }
    
    public virtual void StartGame() {
        this.SelectedLevelInfo.StartEnim.SetActive(false);
        this.SelectedRickShaw.SetActive(true);
        this.cameraSelection.SetActive(true);
        // The camera gets its target only now that both the vehicle and the camera object are
        // active again.
        this.InitCameraSel();
    }
    
    public virtual void inithelp() {
        this.help.SetActive(true);
    }
    
    public virtual void Awake() {
        // Awake runs before Start, so both target panels begin hidden and InitLevels then shows
        // only the ones the level asks for.
        this.InitJeep();
    }
    
    public virtual void InitJeep() {
        this.ObjectTarget.SetActive(false);
        this.PhotoTarget.SetActive(false);
    }
    
    public virtual void InitFreeModeRickShaw() {
        for (int i = 0; (i < this.RickShaws.Length); i = (i + 1)) {
            // Every vehicle except the one at the saved "SelectedBus" index is destroyed and its
            // slot nulled, so later code reaches the vehicle only through SelectedRickShaw.
            int selected = UnityEngine.PlayerPrefs.GetInt("SelectedBus");
            if ((i == selected)) {
                this.RickShaws[i].SetActive(true);
                this.SelectedRickShaw = this.RickShaws[i].gameObject;
                this.SelectedRickShaw.transform.position = this.FreePositions[0].transform.position;
                this.SelectedRickShaw.transform.rotation = this.FreePositions[0].transform.rotation;
            }
            else {
                UnityEngine.Object.Destroy(this.RickShaws[i]);
                this.RickShaws[i] = null;
            }
        }
    }
    
    public virtual void InitCameraSel() {
        // Any component on cameraSelection with a SelectedCamera method, such as SmoothFollow's,
        // receives the vehicle's transform as its new target.
        this.cameraSelection.SendMessage("SelectedCamera", this.SelectedRickShaw.transform);
    }
    
    public virtual void TgleGear() {
        this.SelectedRickShaw.SendMessage("ToggleGear");
    }
    
    public virtual void RacePressed() {
        this.SelectedRickShaw.SendMessage("RaceDidPressed");
    }
    
    public virtual void RaceUnPressed() {
        this.SelectedRickShaw.SendMessage("RaceDidUnPressed");
    }
    
    public virtual void CameraSwitch() {
        // Only closes the first-run help and records it as seen; nothing here changes the camera.
        if ((UnityEngine.PlayerPrefs.GetInt("firsttimeHelp") == 0)) {
            this.help.SetActive(false);
            UnityEngine.PlayerPrefs.SetInt("firsttimeHelp", 11);
        }
    }
    
    public virtual void ControllSwitch() {
        // The icon shown is always the one for the other mode: while arrows are visible the
        // steering icon shows, and the reverse.
        if ((this.isArrowControll == false)) {
            this.Arrow.SetActive(true);
            this.Steering.SetActive(false);
            this.ArrowIcon.SetActive(false);
            this.SteeringIcon.SetActive(true);
            this.isArrowControll = true;
        }
        else {
            this.Arrow.SetActive(false);
            this.Steering.SetActive(true);
            this.ArrowIcon.SetActive(true);
            this.SteeringIcon.SetActive(false);
            this.isArrowControll = false;
        }
    }
    
    public virtual void initRickShawAssets() {
        // Each child of the vehicle's first child is one asset set; only the set at
        // SelectedLevelInfo.selectedAssetsIndex stays active, together with its matching icon.
        UnityEngine.GameObject objs = this.SelectedRickShaw.transform.GetChild(0).gameObject;
        for (int i = 0; (i < objs.transform.GetChildCount()); i = (i + 1)) {
            if ((i == this.SelectedLevelInfo.selectedAssetsIndex)) {
                objs.transform.GetChild(i).gameObject.SetActive(true);
                this.SelectedAssets = objs.transform.GetChild(i).gameObject;
                this.assetsIcon[i].SetActive(true);
            }
            else {
                objs.transform.GetChild(i).gameObject.SetActive(false);
                this.assetsIcon[i].SetActive(false);
            }
        }
        // If the index matches no child, SelectedAssets stays null and the target counters keep
        // their earlier values.
        if ((this.SelectedAssets != null)) {
            // Each child of the chosen set counts as one target; a set with 6 children gives the
            // text "6 / 6".
            this.maxtarget = this.SelectedAssets.transform.GetChildCount();
            this.currenttarget = this.maxtarget;
            this.TargetText.text = ((System.Convert.ToString(this.currenttarget) + " / ") 
                        + System.Convert.ToString(this.maxtarget));
        }
        // With vehicle 0 the target counter panel stays hidden.
        if ((this.isCargoAuto == false)) {
            this.targetController.SetActive(false);
        }
    }
    
    public virtual void ResetTarget() {
        // Each call removes one target; both branches show the same text, and once the count
        // reaches 0 or less, for example "0 / 6", the run ends in GameOver.
        this.currenttarget = (this.currenttarget - 1);
        if ((this.currenttarget > 0)) {
            this.TargetText.text = ((System.Convert.ToString(this.currenttarget) + " / ") 
                        + System.Convert.ToString(this.maxtarget));
        }
        else {
            this.TargetText.text = ((System.Convert.ToString(this.currenttarget) + " / ") 
                        + System.Convert.ToString(this.maxtarget));
            this.GameOver();
        }
    }
    
    public virtual void SelectingVehicle(int index) {
    }
    
    public virtual void InitRickShaw() {
        for (int i = 0; (i < this.RickShaws.Length); i = (i + 1)) {
            int selected = UnityEngine.PlayerPrefs.GetInt("SelectedBus");
            if ((i == selected)) {
                if ((i == 0)) {
                    this.isCargoAuto = false;
                }
                else {
                    this.isCargoAuto = true;
                }
                this.RickShaws[i].SetActive(true);
                this.SelectedRickShaw = this.RickShaws[i].gameObject;
                if ((this.isFreeMode == false)) {
                    this.SelectedRickShaw.transform.position = this.SelectedLevelInfo.RickShawPosition.transform.position;
                    this.SelectedRickShaw.transform.rotation = this.SelectedLevelInfo.RickShawPosition.transform.rotation;
                }
            }
            else {
                UnityEngine.Object.Destroy(this.RickShaws[i]);
                this.RickShaws[i] = null;
            }
        }
    }
    
    public virtual void DisSelectingVehicle() {
        // Repeats every 0.1 s, and nothing in this class cancels it, so from then on the vehicle's
        // Rigidbody velocity keeps being set to zero.
        this.InvokeRepeating("StoppingVehicle", 0.1f, 0.1f);
    }
    
    public virtual void StoppingVehicle() {
        this.SelectedRickShaw.GetComponent<UnityEngine.Rigidbody>().velocity = UnityEngine.Vector3.zero;
    }
    
    public virtual void InitValues() {
        this.TimesUpController.SetActive(false);
        this.OutOfFuelController.SetActive(false);
        this.GameOverController.SetActive(false);
        this.GameCompleteController.SetActive(false);
        this.PausedController.SetActive(false);
        this.isRickShawDriveModeEnabled = false;
    }
    
    public virtual void ManageLevels() {
        // Keeps only the TLevels entry at LevelNo and destroys the rest; the destroyed slots are
        // nulled.
        for (int i = 0; (i < this.TLevels.Length); i = (i + 1)) {
            if ((i == this.LevelNo)) {
                this.TLevels[i].SetActive(true);
            }
            else {
                UnityEngine.Object.Destroy(this.TLevels[i]);
                this.TLevels[i] = null;
            }
        }
    }
    
    public virtual void InitLevels() {
        this.ManageLevels();
        if ((this.isFreeMode == false)) {
            // LevelNo comes from the saved "SelectedTask" and must be a valid index into Levels.
            this.SelectedLevelInfo = this.Levels[this.LevelNo];
            this.ObjectiveText.text = this.SelectedLevelInfo.LevelHelpText;
            this.MainObjectiveText.text = this.SelectedLevelInfo.ObjectiveText;
            if ((this.SelectedLevelInfo.isObjectCollection == true)) {
                this.ObjectTarget.SetActive(true);
                // Each timer starts 2 s later and passes the level's LTime to the first child of
                // that target panel.
                this.Invoke("StartObjectTargetTimer", 2f);
                UnityEngine.Debug.Log("StartTimer");
            }
            if ((this.SelectedLevelInfo.isPhotoCaptured == true)) {
                this.PhotoTarget.SetActive(true);
            }
            if ((this.SelectedLevelInfo.isCheckpoint == true)) {
                this.CheckPointTarget.SetActive(true);
                this.Invoke("StartCheckPointTargetTimer", 2f);
            }
        }
    }
    
    public virtual void StartCheckPointTargetTimer() {
        this.CheckPointTarget.transform.GetChild(0).gameObject.SendMessage("StartTimer", this.SelectedLevelInfo.LTime);
    }
    
    public virtual void StartObjectTargetTimer() {
        this.ObjectTarget.transform.GetChild(0).gameObject.SendMessage("StartTimer", this.SelectedLevelInfo.LTime);
    }
    
    public virtual void initPlayerPosition(UnityEngine.GameObject player) {
        if (((this.SelectedLevelInfo != null) 
                    && (player != null))) {
        }
    }
    
    public virtual void JeepGameCompleted() {
        // Completion is staged: ShowGameComplete follows after 0.5 s, then FinalGameComplete 0.1 s
        // after that, both in scaled time.
        this.Invoke("ShowGameComplete", 0.5f);
    }
    
    /// <summary>
    /// Adds a flat 400 coins on every completion. ManagingStars runs here, synchronously, so newStar
    /// is already set when FinalGameComplete reads it 0.1 seconds later.
    /// </summary>
    public virtual void ShowGameComplete() {
        this.SteeringMode = UnityEngine.PlayerPrefs.GetInt("Steering");
        // When the saved "Steering" value is 1 the vehicle is sent RemoveSteering; GameOver and
        // PausedClick make the same check.
        if ((this.SteeringMode == 1)) {
            this.SelectedRickShaw.SendMessage("RemoveSteering");
        }
        this.coins = (this.coins + 400);
        this.Coins.SetActive(true);
        UnityEngine.PlayerPrefs.SetInt("coins", this.coins);
        this.MoneyText.text = System.Convert.ToString(this.coins);
        this.Invoke("FinalGameComplete", 0.1f);
        this.ManagingStars();
    }
    
    public virtual void ManagingStars() {
        // One key per level, such as "Star3" for LevelNo 3.
        string starname = ("Star" + this.LevelNo);
        float t = this.currenttarget;
        float m = this.maxtarget;
        // The grade is the share of targets left: 4 of 6 gives 66.7%, which lands in the 2-star,
        // 150-coin tier below.
        float percent = (((t / m) * 100));
        UnityEngine.Debug.Log(("percent" + percent));
        int val = UnityEngine.PlayerPrefs.GetInt(starname);
        // Vehicle 0 always gets 3 stars and 300 coins, whatever the count.
        if ((this.isCargoAuto == false)) {
            this.newStar = 3;
            this.earnedCoinCount = 300;
        }
        else {
            if ((percent == 100)) {
                this.newStar = 3;
                this.earnedCoinCount = 200;
            }
            else {
                if (((50 <= percent) 
                            && (percent < 100))) {
                    this.newStar = 2;
                    this.earnedCoinCount = 150;
                }
                else {
                    // At 0%, or when maxtarget is 0 and 0/0 gives NaN, no branch matches, so
                    // newStar and earnedCoinCount keep their earlier values (0 in a fresh scene).
                    if (((0 < percent) 
                                && (percent < 50))) {
                        this.newStar = 1;
                        this.earnedCoinCount = 100;
                    }
                }
            }
        }
        this.EarnedCoinText.text = System.Convert.ToString(this.earnedCoinCount);
        // This running total is kept under its own key; the 400 added to "coins" in
        // ShowGameComplete is separate from it.
        UnityEngine.PlayerPrefs.SetInt("BusTotalCoins", (this.earnedCoinCount + UnityEngine.PlayerPrefs.GetInt("BusTotalCoins")));
        // Only an improvement is saved, so a replay that earns fewer stars never lowers the stored
        // record.
        if ((val < this.newStar)) {
            UnityEngine.PlayerPrefs.SetInt(starname, this.newStar);
        }
    }
    
    public virtual void TuKhichMeriPhoto() {
        this.GameSounds.photoAudioSource.Play();
    }
    
    public virtual void FinalGameComplete() {
        this.Coins.SetActive(false);
        UnityEngine.GameObject.Find("AdInitializer").SendMessage("ShowGameCompleteScreenAddNonStatic");
        this.lockFrom = UnityEngine.PlayerPrefs.GetInt("lockFrom");
        UnityEngine.Debug.Log(("LevelNo " + this.LevelNo));
        // Unlocks one more level only when the finished level is at or past the unlock point and
        // below 7: with lockFrom 3, finishing level 3 saves 4, while replaying level 2 changes
        // nothing.
        if (((this.lockFrom <= this.LevelNo) 
                    && (this.LevelNo < 7))) {
            this.lockFrom = (this.lockFrom + 1);
            UnityEngine.PlayerPrefs.SetInt("lockFrom", this.lockFrom);
            UnityEngine.Debug.Log("lockFrom ++ ");
        }
        UnityEngine.Debug.Log(("lockFrom " + UnityEngine.PlayerPrefs.GetInt("lockFrom")));
        this.GameCompleteController.SetActive(true);
        // All three star icons are cleared first, then the first newStar of them are lit.
        for (int i = 0; (i < 3); i = (i + 1)) {
            this.gameCompleteStars.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; (i < this.newStar); i = (i + 1)) {
            this.gameCompleteStars.transform.GetChild(i).gameObject.SetActive(true);
        }
        // Time is slowed to 1% rather than stopped, so physics and scaled-time Invoke calls still
        // move very slowly while the panel shows.
        UnityEngine.Time.timeScale = 0.01f;
    }
    
    public virtual void GameOver() {
        this.SteeringMode = UnityEngine.PlayerPrefs.GetInt("Steering");
        if ((this.SteeringMode == 1)) {
            this.SelectedRickShaw.SendMessage("RemoveSteering");
        }
        this.GameOverController.SetActive(true);
        UnityEngine.GameObject.Find("AdInitializer").SendMessage("ShowGameFaillScreenAddNonStatic");
        // Failure uses a far smaller factor than completion's 0.01, which holds the scene almost
        // still behind the panel.
        UnityEngine.Time.timeScale = 0.000001f;
    }
    
    public virtual void OutOfFuel() {
        this.OutOfFuelController.SetActive(true);
        UnityEngine.GameObject.Find("AdInitializer").SendMessage("ShowGameFaillScreenAddNonStatic");
        UnityEngine.Time.timeScale = 0.000001f;
    }
    
    public virtual void TimesUp() {
        this.TimesUpController.SetActive(true);
        UnityEngine.GameObject.Find("AdInitializer").SendMessage("ShowGameFaillScreenAddNonStatic");
        UnityEngine.Time.timeScale = 0.000001f;
    }
    
    public virtual void PausedClick() {
        this.GameSounds.ButtonAudioSource.Play();
        this.SteeringMode = UnityEngine.PlayerPrefs.GetInt("Steering");
        if ((this.SteeringMode == 1)) {
            this.SelectedRickShaw.SendMessage("RemoveSteering");
            this.mash = true;
        }
        // In free mode, pausing also sends the completion-screen ad request.
        if ((this.isFreeMode == true)) {
            UnityEngine.GameObject.Find("AdInitializer").SendMessage("ShowGameCompleteScreenAddNonStatic");
        }
        UnityEngine.Time.timeScale = 0.0001f;
        this.PausedController.SetActive(true);
    }
    
    public virtual void ResumedClick() {
        // Steering is added back only if PausedClick removed it, and mash is cleared so a second
        // resume does not add it again.
        if ((this.mash == true)) {
            this.SelectedRickShaw.SendMessage("AddSteering");
            this.mash = false;
        }
        this.GameSounds.ButtonAudioSource.Play();
        UnityEngine.Time.timeScale = 1;
        this.PausedController.SetActive(false);
    }
    
    public virtual void RestartClick() {
        this.loading.SetActive(true);
        this.GameSounds.ButtonAudioSource.Play();
        // timeScale is a global setting that carries into the next scene, so it is set back to 1
        // before loading.
        UnityEngine.Time.timeScale = 1;
        UnityEngine.Application.LoadLevel("GamePlay");
    }
    
    public virtual void NextClick() {
        this.loading.SetActive(true);
        this.GameSounds.ButtonAudioSource.Play();
        UnityEngine.Time.timeScale = 1;
        this.LevelNo = (this.LevelNo + 1);
        // Clamped at 7, so Next on level 7 reloads level 7; this matches the bound of 7 in
        // FinalGameComplete.
        if ((this.LevelNo > 7)) {
            this.LevelNo = 7;
        }
        // The next scene's Start reads this key to pick its level.
        UnityEngine.PlayerPrefs.SetInt("SelectedTask", this.LevelNo);
        UnityEngine.Application.LoadLevel("GamePlay");
    }
    
    public virtual void CloseButton() {
        // Forwarded by name to the object called InnerLevels, as HelpBtn below is.
        UnityEngine.GameObject.Find("InnerLevels").SendMessage("CloseButton");
    }
    
    public virtual void HelpBtn() {
        UnityEngine.GameObject.Find("InnerLevels").SendMessage("HelpBtn");
    }
    
    public virtual void HomeClick() {
        // Normal time is restored before the main menu loads, for the same reason as in
        // RestartClick.
        UnityEngine.Time.timeScale = 1;
        UnityEngine.GameObject.Find("AdInitializer").SendMessage("ShowBackToMainMenuScreenAddNonStatic");
        this.loading.SetActive(true);
        this.GameSounds.ButtonAudioSource.Play();
        UnityEngine.Application.LoadLevel("MainMenu");
    }
}
