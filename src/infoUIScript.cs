/*
 * Drives the main menu scene by switching among the menu, info and level-selection panels from
 * button callbacks. Each frame it also shows each level's locked or unlocked sprite from a saved
 * progress value. Each loadLevelN shows the loading screen and writes the level number into static
 * fields of the gameplay scripts. It then loads scene 1, so those statics must be set before that
 * call.
 */
using UnityEngine;


public class infoUIScript : MonoBehaviour {
	public GameObject menue;
	public GameObject info;
	public GameObject levelSelection;
	public GameObject[] spritesLevel;
	public GameObject[] unLockSprites;
	public AudioClip clickSound;
	public GameObject loadingScreen;
	// Use this for initialization
	void Start () {
		loadingScreen.SetActive(false);//hide loading screen
		menue.SetActive(true);
		info.SetActive(false);
		levelSelection.SetActive(false);
		Time.timeScale=1f;
	}
	
	// Update is called once per frame
	void Update () {
	
	// checking level (whether to unlock or lock the level)
		
		for(var i=0;i < spritesLevel.Length;i++)
		{
			// A saved value of 3 unlocks entries 0 and 1 only, because i + 1 must be below it. A
			// missing key reads as 0, which leaves every level locked. unLockSprites needs at
			// least as many entries as spritesLevel.
			if(PlayerPrefs.GetInt("unloackedLevelsStage")>i+1)
			{
				spritesLevel[i].SetActive(false);
				unLockSprites[i].SetActive(true);
			}	
			else
			{
				spritesLevel[i].SetActive(true);
				unLockSprites[i].SetActive(false);
			}			
		}

		// On Android the back button is reported as Escape, so pressing it quits from any panel.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
	/// <summary>
	/// start_Btn opens level selection from the main menu, while startBtn does the same from the
	/// info panel.
	/// </summary>
	public void start_Btn()
	{
		audio.PlayOneShot(clickSound);
		menue.SetActive(false);
		levelSelection.SetActive(true);
	}
	public void moveToMenue()
	{
		audio.PlayOneShot(clickSound);
		info.SetActive(false);
		menue.SetActive(true);
	}
	public void MoreGames()
	{
		audio.PlayOneShot(clickSound);
		Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID&hl=en");
	}
	public void rate_Us()
	{
		audio.PlayOneShot(clickSound);
		Application.OpenURL("https://play.google.com/store/apps/details?id=APP_PACKAGE_ID&hl=en");
	}
	public void startBtn () {
		audio.PlayOneShot(clickSound);
		info.SetActive(false);
		levelSelection.SetActive(true);
	}
	public void close()
	{
		audio.PlayOneShot(clickSound);
		levelSelection.SetActive(false);	
		menue.SetActive(true);
	}
	public void loadLevel1()
	{
		loadingScreen.SetActive(true);
		enemyController.level_check=1;
		audio.PlayOneShot(clickSound);
		UIController.checkLevel=1;
		instantiateLevel.checkLevel=1;
		hellcontroler.levelCountr=1;
		// Every level loads the same scene index 1, so the chosen level reaches the gameplay
		// scripts only through the static fields set above.
		Application.LoadLevel(1);
	}
		public void loadLevel2()
	{
		loadingScreen.SetActive(true);
		audio.PlayOneShot(clickSound);
		
		UIController.checkLevel=2;
		instantiateLevel.checkLevel=2;
		hellcontroler.levelCountr=2;
		enemyController.level_check=2;
		Application.LoadLevel(1);
	}
		public void loadLevel3()
	{
		loadingScreen.SetActive(true);
		audio.PlayOneShot(clickSound);
		
		UIController.checkLevel=3;
		instantiateLevel.checkLevel=3;
		hellcontroler.levelCountr=3;
		enemyController.level_check=3;
		Application.LoadLevel(1);
	}
		public void loadLevel4()
	{
		loadingScreen.SetActive(true);
		audio.PlayOneShot(clickSound);
		
		UIController.checkLevel=4;
		instantiateLevel.checkLevel=4;
		hellcontroler.levelCountr=4;
		enemyController.level_check=4;
		Application.LoadLevel(1);
	}
		public void loadLevel5()
	{
		loadingScreen.SetActive(true);
		audio.PlayOneShot(clickSound);
		
		UIController.checkLevel=5;
		instantiateLevel.checkLevel=5;
		hellcontroler.levelCountr=5;
		enemyController.level_check=5;
		Application.LoadLevel(1);
	}
		public void loadLevel6()
	{
		loadingScreen.SetActive(true);
		audio.PlayOneShot(clickSound);
		
		UIController.checkLevel=6;
		instantiateLevel.checkLevel=6;
		hellcontroler.levelCountr=6;
		enemyController.level_check=6;
		Application.LoadLevel(1);
	}
		public void loadLevel7()
	{
		loadingScreen.SetActive(true);
		audio.PlayOneShot(clickSound);
		
		UIController.checkLevel=7;
		instantiateLevel.checkLevel=7;
		hellcontroler.levelCountr=7;
		enemyController.level_check=7;
		Application.LoadLevel(1);
	}
}
