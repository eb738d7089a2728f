/*
 * Spawns the level prefab that matches the static checkLevel, once per scene. stopInstantiate
 * works as a one-shot latch that Start clears.
 */
using UnityEngine;

public class instantiateLevel : MonoBehaviour {
	public GameObject level_1;
	public GameObject level_2;
	public GameObject level_3;
	public GameObject level_4;
	public GameObject level_5;
	public GameObject level_6;
	public GameObject level_7;
	
	public static int checkLevel;
	
	public  static bool stopInstantiate;
	// Use this for initialization
	void Start () {
	
		stopInstantiate=false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// This chain is re-checked every frame until one branch fires. If checkLevel is outside 1
		// to 7, nothing ever spawns and the check keeps repeating.
		if(!stopInstantiate && checkLevel==1)
		{
			Instantiate(level_1);
			stopInstantiate=true;
		}
		else if(!stopInstantiate && checkLevel==2)
		{
			Instantiate(level_2);
			stopInstantiate=true;
		}
		else if(!stopInstantiate && checkLevel==3)
		{
			Instantiate(level_3);
			stopInstantiate=true;
		}
		else if(!stopInstantiate && checkLevel==4)
		{
			Instantiate(level_4);
			stopInstantiate=true;
		}
		else if(!stopInstantiate && checkLevel==5)
		{
			Instantiate(level_5);
			stopInstantiate=true;
		}
		else if(!stopInstantiate && checkLevel==6)
		{
			Instantiate(level_6);
			stopInstantiate=true;
		}
		else if(!stopInstantiate && checkLevel==7)
		{
			Instantiate(level_7);
			stopInstantiate=true;
		}
		
	}
}
