using UnityEngine;

/// <summary>
/// Completes the fourth mission once the static isComplete is true while Mission4GameOver's clock
/// is at most 300 seconds. It shows the completion canvas and, only once, stops that clock,
/// disables the controller, sets mission4LastLevelstaticCheck and triggers the ad call.
/// </summary>
public class Mission4Complete : MonoBehaviour {
	public VCThirdPersonController controll;
	public googlePlusButton gPlus;
	public Mission4GameOver timer;
	public GameObject gameCompleteCavas;
	public GameObject gamePlayCanvas;
	public static bool isComplete;
	bool isCleare=true;
	public static bool mission4LastLevelstaticCheck=false;
	// Use this for initialization
	void Start ()
	{
		// Static fields keep their value across scene loads, so the flag is reset each time the
		// scene starts.
		isComplete=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(timer.time<=300&&isComplete)
		{
			gameCompleteCavas.SetActive(true);
			gamePlayCanvas.SetActive(false);

			if(isCleare)
			{
				timer.timeStop=true;
				controll.enabled=false;
				mission4LastLevelstaticCheck=true;
			GameObject.Find("AddCall").GetComponent<AdmobUnityCBAddCallMaster>().UnityAddColonyAdmobThenChartBoost();
				isCleare=false;

			}
		}
	}
	public void Restart()
	{
		
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
		controll.enabled = true;
		
	}
	
	public void Menu()
	{
		Time.timeScale = 1;
		Application.LoadLevel (0);
		controll.enabled = true;
		
	}
	

	public void More()
	{

	}
	public void RateUs()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.catdog.simulator");
	}
	public void MoreApps()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}


	


	
}
