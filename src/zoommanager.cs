using UnityEngine;
using UnityEngine.UI;

public class zoommanager : MonoBehaviour {

	private static zoommanager instance;
	public static zoommanager Instance{ get { return instance; } }

	// The zoom control; its Scrollbar's value, 0 to 1, narrows the view down to half.
	public GameObject Slider;
	private Camera playerCamera;
	private float normalView;

	void Awake () {
		instance = this;
	}

	public void GetPlayer () {
		playerCamera = GameObject.Find ("Player").GetComponent<Camera> ();
		normalView = playerCamera.fieldOfView;
	}

	// Update is called once per frame
	void Update () {
		if (playerCamera != null)
			playerCamera.fieldOfView = normalView * (1 - Slider.GetComponent<Scrollbar> ().value / 2);
	}
}
