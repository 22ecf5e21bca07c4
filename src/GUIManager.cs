/*
 * Runs the game's menus and in-game HUD as one scene singleton. Button handlers set
 * GameManager.Instance.mainstate, and Update reads that state each frame to show the panel group
 * for it and hide most of the others. Progress is kept in PlayerPrefs: "LockLevel" hides lock
 * overlays in Start and is raised by MissionComplete, the five "SlotN" keys hold the build indices
 * written by SaveSlotN and read by LoadSlotN, and "Controls" picks tilt or touch. Health kits,
 * audio, shooting, zoom and ads go through the energymenager, SoundManager, GunHanddle,
 * zoommanager and ads_code singletons.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour
{

	/// <summary>
	/// Holds the last GUIManager whose Awake ran. Other scripts, such as shootergenerator, reach
	/// the UI through it.
	/// </summary>
	private static GUIManager instance;

	public static GUIManager Instance { get { return instance; } }

	public Image ECG;

	public GameObject headshot, Health1, Health2, HealthFullMsg, GetEnergyPack;

	public Text missionCompleteRewards, TotalRewards, GameOverHeading, gameOverDesp, HealthPercentage, LoadSlot1txt, LoadSlot2txt, LoadSlot3txt, LoadSlot4txt, LoadSlot5txt, SaveSlot1txt, SaveSlot2txt, SaveSlot3txt, SaveSlot4txt, SaveSlot5txt, Instructiontext, GettoBasetext;

	public bool meKilled, Isplaying;

	public bool hittingOnTarget;
	/// <summary>
	/// Set true by pause, options, restart, game over and mission complete, and set back to false
	/// by OnResume and BackinGame.
	/// </summary>
	public bool StopScene;
	public float cureenethealthss = 100f;
	public bool Inoptions;

	public GameObject instructions, SAvepanel, LoadingImg, zoomManager,Zoomimg,comingSoon, HeadShotmsg;

	//parent of the states
	public GameObject mainMenuObj, gameHUDObj, pauseObj, gameOverObj, OptionsObj, quitObj, startObj, MissioncompleteObj, LoadObj;

	public GameObject healthSlider;

	public GameObject TiltButton, TouchButton, TiltButtonOFF, TouchButtonOFF,Bomb,joystick;

	private float panelTime;

	private int unlocking;

	void Awake ()
	{
		
		instance = this;
		// Time.timeScale carries over between scene loads in Unity, so each scene starts here at
		// normal speed.
		Time.timeScale = 1f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	#region Initialization

	// Use this for initialization
	void Start ()
	{
		// Each lock overlay is hidden once "LockLevel" (default 1) reaches its number. For
		// example, LockLevel 4 hides unLock2 to unLock4 and leaves unLock5 and unLock6 showing.
		healthss.value = 100;
		if (PlayerPrefs.GetInt ("LockLevel", 1) >= 2)
			unLock2.SetActive (false);
		if (PlayerPrefs.GetInt ("LockLevel", 1) >= 3)
			unLock3.SetActive (false);
		if (PlayerPrefs.GetInt ("LockLevel", 1) >= 4)
			unLock4.SetActive (false);
		if (PlayerPrefs.GetInt ("LockLevel", 1) >= 5)
			unLock5.SetActive (false);
		if (PlayerPrefs.GetInt ("LockLevel", 1) >= 6)
			unLock6.SetActive (false);
	

		// Defaults to 3 when unset. MissionComplete increments it and writes it back.
		Levels = PlayerPrefs.GetInt ("UnlockedLevels", 3);
	}


	#endregion

	#region Action Event Registry

	public void InstructionsOff ()
	{
		instructions.SetActive (false);
		// Isplaying only becomes true once the player dismisses the instructions panel.
		Isplaying = true;
	}

	public void SaveSlot1 ()
	{

		// Stores the next build index, so loading the slot starts the following scene. Example:
		// saving in build index 3 stores 4, shown as "Mission 2"; the last mission, 8, stores 8.
		PlayerPrefs.SetInt ("Slot1", Math.Min (Application.loadedLevel + 1, 8));
		SaveSlot1txt.text = "Mission " + (PlayerPrefs.GetInt ("Slot1") - 2);
	}

	/// <summary>
	/// SaveSlot2 to SaveSlot5 repeat SaveSlot1, each with its own key and label.
	/// </summary>
	public void SaveSlot2 ()
	{
		PlayerPrefs.SetInt ("Slot2", Math.Min (Application.loadedLevel + 1, 8));
		SaveSlot2txt.text = "Mission " + (PlayerPrefs.GetInt ("Slot2") - 2);
	}

	public void SaveSlot3 ()
	{
		PlayerPrefs.SetInt ("Slot3", Math.Min (Application.loadedLevel + 1, 8));
		SaveSlot3txt.text = "Mission " + (PlayerPrefs.GetInt ("Slot3") - 2);
	}

	public void SaveSlot4 ()
	{
		PlayerPrefs.SetInt ("Slot4", Math.Min (Application.loadedLevel + 1, 8));
		SaveSlot4txt.text = "Mission " + (PlayerPrefs.GetInt ("Slot4") - 2);
	}

	public void SaveSlot5 ()
	{
		PlayerPrefs.SetInt ("Slot5", Math.Min (Application.loadedLevel + 1, 8));
		SaveSlot5txt.text = "Mission " + (PlayerPrefs.GetInt ("Slot5") - 2);
	}

	public void LoadSlot1 ()
	{

		// A value of 0 means the key was never written, so an empty slot does nothing. Otherwise
		// the menu music (m1[0]) is paused and the saved build index is loaded.
		if (PlayerPrefs.GetInt ("Slot1", 0) == 0)
			return;
		SoundManager.Instance.m1 [0].Pause ();
		// Application.LoadLevel completes on the next frame, so the loading image and the GAME
		// state below are still applied in this scene.
		Application.LoadLevel (PlayerPrefs.GetInt ("Slot1"));
		LoadingImg.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}

	/// <summary>
	/// LoadSlot2 to LoadSlot5 work like LoadSlot1, each reading its own key.
	/// </summary>
	public void LoadSlot2 ()
	{
		if (PlayerPrefs.GetInt ("Slot2", 0) == 0)
			return;
		SoundManager.Instance.m1 [0].Pause ();
		Application.LoadLevel (PlayerPrefs.GetInt ("Slot2"));
		LoadingImg.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}

	public void LoadSlot3 ()
	{
		if (PlayerPrefs.GetInt ("Slot3", 0) == 0)
			return;
		SoundManager.Instance.m1 [0].Pause ();
		Application.LoadLevel (PlayerPrefs.GetInt ("Slot3"));
		LoadingImg.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}

	public void LoadSlot4 ()
	{
		if (PlayerPrefs.GetInt ("Slot4", 0) == 0)
			return;
		SoundManager.Instance.m1 [0].Pause ();
		Application.LoadLevel (PlayerPrefs.GetInt ("Slot4"));
		LoadingImg.SetActive (true);
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}

	public void LoadSlot5 ()
	{
		if (PlayerPrefs.GetInt ("Slot5", 0) == 0)
			return;
		SoundManager.Instance.m1 [0].Pause ();
		Application.LoadLevel (PlayerPrefs.GetInt ("Slot5"));
		LoadingImg.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}

	#region UI Settings

	public void UseHealth ()
	{
		// A kit is used only below full energy. It adds 50 and clamps at 100, so 70 becomes 120
		// and is then set to 100.
		if ( energymenager.Instance.playerenergy < 100) {
			if (energymenager.Instance.HealthKits > 0) {
				// Stops the s1[2] clip, which OnResume replays only at 30 energy or below.
				SoundManager.Instance.s1 [2].Pause ();
				energymenager.Instance.playerenergy += 50;
				if (energymenager.Instance.playerenergy > 100)
					energymenager.Instance.playerenergy = 100;
				
				// The icon is chosen before the decrement, so with 2 kits Health2 hides, and with
				// 1 kit Health1 hides.
				if (energymenager.Instance.HealthKits == 2) {
					Health2.SetActive (false);
				} else {
					Health1.SetActive (false);
				}
				energymenager.Instance.HealthKits--;
				HealthPercentage.text = energymenager.Instance.playerenergy + "%";
			} else {
				GetEnergyPack.SetActive (true);
				// Invoke finds methods by their string name, so renaming MsgDeactive, GetZoom or
				// Add_Call_Admob would silently stop these delayed calls.
				Invoke ("MsgDeactive", 2);
			}
		} else {
			HealthFullMsg.SetActive (true);
			Invoke ("MsgDeactive", 2);
		}
	}
	#endregion
	public int what;
	public void ZoomManagerOn(){
		zoomManager.SetActive (true);
		  
		 
		// GetPlayer on the zoom manager runs 0.5 s after the zoom object is switched on, not in
		// the same frame.
		Invoke ("GetZoom",0.5f);
	}
	public void GetZoom(){
		zoommanager.Instance.GetPlayer ();
	}
	public int j;
		
	#region Main Menu
	// Event to handle all the UI _callbacks

	public int Levels;

	public void OnOptions ()
	{
		// The ad call is delayed 0.3 s rather than made during the button click.
		Invoke("Add_Call_Admob",0.3f);
		Inoptions = true;
		StopScene = true;
		// A "Controls" value of 0 means tilt and anything else means touch (default 1). The ON/OFF
		// button pairs are set to show the current choice.
		if (PlayerPrefs.GetInt ("Controls", 1) == 0)
		{
			TiltButton.SetActive (true);
			TouchButton.SetActive (false);
			TiltButtonOFF.SetActive (false);
			TouchButtonOFF.SetActive (true);
		} else
		{
			TiltButton.SetActive (false);
			TouchButton.SetActive (true);
			TiltButtonOFF.SetActive (true);
			TouchButtonOFF.SetActive (false);
		}
		
		SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate = GameManager.MainStates.OPTIONS;
	}

	/// <summary>
	/// level1 to level6 load their scene by name and switch to GAME. The order of the two calls
	/// does not matter, because the load finishes on the next frame.
	/// </summary>
	public void level1 ()
	{
		Application.LoadLevel ("Level1");
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		
		
	}

	public void level2 ()
	{
		
		Application.LoadLevel ("Level2");
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;

		
	}

	public void level3 ()
	{
		Application.LoadLevel ("Level3");
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		
	}

	public void level4 ()
	{
		
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Application.LoadLevel ("Level4");
	}

	public void level5 ()
	{
		
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Application.LoadLevel ("Level5");
	}

	public void level6()
	{
		
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Application.LoadLevel ("Level6");
	}

	public void OnloadPanel ()
	{
		Invoke("Add_Call_Admob",0.3f);  
		// Update shows LoadObj once it sees the LOAD state.
		GameManager.Instance.mainstate = GameManager.MainStates.LOAD;
		SoundManager.Instance.onButtonClick ();
	}

	public void OnSavePanel ()
	{
		SoundManager.Instance.onButtonClick ();
		SAvepanel.SetActive (true);
		// Only written slots get a label. An empty slot keeps whatever text its label already had.
		if (PlayerPrefs.GetInt ("Slot1", 0) != 0) {
			SaveSlot1txt.text = "Mission " + (PlayerPrefs.GetInt ("Slot1") - 2);
		}
		
		if (PlayerPrefs.GetInt ("Slot2", 0) != 0) {
			SaveSlot2txt.text = "Mission " + (PlayerPrefs.GetInt ("Slot2") - 2);
		}

		if (PlayerPrefs.GetInt ("Slot3", 0) != 0) {
			SaveSlot3txt.text = "Mission " + (PlayerPrefs.GetInt ("Slot3") - 2);
		}

		if (PlayerPrefs.GetInt ("Slot4", 0) != 0) {
			SaveSlot4txt.text = "Mission " + (PlayerPrefs.GetInt ("Slot4") - 2);
		}

		if (PlayerPrefs.GetInt ("Slot5", 0) != 0) {
			SaveSlot5txt.text = "Mission " + (PlayerPrefs.GetInt ("Slot5") - 2);
		}
	}

	public void BackFromSAve ()
	{
		SoundManager.Instance.onButtonClick ();
		SAvepanel.SetActive (false);
	}


	public void BackinGame ()
	{
		
		Inoptions = false;
		StopScene = false;
		// Returns from the in-game options view to the HUD and releases StopScene.
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}

	public void MoreApps ()
	{
		SoundManager.Instance.onButtonClick ();
		Application.OpenURL ("https://play.google.com/store/search?q=examplestudio&hl=en");
	}

	public void share()
	{
		SoundManager.Instance.onButtonClick ();
		SocialNetworks.ShareURL("Lets Play This!", "https://play.google.com/store/apps/details?id=com.example.shootinggame");
	}
	void OnRight ()
	{
		right.SetActive (true);
		
	}

	void OnLeft ()
	{
		left.SetActive (true);
	}

	public void onShoot()
	{
		GunHanddle.instance.Shoot ();
	}

	public void OnQuit ()
	{
		Application.Quit ();
	}

	public void OnQuitInGame ()
	{
		// Swaps the in-game music (m1[1]) for the menu music (m1[0]) before going back to the
		// "main menui" scene. The time scale is reset because it carries over into the next scene.
		Add_Call_Admob ();
		SoundManager.Instance.m1 [1].Pause ();
		SoundManager.Instance.m1 [0].Play ();
		comingSoon.SetActive (false);
		
		Time.timeScale = 1f;
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		LoadingImg.SetActive (true);
		Application.LoadLevel ("main menui");
	}


	public void soundoninquit ()
	{
		SoundManager.Instance.m1 [0].Play ();
	}
	#endregion

	public Slider healthss;


	#region In Game

	public void OnRestart ()
	{
		// Clears the base-return text, then reloads the current build index. The zoom scrollbar is
		// set back to 0 only if the zoom manager has a slider assigned.
		GettoBasetext.text = string.Empty;
		SoundManager.Instance.m1 [1].Play ();
		StopScene = true;

		Time.timeScale = 1f;
		Application.LoadLevel (Application.loadedLevel);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		if (zoommanager.Instance.Slider != null)
			zoommanager.Instance.Slider.GetComponent<Scrollbar> ().value = 0;
	}

	public void OnResume ()
	{
		// The low-energy cue comes back only if energy is at 30 or below. For example, 25 replays
		// it and 31 does not.
		if (energymenager.Instance.playerenergy <= 30) {
			SoundManager.Instance.s1 [2].Play ();
		}
		SoundManager.Instance.m1 [1].Play ();
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1f;
		StopScene = false;

	}

	public void OnPause ()
	{

		// Silences the in-game music and two effect clips. Update then shows pauseObj for the
		// PAUSE state, and an ad call follows 0.3 s later.
		SoundManager.Instance.m1 [1].Pause ();
		SoundManager.Instance.s1 [2].Pause ();
		SoundManager.Instance.s1 [1].Pause ();
		StopScene = true;
		Debug.Log ("IN PAUSE");
		GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
		Invoke("Add_Call_Heyzap",0.3f);  
	}

	public void GameOver ()
	{
		// shootergenerator calls this when all its spawn points are filled. It silences the game
		// music and effects, stops s1[3] outright and resets the zoom scrollbar.
		SoundManager.Instance.m1 [1].Pause ();
		SoundManager.Instance.s1 [2].Pause ();
		SoundManager.Instance.s1 [3].Pause ();
		SoundManager.Instance.s1 [5].Pause ();
		SoundManager.Instance.s1 [6].Pause ();
		SoundManager.Instance.s1 [1].Pause ();
		StopScene = true;
		GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;
		SoundManager.Instance.s1 [3].Stop ();
		if (zoommanager.Instance.Slider != null)
			zoommanager.Instance.Slider.GetComponent<Scrollbar> ().value = 0;
		Invoke("Add_Call_Admob",0.3f);
	}

	public void GunSwitch ()
	{
		GunHanddle.instance.SwitchGun ();
	}

	public void MissionComplete ()
	{
		Invoke("Add_Call_Admob",0.3f);
		// Resets the joystick so held input does not carry into the next mission.
		joystick.GetComponent<CnControls.SimpleJoystick>().ResetVal ();
		// Build index 3 is mission 1, so finishing index N raises the lock level to at least N-1,
		// up to 6 at index 7.
		if (Application.loadedLevel == 3) {
			PlayerPrefs.SetInt ("LockLevel", Math.Max (PlayerPrefs.GetInt ("LockLevel", 1), 2));
			unLock2.SetActive (false);
		}
		if (Application.loadedLevel == 4) {
			PlayerPrefs.SetInt ("LockLevel", Math.Max (PlayerPrefs.GetInt ("LockLevel", 1), 3));
			unLock3.SetActive (false);
		}
		if (Application.loadedLevel == 5) {
			PlayerPrefs.SetInt ("LockLevel", Math.Max (PlayerPrefs.GetInt ("LockLevel", 1), 4));
			unLock4.SetActive (false);
		}
		if (Application.loadedLevel == 6) {
			PlayerPrefs.SetInt ("LockLevel", Math.Max (PlayerPrefs.GetInt ("LockLevel", 1), 5));
			unLock5.SetActive (false);

		}
		if (Application.loadedLevel == 7) {
			PlayerPrefs.SetInt ("LockLevel", Math.Max (PlayerPrefs.GetInt ("LockLevel", 1), 6));
			unLock6.SetActive (false);
		}
		SoundManager.Instance.m1 [1].Pause ();
		SoundManager.Instance.m1 [0].Play ();
		SoundManager.Instance.s1 [2].Pause ();
		SoundManager.Instance.s1 [1].Pause ();
		StopScene = true;
		// Levels is incremented and saved on each call. The current health kit count is stored
		// under "Kits" for the next mission.
		Levels++;
		PlayerPrefs.SetInt ("Kits", energymenager.Instance.HealthKits);
		GameManager.Instance.mainstate = GameManager.MainStates.MISSIONCOMPLETE;
		PlayerPrefs.SetInt ("UnlockedLevels", Levels);
	}

	public void NextMission ()
	{
		SoundManager.Instance.m1 [0].Pause ();
		SoundManager.Instance.m1 [1].Play ();
		SoundManager.Instance.s1 [2].Pause ();
		Time.timeScale = 1f;
		// Build index 8 is the last mission, so finishing it returns to the main menu. Otherwise
		// the next index is loaded, so finishing 5 loads 6.
		if (Application.loadedLevel == 8) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
			Application.LoadLevel ("main menui");
		} else {
			GameManager.Instance.mainstate = GameManager.MainStates.GAME;
			Application.LoadLevel (Application.loadedLevel + 1);
			LoadingImg.SetActive (true);
		}
	}



	public void OnPlay ()
	{
		SoundManager.Instance.onButtonClick ();
	}

	/// <summary>
	/// Starts a new game at build index 3, the first mission, with "Kits" reset to 2.
	/// </summary>
	public void OnPlayBtn ()
	{
		Add_Call_Admob ();
		SoundManager.Instance.m1 [0].Pause ();
		#region Ad

		#region Loading Image Display

		LoadingImg.SetActive (true);
		PlayerPrefs.SetInt ("Kits", 2);
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;

		#endregion

		#endregion
		SoundManager.Instance.onButtonClick ();

		Application.LoadLevel (3);
	}

	public void OnTilt ()
	{
		// "Controls" is 0 for tilt and 1 for touch. OnOptions reads the same key to highlight the
		// current choice.
		PlayerPrefs.SetInt ("Controls", 0);
		PlayerPrefs.Save ();
		TiltButton.SetActive (true);
		TouchButton.SetActive (false);
		TiltButtonOFF.SetActive (false);
		TouchButtonOFF.SetActive (true);
		Debug.Log ("Tilt Settings");
	}

	public void OnTOuch ()
	{
		PlayerPrefs.SetInt ("Controls", 1);

		TiltButton.SetActive (false);
		TouchButton.SetActive (true);
		TiltButtonOFF.SetActive (true);
		TouchButtonOFF.SetActive (false);
		Debug.Log ("Touch Settings");
	}

	public void StartLevel ()
	{
		SoundManager.Instance.onButtonClick ();

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}

	/// <summary>
	/// Build indices 1 and 2 count as menu scenes. In any other scene the options view was opened
	/// from the pause panel, so Escape or Back returns to PAUSE.
	/// </summary>
	public void BackTOMenu ()
	{
		Inoptions = false;
		if (Application.loadedLevel != 1 && Application.loadedLevel != 2) {
			SoundManager.Instance.onButtonClick ();

			GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
		} else {
			SoundManager.Instance.onButtonClick ();

			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
			quitObj.SetActive (false);
		}
	}

	#endregion

	#endregion

	public void MsgDeactive ()
	{
		// Hides both messages, whichever one UseHealth showed.
		GetEnergyPack.SetActive (false);
		HealthFullMsg.SetActive (false);
	}

	//update UI
	void Update ()
	{
		// Escape toggles MENU and QUIT, pauses GAME, backs out of OPTIONS and closes LOAD. The
		// else-if chain handles only one state per press.
		if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MENU) {
			GameManager.Instance.mainstate = GameManager.MainStates.QUIT;


		} else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		} else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
            


            Debug.Log("ingame");
            GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
			OnPause ();

		} else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS) {
			BackTOMenu ();
		} else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LOAD) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}

		// Most branches are guarded by the target panel's activeSelf, so their SetActive calls run
		// only on the first frame of a state. PAUSE and GAMEOVER have no guard and reapply every
		// frame.
		if (GameManager.Instance.mainstate == GameManager.MainStates.MENU && !mainMenuObj.activeSelf) {
			startObj.SetActive (false);
			gameHUDObj.SetActive (false);
		
			mainMenuObj.SetActive (true);
			LoadObj.SetActive (false);
			pauseObj.SetActive (false);
			MissioncompleteObj.SetActive (false);
			LoadingImg.SetActive (false);
			gameOverObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);

		} else if (GameManager.Instance.mainstate == GameManager.MainStates.GAME && !gameHUDObj.activeSelf) {
			HeadShotmsg.SetActive (false);
            Debug.Log("Enetring times");
			gameHUDObj.SetActive (true);
			mainMenuObj.SetActive (false);
			startObj.SetActive (false);
			pauseObj.SetActive (false);
		
			MissioncompleteObj.SetActive (false);
			gameOverObj.SetActive (false);
			LoadObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);

		} else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			startObj.SetActive (false);
			pauseObj.SetActive (true);
			MissioncompleteObj.SetActive (false);
			gameOverObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);

		} else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			pauseObj.SetActive (false);
			MissioncompleteObj.SetActive (false);
			gameOverObj.SetActive (true);
			startObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.MISSIONCOMPLETE && !MissioncompleteObj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			MissioncompleteObj.SetActive (true);
			pauseObj.SetActive (false);

			gameOverObj.SetActive (false);
			startObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);

		} else if (GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS && !OptionsObj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			startObj.SetActive (false);
			pauseObj.SetActive (false);
			MissioncompleteObj.SetActive (false);
			gameOverObj.SetActive (false);
		
			OptionsObj.SetActive (true);
			quitObj.SetActive (false);

		} else if (GameManager.Instance.mainstate == GameManager.MainStates.LOAD && !LoadObj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			startObj.SetActive (false);
			pauseObj.SetActive (false);
			MissioncompleteObj.SetActive (false);
			gameOverObj.SetActive (false);
			LoadObj.SetActive (true);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);

		} else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT && !quitObj.activeSelf) {
			gameHUDObj.SetActive (false);
			// In the QUIT state the main menu stays visible behind the quit dialog.
			mainMenuObj.SetActive (true);
			startObj.SetActive (false);
			pauseObj.SetActive (false);
			MissioncompleteObj.SetActive (false);
			gameOverObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (true);

		}


	}
	public void Rate(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.shootinggame");
	}
	/// <summary>
	/// Called directly by OnQuitInGame and OnPlayBtn, and by name through Invoke elsewhere.
	/// </summary>
	public void Add_Call_Admob(){
		ads_code.instance.AdMob_Unity ();
	}
	public void Add_Call_Heyzap(){
		ads_code.instance.Unity_HeyZap_AdMob ();
	}

	public GameObject unLock2, unLock3, unLock4, unLock5, unLock6;

	public GameObject admobInt, left, right;

}
