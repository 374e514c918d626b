/*
 * Shows Mission3Manager.deathCounter against 20 on the progress bar and label each frame. It saves
 * achievements 7, 8 and 9 when Mission3GameOver's static black, white and gray rat counters reach
 * exactly 2, 3 and 4 before its clock passes 100, 150 and 200 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mission3Manager : MonoBehaviour {
	public static int deathCounter=0;
	public Mission3GameOver timer;

	public Texture bg1;
	public Texture bg2;
	public Texture bg3;
	public EnergyBar progress;
	public Text progressText;
	bool isAchive1=true;
	bool isAchive2=true;
	bool isAchive3=true;
	void Start () {
		Mission1Manager.deathCounter = 0;
		Mission2Manager.deathCounter=0;
		deathCounter=0;
	}
	
	// Update is called once per frame
	void Update () {
		progress.valueCurrent = deathCounter;
		progressText.text = "" + deathCounter + " | 20";
		if (Mission3GameOver.blackratCounter == 2&&isAchive1&&timer.time<=100) {
			PlayerPrefs.SetString ("Achivement7","true");
			isAchive1=false;
		}
				
				if (Mission3GameOver.whiteratCounter == 3&&isAchive2&&timer.time<=150) {
			PlayerPrefs.SetString ("Achivement8","true");
			isAchive2=false;
				}
		if (Mission3GameOver.grayratCounter == 4&&isAchive3&&timer.time<=200) {
			PlayerPrefs.SetString ("Achivement9","true");
			isAchive3=false;
		}


	}
}
