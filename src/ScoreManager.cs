/*
 * Holds the score as a scene singleton set in Awake. It formats a count of seconds as mm:ss text
 * and writes the score to PlayerPrefs under "coins" when SaveScore is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

	private static ScoreManager instance;
	public static ScoreManager Instance{ get { return instance; } }

	public int score;
	private string timeString;
	void Awake(){
		instance = this;
	}
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Splits the seconds into minutes and seconds and zero-pads each part below 10. For example,
	/// 125 gives "02:05" and 754 gives "12:34". Minutes are not capped, so 6000 gives "100:00".
	/// </summary>
	public string GetTimeString(int timeTkn)
	{
		int currentMinutes = timeTkn / 60;
		int currentSeconds = timeTkn %60;	
		
		if(currentSeconds<10 && currentMinutes <10)
			timeString="0"+currentMinutes.ToString()+":0"+currentSeconds.ToString();
		else if(currentSeconds>9 && currentMinutes <10)
			timeString="0"+currentMinutes.ToString()+":"+currentSeconds.ToString();
		else if(currentSeconds<10 && currentMinutes >9)
			timeString=currentMinutes.ToString()+":0"+currentSeconds.ToString();
		else
			timeString=currentMinutes.ToString()+":"+currentSeconds.ToString();
		return timeString;
	}

	public void UpdateScore ()
	{
	}

// Use this when ever Score to be Saved
	public void SaveScore ()
	{
		PlayerPrefs.SetInt ("coins", score);

	}

	// Update is called once per frame
	void Update () {
		
	}
}
