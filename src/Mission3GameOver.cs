/*
 * Runs the third mission's 300-second clock and its fail conditions. Start resets the four static
 * rat counters and tagCheck, then schedules tagChanger to pick a random rat colour every 10
 * seconds and show it in ratTagStatus. Update ends the game when health is zero or below, when the
 * static tagCheck equals the chosen colour, or when 300 seconds pass while
 * Mission2Manager.deathCounter is below 20. It then advances the clock unless timeStop is set and
 * copies the whole seconds into the progress bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mission3GameOver : MonoBehaviour {
	public googlePlusButton gPlus;
	public bool timeStop;
	public AudioClip OverClip;
	public GameObject gameOverCanvas;
	public GameObject gamePlayCanvas;
	public VCThirdPersonController controll;
	public EnergyBar progress;
	public Text ratTagStatus;
	public Text progressText;
	private float minutes; 
	private float seconds; 
	private float fraction;
	public float time;
	private float divideAns;
	public static string tagCheck;
	private string tagLocal;
	public static int grayratCounter;
	public static int brownratCounter;
	public static int blackratCounter;
	public static int  whiteratCounter;
	
	bool isAdd=true;

	void Awake()
	{
	}

	// Use this for initialization
	void Start () {
		grayratCounter=0;
		whiteratCounter=0;
		blackratCounter=0;
		brownratCounter=0;
		tagCheck="";
			// InvokeRepeating finds tagChanger by its name string, so renaming the method silently
			// stops the colour changes; the first call comes after 1 second.
			InvokeRepeating("tagChanger",1,10);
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


		if(GameManagerMy.PlayerHealth<=0||tagCheck==tagLocal||(time>=300&&Mission2Manager.deathCounter<20))
		{
			gameOverCanvas.SetActive(true);
			gamePlayCanvas.SetActive (false);
			controll.enabled = false;

			// Only a time strictly over 300 pins the label here, because the block below stops
			// updating it once time passes 300.
			if(time>300)
			{
				progressText.text = "300 | 300";
			}

			// isAdd limits the game-over sound to a single play, while the canvas and controller
			// lines repeat every frame.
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
	
	public void tagChanger()
	{
		// tagCheck is cleared before the new pick, so a match can only come from a write made
		// after this call; Random.Range(0,4) with ints yields 0 to 3, one per colour.
		tagCheck = "";
		int index= Random.Range(0,4);

		if(index==0)
		{
			tagLocal="Gray";
			ratTagStatus.text=tagLocal;
			ratTagStatus.color= Color.gray;
			print("Gray");
				}
		if(index==1)
		{
			tagLocal="Brown";
			ratTagStatus.text=tagLocal;
			ratTagStatus.color= new Color (255/255.0f,128/255.0f,0);
			print("Brown");
		}
		if(index==2)
		{
			tagLocal="White";
			ratTagStatus.text=tagLocal;
			ratTagStatus.color= Color.white;
			print("White");
		}
		if(index==3)
		{
			tagLocal="Black";
			ratTagStatus.text=tagLocal;
			ratTagStatus.color= Color.black;
			print("Black");
		}
		
	}

	void OnGUI()
	{


	}
}
