/*
 * Each frame, once Mission3GameOver's time is at most 300 and Mission3Manager.deathCounter reaches
 * 20, shows the completion canvas and saves Mission3 as cleared. A one-time block stops that
 * clock, disables the controller, sets TriggerCallMan.helpMe and reports
 * GameManagerMy.leaderboardRatDeath to the leaderboard.
 */
using UnityEngine;

public class Mission3Complete : MonoBehaviour {
	public VCThirdPersonController controll;
	public googlePlusButton gPlus;
	public Mission3GameOver timer;
	public GameObject gameCompleteCavas;
	public GameObject gamePlayCanvas;
	bool isCleare=true;
	void Awake()
	{
		
	}
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(timer.time<=300&&Mission3Manager.deathCounter>=20)
		{
			gameCompleteCavas.SetActive(true);
			gamePlayCanvas.SetActive(false);

			PlayerPrefs.SetString ("Mission3", "true");

			if(isCleare)
			{
				timer.timeStop=true;
				controll.enabled=false;
				TriggerCallMan.helpMe = true;

				LeaderboardManager.ReportScore (GameManagerMy.leaderboardRatDeath, "com.melreto.number.rat");
				isCleare=false;
			}
		}
	}
	public void Restart()
	{

		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
		
	}
	
	public void Menu()
	{
		Time.timeScale = 1;
		Application.LoadLevel (0);

	}
	public void Next()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("Mission4");

	}


	

	
}
