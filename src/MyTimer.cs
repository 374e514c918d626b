/*
 * Drives the timed challenge chosen by SelectionMission.mission. Start derives a time limit and a
 * kill target from it, and Update advances the clock, copies it into the progress bar and ends the
 * run when time reaches the limit while Mission2Manager.deathCounter is still below the target.
 * Mission2Complete reads timeLocal, deathLocal and time, and sets timeStop to freeze the clock; a
 * saved Mode of 1 also keeps it from advancing. Restart and Menu pass a scene index to
 * Loading.levelName behind the loading panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class MyTimer : MonoBehaviour {
	public Text infoText;
	public Text mission;
	public float timeLocal;
	public int deathLocal;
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
	public GameObject loadingPanel;
	bool isAdd=true;

	void Awake()
	{
	}

	// Use this for initialization
	void Start () {
		
		// For mission index i the limit is 50*(i+1) seconds and the target is 2*(i+1) rats, so
		// index 2 gives 150 seconds and 6 rats; an index outside 0 to 14 leaves both unchanged.
		for (int i = 0; i < 15; i++)
		{
			if (i ==SelectionMission.mission)
			{
				timeLocal=100f*(i+1)/2f;
				deathLocal=2*(i+1);
				infoText.text="Eat " +deathLocal+ " Rats within given time!";
				mission.text="Challenge "+ (SelectionMission.mission+1);
			}

		}

			progress.valueCurrent = 0 ;
				divideAns=1/time;
				Debug.Log("divide ans: " +divideAns);
				time = 0;
			minutes = 0; 
			seconds = 0;
			}
	
	
	public void Restart()
	{
		loadingPanel.SetActive (true);
		Loading.levelName = Application.loadedLevel;

		controll.enabled = true;
		Mission1Manager.deathCounter=0;
		Mission2Manager.deathCounter=0;


	}
	
	public void Menu()
	{
		loadingPanel.SetActive (true);
		Loading.levelName = 0;
		controll.enabled = true;
		Mission1Manager.deathCounter=0;
		Mission2Manager.deathCounter=0;

		GameObject.Find("AddCall").GetComponent<AdmobUnityCBAddCallMaster>().UnityAddColonyAdmobThenChartBoost();

	}
	public void AboutMission()
	{

		Mission1Manager.deathCounter=0;
		Mission2Manager.deathCounter=0;
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.kitten.market");


	}
	

	
	// Update is called once per frame
	void Update () {


		if(time>=timeLocal&&Mission2Manager.deathCounter<deathLocal)
		{
				gameOverCanvas.SetActive(true);
			gamePlayCanvas.SetActive (false);
				controll.enabled = false;

			// Once time is past the limit the block below stops writing the label, so it is pinned
			// to the limit here.
			if(time>timeLocal)
			{
				progressText.text ="" + timeLocal+ " |"+ timeLocal;
			}

			if(isAdd)
			{
				GameObject.Find("AddCall").GetComponent<AdmobUnityCBAddCallMaster>().UnityAddColonyAdmobThenChartBoost();
				GetComponent<AudioSource>().PlayOneShot(OverClip);
				isAdd=false;
			}
		}

		if(!timeStop&&PlayerPrefs.GetInt("Mode")!=1)
		time += Time.deltaTime;
		
		if (time <= timeLocal) {
				progress.valueCurrent = (int)time;
			progressText.text = "" + (int)time + " | "+timeLocal;

		}
		

	

		seconds = time % 60;
		
	}

	IEnumerator timeIncrease()
	{
		yield return new WaitForSeconds(30);
		time=0;
		gameOverCanvas.SetActive(false);
			gamePlayCanvas.SetActive(true);
			
			controll.enabled=true;
			GameManagerMy.PlayerHunger=1000;
			GameManagerMy.PlayerHealth=1000;
	}

	void OnGUI()
	{


	}
}
