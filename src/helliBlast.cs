using UnityEngine;

/// <summary>
/// Plays the blast sound once when another script sets checkBlast.
/// </summary>
public class helliBlast : MonoBehaviour {

	
	public static bool checkBlast;
	public AudioClip Blast;
	public bool stopMusic;
	// Use this for initialization
	void Start () {
		stopMusic=false;
		checkBlast=false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(checkBlast && !stopMusic)
		{
			// stopMusic stays true for this instance, so later blasts on it stay silent.
			audio.PlayOneShot(Blast);// playing blast sound on destroy
			checkBlast=false;
			stopMusic=true;
		}
	}
}
