using UnityEngine;

/// <summary>
/// Empty component; nothing runs here.
/// </summary>
public class GunManagaer : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
