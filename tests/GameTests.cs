/*
 * Plays the game through Program.Command and checks the status line, the console output and
 * PlayerPrefs. xUnit makes a fresh instance for each test, and its constructor redirects the
 * console, empties PlayerPrefs and calls Program.Start, so every test begins at build index 1 in
 * state MENU. Parallel runs are off because the engine, the console and the PlayerPrefs file are
 * static and shared by all tests. Run returns what commands give back, while State and Shown read
 * the two halves of Program.Status.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>The game run as the editor runs it: through the example's layout and commands.</summary>
public class GameTests
{
	/// <summary>
	/// Holds every console line, which is where the link, share, quit and ad tests look for logged
	/// text.
	/// </summary>
	readonly StringWriter printed = new StringWriter ();

	public GameTests ()
	{
		Console.SetOut (printed);
		// Clearing the file keeps unlocks, kits and slots saved by an earlier test from leaking
		// into this one.
		PlayerPrefs.DeleteAll ();
		Program.Start ();
	}

	/// <summary>Runs the commands as typed; returns what the last one printed before the status line.</summary>
	static string Run (params string[] commands)
	{
		string value = null;
		foreach (var command in commands)
			value = Program.Command (command);
		return value;
	}

	/// <summary>The status line's level and state, as "level 3 GAME".</summary>
	static string State ()
	{
		// Status reads like "level 1 MENU | mainMenuObj,unLock2", and this keeps the part before "
		// | ".
		return Program.Status ().Split (" | ") [0];
	}

	static bool Shown (string name)
	{
		// Names are matched whole, so "Health1" does not match "Health10".
		return Program.Status ().Split (" | ") [1].Split (',').Contains (name);
	}

	[Fact]
	public void MainMenuKeepsMissionsLockedUntilFinished ()
	{
		Assert.Equal ("level 1 MENU", State ());
		Assert.True (Shown ("mainMenuObj") && Shown ("unLock2") && Shown ("unLock6"));
		Run ("GUIManager.level1", "GUIManager.MissionComplete", "GUIManager.NextMission", "GUIManager.MissionComplete");
		// Start rebuilds the engine and the menu scene but keeps PlayerPrefs, so the lock icons
		// now come from what the finished missions saved.
		Program.Start ();
		Assert.False (Shown ("unLock2") || Shown ("unLock3"));
		Assert.True (Shown ("unLock4"));
		// Finishing mission 1 again after mission 2 must not lock mission 3 again.
		Run ("GUIManager.level1", "GUIManager.MissionComplete");
		Program.Start ();
		Assert.False (Shown ("unLock3"));
	}

	[Fact]
	public void EscapeLeavesEachState ()
	{
		// The key is pressed, then Frames runs at least one frame, where Input.GetKeyDown sees it;
		// after that frame it is gone.
		Run ("Escape");
		Assert.Equal ("level 1 QUIT", State ());
		Assert.True (Shown ("quitObj") && Shown ("mainMenuObj"));
		Run ("Escape");
		Assert.Equal ("level 1 MENU", State ());
		Run ("GUIManager.OnOptions", "Escape");
		Assert.Equal ("level 1 MENU", State ());
		Run ("GUIManager.OnloadPanel", "Escape");
		Assert.Equal ("level 1 MENU", State ());
		Run ("GUIManager.level1", "Escape");
		Assert.Equal ("level 3 PAUSE", State ());
		Assert.True (Shown ("pauseObj"));
		Run ("GUIManager.OnOptions", "Escape");
		Assert.Equal ("level 3 PAUSE", State ());
		Assert.True (Shown ("pauseObj") && !Shown ("mainMenuObj"));
		// Show turns a bool into "False" through Convert.ToString.
		Assert.Equal ("False", Run ("GUIManager.Inoptions"));
	}

	[Fact]
	public void NewGameStartsMissionOneWithTwoKits ()
	{
		Run ("GUIManager.OnPlayBtn");
		Assert.Equal ("level 3 GAME", State ());
		Assert.True (Shown ("gameHUDObj"));
		// Run picks GetInt by name and by argument count, which is one here, so the one-parameter
		// overload is called.
		Assert.Equal ("2", Run ("PlayerPrefs.GetInt Kits"));
	}

	[Fact]
	public void MissionSelectLoadsEachMission ()
	{
		for (int mission = 1; mission <= 6; mission++) {
			Run ("GUIManager.level" + mission);
			// Mission n is build index n + 2, because Level1 to Level6 sit at indexes 3 to 8 of
			// BuildList.
			Assert.Equal ("level " + (mission + 2) + " GAME", State ());
		}
	}

	[Fact]
	public void ControlChoiceIsShownKeptAndLeftByBack ()
	{
		Run ("GUIManager.OnOptions");
		Assert.Equal ("level 1 OPTIONS", State ());
		Assert.True (Shown ("TouchButton") && Shown ("TiltButtonOFF") && !Shown ("TiltButton") && !Shown ("TouchButtonOFF"));
		Run ("GUIManager.OnTilt", "GUIManager.BackTOMenu");
		Assert.Equal ("level 1 MENU", State ());
		Run ("GUIManager.level1", "GUIManager.OnOptions");
		Assert.Equal ("0", Run ("PlayerPrefs.GetInt Controls"));
		Assert.True (Shown ("TiltButton") && Shown ("TouchButtonOFF") && !Shown ("TouchButton"));
		Run ("GUIManager.BackTOMenu");
		Assert.Equal ("level 3 PAUSE", State ());
		Run ("GUIManager.OnTOuch", "GUIManager.BackinGame");
		Assert.Equal ("1", Run ("PlayerPrefs.GetInt Controls"));
		Assert.Equal ("level 3 GAME", State ());
	}

	[Fact]
	public void SaveSlotKeepsTheNextMission ()
	{
		Run ("GUIManager.level1", "GUIManager.OnSavePanel");
		Assert.True (Shown ("SAvepanel"));
		Run ("GUIManager.SaveSlot1", "GUIManager.BackFromSAve");
		// Saving in mission 1, build index 3, stores 4, the index of the next mission; saving at
		// index 8, the last level, stores 8.
		Assert.Equal ("4", Run ("PlayerPrefs.GetInt Slot1"));
		Assert.False (Shown ("SAvepanel"));
		Run ("GUIManager.OnRestart", "GUIManager.OnSavePanel");
		Assert.Equal ("Mission 2", Run ("GUIManager.SaveSlot1txt.text"));
		Run ("Application.LoadLevel 8", "GUIManager.SaveSlot1");
		Assert.Equal ("8", Run ("PlayerPrefs.GetInt Slot1"));
	}

	[Fact]
	public void LoadSlotStartsTheSavedMissionAndIgnoresAnEmptySlot ()
	{
		Run ("PlayerPrefs.SetInt Slot1 4", "GUIManager.OnloadPanel");
		Assert.Equal ("level 1 LOAD", State ());
		Assert.True (Shown ("LoadObj"));
		string before = Program.Status ();
		Run ("GUIManager.LoadSlot3");
		// Slot 3 was never saved, so loading it must leave the whole status line unchanged.
		Assert.Equal (before, Program.Status ());
		Run ("GUIManager.LoadSlot1");
		Assert.Equal ("level 4 GAME", State ());
	}

	[Fact]
	public void PauseResumeAndRestart ()
	{
		Run ("GUIManager.level1", "GUIManager.OnPause");
		Assert.Equal ("level 3 PAUSE", State ());
		Assert.True (Shown ("pauseObj"));
		// Assignment goes through Walk's field branch; at 31 energy the low-health sound s1[2]
		// stays off on resume, while at 30 it plays.
		Run ("energymenager.playerenergy = 31", "GUIManager.OnResume");
		Assert.Equal ("level 3 GAME", State ());
		Assert.Equal ("1", Run ("Time.timeScale"));
		Assert.Equal ("False", Run ("SoundManager.s1[2].isPlaying"));
		Run ("GUIManager.OnPause", "energymenager.playerenergy = 30", "GUIManager.OnResume");
		Assert.Equal ("True", Run ("SoundManager.s1[2].isPlaying"));
		// Engine.Find returns the first Scrollbar in the scene, which is the zoom slider that
		// Layout builds.
		Run ("Scrollbar.value = 0.5", "GUIManager.OnRestart");
		Assert.Equal ("level 3 GAME", State ());
		Assert.Equal ("0", Run ("Scrollbar.value"));
	}

	[Fact]
	public void QuitInGameReturnsToTheMenu ()
	{
		Run ("GUIManager.level2", "GUIManager.OnQuitInGame");
		Assert.Equal ("level 1 MENU", State ());
		Assert.True (Shown ("mainMenuObj"));
	}

	[Fact]
	public void HealthKitsHealOnlyWhenNeededAndAvailable ()
	{
		Run ("GUIManager.OnPlayBtn", "GUIManager.UseHealth");
		Assert.True (Shown ("HealthFullMsg"));
		// Waiting 2 seconds is Math.Round(2 / 0.02) = 100 frames, plus whatever frames Frames runs
		// after them.
		Run ("wait 2");
		Assert.False (Shown ("HealthFullMsg"));
		// 40 becomes 90 and 80 becomes 100, so a kit adds up to 50 and energy stays at most 100;
		// each use removes one kit and its icon, and with none left energy stays at 50.
		Run ("energymenager.playerenergy = 40", "GUIManager.UseHealth");
		Assert.Equal ("90", Run ("energymenager.playerenergy"));
		Assert.Equal ("90%", Run ("GUIManager.HealthPercentage.text"));
		Assert.Equal ("1", Run ("energymenager.HealthKits"));
		Assert.False (Shown ("Health2"));
		Run ("energymenager.playerenergy = 80", "GUIManager.UseHealth");
		Assert.Equal ("100", Run ("energymenager.playerenergy"));
		Assert.False (Shown ("Health1"));
		Run ("energymenager.playerenergy = 50", "GUIManager.UseHealth");
		Assert.Equal ("50", Run ("energymenager.playerenergy"));
		Assert.True (Shown ("GetEnergyPack"));
		Run ("wait 2");
		Assert.False (Shown ("GetEnergyPack"));
	}

	[Fact]
	public void KitsLeftAreCarriedToTheNextMission ()
	{
		Run ("GUIManager.OnPlayBtn", "energymenager.playerenergy = 40", "GUIManager.UseHealth", "GUIManager.MissionComplete", "GUIManager.NextMission");
		Assert.Equal ("level 4 GAME", State ());
		// One kit is used in mission 1, so mission 2 starts with 1, which shows Health1 and hides
		// Health2.
		Assert.Equal ("1", Run ("energymenager.HealthKits"));
		Assert.True (Shown ("Health1") && !Shown ("Health2"));
	}

	[Fact]
	public void MissionCompleteUnlocksAndNextMissionFollows ()
	{
		Run ("GUIManager.level1", "SimpleJoystick.Horizontal = 0.7", "GUIManager.MissionComplete");
		Assert.Equal ("level 3 MISSIONCOMPLETE", State ());
		Assert.True (Shown ("MissioncompleteObj"));
		Assert.Equal ("4", Run ("PlayerPrefs.GetInt UnlockedLevels"));
		// Mission complete must put the joystick back at the centre after it was set to 0.7.
		Assert.Equal ("0", Run ("SimpleJoystick.Horizontal"));
		Run ("GUIManager.NextMission");
		Assert.Equal ("level 4 GAME", State ());
		// Completing mission 6 at build index 8 has no mission after it, so NextMission goes back
		// to the menu at index 1.
		Run ("GUIManager.level6", "GUIManager.MissionComplete", "GUIManager.NextMission");
		Assert.Equal ("level 1 MENU", State ());
		Assert.True (Shown ("mainMenuObj"));
	}

	[Theory]
	[InlineData (3)]
	[InlineData (4)]
	[InlineData (5)]
	[InlineData (6)]
	[InlineData (7)]
	public void MissionCompleteUnlocksTheMissionAfterIt (int level)
	{
		// The level argument goes through Parse as an int; for example, level 3 stores LockLevel 2
		// and hides unLock2.
		Run ("Application.LoadLevel " + level, "GUIManager.MissionComplete");
		Assert.Equal ((level - 1).ToString (), Run ("PlayerPrefs.GetInt LockLevel"));
		Assert.False (Shown ("unLock" + (level - 1)));
	}

	[Fact]
	public void GameOverStopsTheGame ()
	{
		Run ("GUIManager.level1", "GUIManager.OnResume", "Scrollbar.value = 0.5", "GUIManager.GameOver");
		Assert.Equal ("level 3 GAMEOVER", State ());
		Assert.True (Shown ("gameOverObj"));
		// m1[1] is the game music, per SoundManager's comment.
		Assert.Equal ("False", Run ("SoundManager.m1[1].isPlaying"));
		Assert.Equal ("0", Run ("Scrollbar.value"));
	}

	[Fact]
	public void GunsTakeTurnsAndTheShownOneShoots ()
	{
		Run ("GUIManager.level1");
		foreach (string gun in new[] { "gun2", "gun3", "gun1" }) {
			// Exactly one gun is shown at each step, in the order gun2, gun3, gun1; three switches
			// bring gun2 back, and gun2 is the one that fires.
			Assert.Equal (1, new[] { "gun1", "gun2", "gun3" }.Count (g => Run ("Guns." + g + ".activeSelf") == "True"));
			Assert.Equal ("True", Run ("Guns." + gun + ".activeSelf"));
			Run ("GUIManager.GunSwitch");
		}
		Run ("GUIManager.onShoot");
		// Walk reads the gun2 field, then takes that GameObject's component whose type is named
		// AudioSource.
		Assert.Equal ("True", Run ("Guns.gun2.AudioSource.isPlaying"));
		Assert.Equal ("False", Run ("Guns.gun1.AudioSource.isPlaying"));
	}

	[Fact]
	public void ZoomNarrowsThePlayersView ()
	{
		Run ("GUIManager.level1", "GUIManager.ZoomManagerOn", "wait 1", "Scrollbar.value = 0.5");
		Assert.True (Shown ("zoomManager"));
		// zoommanager's Update gives 60 * (1 - 0.5 / 2) = 45, and at 0 the view returns to the
		// full 60.
		Assert.True (float.Parse (Run ("Camera.fieldOfView")) < 60);
		Run ("Scrollbar.value = 0");
		Assert.Equal ("60", Run ("Camera.fieldOfView"));
	}

	[Fact]
	public void InstructionsOffStartsPlay ()
	{
		Run ("GUIManager.InstructionsOff");
		Assert.False (Shown ("instructions"));
		Assert.Equal ("True", Run ("GUIManager.Isplaying"));
	}

	[Fact]
	public void LinksShareAndQuitEndTheRun ()
	{
		// Main stops reading once OnQuit clears Application.isPlaying, so the fifth line,
		// OnPlayBtn, never runs and level 3 never appears.
		Console.SetIn (new StringReader ("GUIManager.MoreApps\nGUIManager.Rate\nGUIManager.share\nGUIManager.OnQuit\nGUIManager.OnPlayBtn\n"));
		Program.Main ();
		string output = printed.ToString ();
		Assert.Contains ("open https://play.google.com/store/search?q=examplestudio&hl=en", output);
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.shootinggame", output);
		Assert.Contains ("share: Lets Play This! https://play.google.com/store/apps/details?id=com.example.shootinggame", output);
		Assert.DoesNotContain ("level 3", output);
	}

	[Fact]
	public void AdsShowAfterOptionsAndPause ()
	{
		// One second is 50 frames, which gives time for any ad call scheduled to run within a
		// second.
		Run ("GUIManager.OnOptions", "wait 1");
		Assert.Contains ("ad: AdMob", printed.ToString ());
		Run ("GUIManager.level1", "GUIManager.OnPause", "wait 1");
		Assert.Contains ("ad: Heyzap", printed.ToString ());
	}

	[Fact]
	public void ShootersSpawnInGrowingBatchesAtFreePoints ()
	{
		// 6.1 seconds is 305 frames, just past the 6-second Timestep that Layout sets, so one of
		// the eight points is taken; the shooter copy must stand at the spawner's position and
		// rotation.
		Run ("GUIManager.level1", "wait 6.1");
		Assert.Equal ("True,False,False,False,False,False,False,False", Run ("shootergenerator.pointindicator"));
		Assert.Equal (Run ("shootergenerator.transform.position"), Run ("shooter_enemy_AI.transform.position"));
		Assert.Equal (Run ("shootergenerator.transform.rotation"), Run ("shooter_enemy_AI.transform.rotation"));
		// 31 seconds later six points are taken and the step has shrunk to 5.5, while the game is
		// still running after 30 more.
		Run ("wait 31");
		Assert.Equal ("True,True,True,True,True,True,False,False", Run ("shootergenerator.pointindicator"));
		Assert.Equal ("5.5", Run ("shootergenerator.Timestep"));
		Assert.True (float.Parse (Run ("shootergenerator.timer")) > 6);
		Run ("wait 30");
		Assert.Equal ("level 3 GAME", State ());
	}

	[Fact]
	public void LevelTwoIsOverOnceAllPointsAreTaken ()
	{
		// Build index 2 has no name in BuildList, yet Layout still builds it; the state stays
		// MENU, carried over from the menu, for 58 seconds and is GAMEOVER by 60.
		Run ("Application.LoadLevel 2", "wait 58");
		Assert.Equal ("level 2 MENU", State ());
		Run ("wait 2");
		Assert.Equal ("level 2 GAMEOVER", State ());
	}

	[Fact]
	public void ShooterAnimationStepsAndWraps ()
	{
		Run ("GUIManager.level1", "wait 6.1");
		string steps = "";
		// 32 samples taken a quarter second apart cover 8 seconds; only changes of state are kept,
		// so the steps must go 0 to 5 and wrap back to 0.
		for (int sample = 0; sample < 32; sample++) {
			string state = Run ("wait 0.25", "Animator.GetInteger EnemState");
			if (!steps.EndsWith (state))
				steps += state;
		}
		Assert.StartsWith ("0123450", steps);
	}

	[Fact]
	public void ScoreFormatsTimeAndIsKeptUnderCoins ()
	{
		// 125 seconds shows as "02:05", and 3600 as "60:00", so minutes are not folded into hours.
		Assert.Equal ("02:05", Run ("ScoreManager.GetTimeString 125"));
		Assert.Equal ("60:00", Run ("ScoreManager.GetTimeString 3600"));
		// Run returns the last command's value, so only GetInt's result is compared; it shows the
		// score was saved under coins.
		Assert.Equal ("7", Run ("ScoreManager.score = 7", "ScoreManager.SaveScore", "PlayerPrefs.GetInt coins"));
	}
}
