using UnityEngine;

public class shooter_enemy_AI : MonoBehaviour {

	private Animator anim;
	public float Timestep;
	public float timer;
	private int nextState = 0;
	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animator> ();
		timer = Timestep;
			}
	
	// Update is called once per frame
	void Update () {
		// Every Timestep seconds the animator state advances through 0 to 5, then wraps.
		if(timer < 0)
			{
			timer = Timestep;
			
			anim.SetInteger("EnemState",nextState);
			nextState++;
			if(nextState== 6)
				{
				nextState=0;
				}
			}
		timer -= Time.deltaTime;
	}
}
