// A plain stand-in of the ad services (AdMob, Heyzap): no ad is fetched, it prints which ad would show.
using UnityEngine;

public class ads_code : MonoBehaviour {

	public static ads_code instance;

	void Awake () {
		instance = this;
	}

	public void AdMob_Unity () {
		Debug.Log ("ad: AdMob interstitial");
	}

	public void Unity_HeyZap_AdMob () {
		Debug.Log ("ad: Heyzap interstitial");
	}
}
