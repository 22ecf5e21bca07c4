using UnityEngine;

public class energymenager : MonoBehaviour {

	private static energymenager instance;
	public static energymenager Instance{ get { return instance; } }

	public int playerenergy = 100;
	public int HealthKits;

	void Awake () {
		instance = this;
	}

	// Use this for initialization
	void Start () {
		// Kits carried from the last mission, 2 for a new game; the icons the count lacks are hidden.
		HealthKits = PlayerPrefs.GetInt ("Kits", 2);
		if (HealthKits < 2)
			GUIManager.Instance.Health2.SetActive (false);
		if (HealthKits < 1)
			GUIManager.Instance.Health1.SetActive (false);
	}
}
