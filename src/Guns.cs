using UnityEngine;

public class Guns : MonoBehaviour {
	public GameObject gun1,gun2,gun3;
	// Use this for initialization
	void Start () {
	gun1.SetActive (false);
	gun2.SetActive (true);
	gun3.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
