/*
 * Ends a timed challenge: each frame it compares the MyTimer clock and the static
 * Mission2Manager.deathCounter with that timer's limits, and when time is within timeLocal and
 * kills reach deathLocal it shows the completion canvas and saves the selected mission as cleared.
 * A one-time block stops the timer, disables the controller and triggers the ad call on the object
 * named AddCall. Menu and Next show the loading panel and set Loading.levelName instead of loading
 * a scene themselves.
 */
using UnityEngine;

public class Mission2Complete : MonoBehaviour {
	public VCThirdPersonController controll;
	public MyTimer timer;
	public GameObject gameCompleteCavas;
	public GameObject gamePlayCanvas;
	public GameObject loadingPanel;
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
		if(timer.time<=timer.timeLocal&&Mission2Manager.deathCounter>=timer.deathLocal)
		{
			gameCompleteCavas.SetActive(true);
			gamePlayCanvas.SetActive(false);

			// Only index SelectionMission.mission is written, so mission 4 saves "Mission5"; a
			// value outside 0 to 14 saves nothing.
			for (int i = 0; i < 15; i++)
			{
				if (i == SelectionMission.mission)
				{
					PlayerPrefs.SetString ("Mission"+(i+1), "true");
				}

			}

			if(isCleare)
			{
				timer.timeStop=true;
				controll.enabled=false;
				GameObject.Find("AddCall").GetComponent<AdmobUnityCBAddCallMaster>().UnityAddColonyAdmobThenChartBoost();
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
		loadingPanel.SetActive (true);
		Loading.levelName = 0;

		GameObject.Find("AddCall").GetComponent<AdmobUnityCBAddCallMaster>().UnityAddColonyAdmobThenChartBoost();

	}
	public void Next()
	{
		Time.timeScale = 1;
		loadingPanel.SetActive (true);
		Loading.levelName = 2;

		GameObject.Find("AddCall").GetComponent<AdmobUnityCBAddCallMaster>().UnityAddColonyAdmobThenChartBoost();

	}


	

	
}
