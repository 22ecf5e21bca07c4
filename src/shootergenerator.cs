/*
 * Spawns shooter enemies on a timer. Each spawn marks the first free flag in pointindicator and
 * stores that index in enemygeneratedforpoint. After every batch of max spawns it waits twice the
 * interval, grows the batch by five and shortens the interval.
 */
using UnityEngine;

public class shootergenerator : MonoBehaviour {

	private static shootergenerator shooterinstance;
	public static shootergenerator shooterInstance{
		get{
			return shooterinstance;
		}
	}
	private int counter = 0;
	public float Timestep;
	public float timer;
	public GameObject shooter;
	public bool[] pointindicator = new bool[8];
	public int enemygeneratedforpoint;
	int max = 5;
	public GameObject[] points;
	void Awake() {
		shooterinstance = this;
	}
	// Use this for initialization
	void Start () {
		timer = Timestep;
		for(int i = 0; i<pointindicator.Length -1; i++)
			{
			pointindicator[i] = false;
			}
	}
	
	// Update is called once per frame
	void Update () {
		if(timer < 0)
			{
			// Worked example with Timestep 7: after 5 spawns the wait is 14 s, Timestep drops to
			// 6.5 and the next batch is 10. The interval stops shrinking once it is 5 or less.
			if(counter == max)
				{
				max = max + 5;
				counter = 0;
				timer = 2*Timestep;
				if(Timestep > 5)
					Timestep-=0.5f;
				}
			else
				timer = Timestep;
			for(int i = 0; i<pointindicator.Length; i++)
				{
				if(pointindicator[i]== false)
					{
					pointindicator[i] = true;
					enemygeneratedforpoint = i;
					Instantiate (shooter, transform.position, transform.rotation);
					counter += 1;
					break;
					}
				// This is reached only when every flag is already true. In build index 2 that ends
				// the game through GUIManager.
				if(i == pointindicator.Length-1 && Application.loadedLevel == 2)
					{
					Debug.Log(i);
				GUIManager.Instance.what = 1;
				GUIManager.Instance.GameOver();
					
					
					}
				}
			
			
			}
		else
			timer -= Time.deltaTime;
	}
}
