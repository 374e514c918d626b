/*
 * Runs the fourth mission's 300-second clock: each frame without timeStop adds Time.deltaTime to
 * time, and up to 300 the whole seconds go to the progress bar and an "n | 300" label. When
 * GameManagerMy.PlayerHealth is zero or below, or the clock reaches 300, it shows the game-over
 * canvas, disables the controller and plays OverClip once. Mission4Complete sets timeStop to
 * freeze the clock.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mission4GameOver : MonoBehaviour {
	public googlePlusButton gPlus;
	public bool timeStop;
	public AudioClip OverClip;
	public GameObject gameOverCanvas;
	public GameObject gamePlayCanvas;
	public VCThirdPersonController controll;
	public EnergyBar progress;
	public Text progressText;
	private float minutes; 
	private float seconds; 
	private float fraction;
	public float time;
	private float divideAns;
	
	bool isAdd=true;
	
	void Awake()
	{
	}
	
	// Use this for initialization
	void Start () {

		progress.valueCurrent = 0 ;
		divideAns=1/time;
		Debug.Log("divide ans: " +divideAns);
		time = 0;
		minutes = 0; 
		seconds = 0;
	}
	
	
	public void Restart()
	{
		Application.LoadLevel(Application.loadedLevel);
		controll.enabled = true;
		Mission1Manager.deathCounter=0;
		Mission2Manager.deathCounter=0;
		
		
	}
	
	public void Menu()
	{
		
		Application.LoadLevel (0);
		controll.enabled = true;
		Mission1Manager.deathCounter=0;
		Mission2Manager.deathCounter=0;
		
	}
	public void AboutMission()
	{
		Mission1Manager.deathCounter=0;
		Mission2Manager.deathCounter=0;
		Application.LoadLevel ("AboutMission");
		
	}
	

	
	// Update is called once per frame
	void Update () {
		
		
		if(GameManagerMy.PlayerHealth<=0||(time>=300))
		{
			gameOverCanvas.SetActive(true);
			gamePlayCanvas.SetActive (false);
			controll.enabled = false;
			
			// At exactly 300 the block below still writes "300 | 300"; once time is past 300 that
			// block stops, so the label is pinned here.
			if(time>300)
			{
				progressText.text = "300 | 300";
			}
			
			if(isAdd)
			{
				GetComponent<AudioSource>().PlayOneShot(OverClip);
				isAdd=false;
			}
		}
		
		if(!timeStop)
			time += Time.deltaTime;
		
		if (time <= 300) {
			progress.valueCurrent = (int)time;
			progressText.text = "" + (int)time + " | 300";
			
		}
		
		
		
		
		seconds = time % 60;
		
	}
	

	
	void OnGUI()
	{
		
		
	}
}
