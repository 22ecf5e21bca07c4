/*
 * Cycles through the three guns of the Guns component on the same object, one shown at a time,
 * gun1 following gun3; Shoot plays the AudioSource of whichever gun is shown.
 */
using UnityEngine;

public class GunHanddle : MonoBehaviour {

	public static GunHanddle instance;
	private Guns guns;

	void Awake () {
		instance = this;
		guns = GetComponent<Guns> ();
	}

	// gun1, gun2, gun3 in the order they take turns; Guns.Start shows gun2.
	GameObject[] AllGuns () {
		return new GameObject[] { guns.gun1, guns.gun2, guns.gun3 };
	}

	public void SwitchGun () {
		GameObject[] all = AllGuns ();
		int shown = System.Array.FindIndex (all, gun => gun.activeSelf);
		all [shown].SetActive (false);
		all [(shown + 1) % all.Length].SetActive (true);
	}

	public void Shoot () {
		System.Array.Find (AllGuns (), gun => gun.activeSelf).GetComponent<AudioSource> ().Play ();
	}
}
