using UnityEngine;

public class SoundManager : MonoBehaviour {

	private static SoundManager instance;
	public static SoundManager Instance{ get { return instance; } }

	// m1: music, 0 menu and 1 game. s1: sounds, 0 the button click and 2 the low-health warning.
	public AudioSource[] m1, s1;

	void Awake () {
		instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void onButtonClick () {
		s1 [0].Play ();
	}
}
