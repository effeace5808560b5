/*
 * Moves an enemy that chases the player within 50 units and otherwise heads for a random point,
 * teleporting on timers. Start reads the difficulty from the hrdlevelscript on "hardlevel", and
 * hard mode shortens the wait, raises speed and lengthens the chase limit. Update moves the enemy,
 * then sets visible using the distance it just computed.
 */
using UnityEngine;

public class slenderScript : MonoBehaviour {
	
	private GameObject target;
	private float distance;
	public float speed = 1f;
	/// <summary>
	/// Holds the Time.time of the previous wandering frame; zero means chasing has just reset it.
	/// </summary>
	private float stationarytime;
	private float waittime = 20f;
	private float lasttime;
	private float maxfollowingtime = 60f;
	private bool isEasy = true;
	public bool visible;
	private hrdlevelscript levelScript;
	private Vector3 randomPoint;
	private bool randomed;
	private float followingtime;

	
	// Use this for initialization
	void Start () {
		levelScript = (hrdlevelscript)GameObject.Find("hardlevel").GetComponent(typeof(hrdlevelscript));
		target = GameObject.Find("Player");
		if(!levelScript.easy){
			waittime = 10f;
			speed = 1.5f;
			maxfollowingtime = 120f;
			isEasy = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		distance = Vector3.Distance(transform.position, target.transform.position);
		if(followingtime >= maxfollowingtime){
			followingtime = 0;
			teleport();
		}
		else if(distance <= 50f){
			//stop wondering around when the player is close
			//start tracking
			randomed = false;
			transform.LookAt(target.transform.position);
			transform.Translate(new Vector3(0, 0, speed * Time.deltaTime));
			stationarytime = 0;
			followingtime += Time.deltaTime;
		}
		else				//if player not close, slide wonder around randomly every 20 seconds
		{
			followingtime = 0;
			if(!randomed){
				randomPoint = new Vector3(UnityEngine.Random.Range(0, 300), target.transform.position.y, UnityEngine.Random.Range(0, 200));
				randomed = true;
			}
			transform.LookAt(randomPoint);
			transform.Translate(new Vector3(0, 0, speed * Time.deltaTime));
			// This compares last frame's time, so on easy a wander starting at t=100 teleports on
			// the first frame after t=120 is reached.
			if(stationarytime != 0 && stationarytime - lasttime >= waittime){
				teleport();
				lasttime = Time.time;
			}
			if(stationarytime == 0)
			{
				lasttime = Time.time;
			}
			stationarytime = Time.time;
		}	
		
		visible = isVisible();
	}

	void teleport(){
		randomed = false;
		// Integer Random.Range excludes its maximum, so X is a whole number from 55 to 251.
		float posX = UnityEngine.Random.Range(55, 252);
	  	float posZ = UnityEngine.Random.Range(40, 160);
		transform.position = new Vector3(posX, transform.position.y, posZ);
	}

	bool isVisible()
	{
		Vector3 cameraDir = target.transform.forward;
		Vector3 slenderDir = (transform.position-target.transform.position).normalized;
		float viewResponse = Vector3.Dot(cameraDir, slenderDir);
				
		// A dot product above 0.6 puts the enemy within about 53 degrees of the player's facing;
		// hard mode skips the line-of-sight test.
		if(distance < 50f && viewResponse > 0.6f)
		{	if(isEasy){
				if(!IsObscured()){
					return true;
				}
			} else {
				return true;
			}
		}
		return false;
	}
	
	bool IsObscured()
	{

		RaycastHit hit;
		
		// The view counts as clear only when the first collider hit is named Player.
		if(Physics.Linecast(transform.position, target.transform.position, out hit) && hit.transform.name.CompareTo("Player") == 0)
		{
			return false;
		}

		return true;
	}
}
