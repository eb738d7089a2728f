/*
 * Moves a helicopter around a looping list of waypoints. At each waypoint it hovers for three
 * seconds facing the player, firing paired muzzle effects and draining the shared health bar.
 * Update decides by distance each frame: either travel toward the current waypoint at a fixed
 * speed, or hover and shoot once within minDistance. The static levelCountr is set by the menu
 * before the scene loads and picks how much health each volley removes.
 */
using UnityEngine;

public class hellcontroler : MonoBehaviour {

	
	public Transform[] targets;
	
	/// <summary>
	/// Wraps back to 0 after the last waypoint, so the route loops without end.
	/// </summary>
	private int targetIndex;
	
	public float minDistance = 1f;
	private float localSpeed;
	public Transform Player_;
	public float HelliStopTimer=0;
	public GameObject fireLftGun;
	public GameObject fireRightGun;
	public GameObject machneGunLft;
	public GameObject machneGunRight;
	private float fireInterval = 0.4f;
	private float lastFireTime;
	public static int levelCountr;
	public AudioClip heliShooting;
	
	// Use this for initialization
	void Start () {
		HelliStopTimer=0f;
		// Units per second; at 60 frames per second each frame moves 30 / 60 = 0.5 units.
		localSpeed = 30.0f;
		targetIndex = 0;
		// Starting the clock here means the first volley cannot come sooner than 0.4 seconds after
		// Start.
		lastFireTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {

		
		float step = localSpeed * Time.deltaTime;
		transform.LookAt(targets[targetIndex]);
		
		if(Vector3.Distance(transform.position,targets[targetIndex].position)<= minDistance){//stop the helli
		
			transform.LookAt(Player_);
				HelliStopTimer+=Time.deltaTime;
			// With fireInterval 0.4, a 3 second hover fires about 7 volleys.
			if(Time.time > lastFireTime + fireInterval)//helli shooting
			{
				audio.PlayOneShot(heliShooting);
				//health reduces when shooted 
				if(levelCountr==1)
				{
					UIController.healthBarWidth-=1;
				}
				else if(levelCountr==2)
				{
					UIController.healthBarWidth-=1;
				}
				else if(levelCountr==3)
				{
					UIController.healthBarWidth-=1;
				}
				else if(levelCountr==4)
				{
					UIController.healthBarWidth-=1;
				}
				else if(levelCountr==5)
				{
					UIController.healthBarWidth-=1;
				}
				else if(levelCountr==6)
				{
					UIController.healthBarWidth-=1;
				}
				else if(levelCountr==7)
				{
					// Level 7 removes 2 per volley; any levelCountr outside 1 to 7 removes
					// nothing.
					UIController.healthBarWidth-=2;
				}

				GameObject fire1 = (GameObject)Instantiate(fireLftGun, machneGunLft.transform.position, machneGunLft.transform.rotation);
				GameObject fire2 = (GameObject)Instantiate(fireRightGun, machneGunRight.transform.position, machneGunRight.transform.rotation);
					Destroy(fire1, 3.0f);
					Destroy(fire2, 3.0f);
			
				lastFireTime = Time.time;
			}
			// The timer grows only while hovering and is reset on leaving, so each waypoint gets a
			// full three-second stop.
			if(HelliStopTimer >= 3)//fly to next postion
			{
				
				targetIndex =(targetIndex +1) %targets.Length;
				HelliStopTimer=0f;
			}
		}              
		else{
		transform.position = Vector3.MoveTowards(transform.position,targets[targetIndex].position,step);//helli keep moving
		}
		
}
}
