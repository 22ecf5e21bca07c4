using UnityEngine;

public class GameManager : MonoBehaviour {

	private static GameManager instance;
	public static GameManager Instance{ get { return instance; } }

	public enum MainStates { MENU, GAME, PAUSE, GAMEOVER, OPTIONS, LOAD, QUIT, MISSIONCOMPLETE }

	// Set by GUIManager right before a level loads; kept across loads so the new scene shows it.
	public MainStates mainstate = MainStates.MENU;

	void Awake () {
		instance = this;
		DontDestroyOnLoad (gameObject);
	}
}
