/*
 * Copies the static deathCounter into the progress bar and an "n | 20" label each frame, and saves
 * three achievement flags when the counter hits 5, 10 and 15; Start zeroes all three missions'
 * static counters.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mission1Manager : MonoBehaviour {
	public static int deathCounter=0;
	public Texture bg1;
	public Texture bg2;
	public Texture bg3;
	public EnergyBar progress;
	public Text progressText;
	bool isAchive1=true;
	bool isAchive2=true;
	bool isAchive3=true;
	void Start () {
		deathCounter = 0;
		Mission2Manager.deathCounter=0;
		Mission3Manager.deathCounter=0;
	}
	
	// Update is called once per frame
	void Update () {
		progress.valueCurrent = deathCounter;
		progressText.text = "" + deathCounter + " | 20";
		// The check is for equality, so a counter that jumps past 5 never sets the flag; the
		// isAchive bools stop repeat saves.
		if (deathCounter == 5&&isAchive1) {
			PlayerPrefs.SetString ("Achivement1","true");
			isAchive1=false;
		}

		if (deathCounter == 10&&isAchive2) {
			PlayerPrefs.SetString ("Achivement2","true");
			isAchive2=false;
		}
		if (deathCounter == 15&&isAchive3) {
			PlayerPrefs.SetString ("Achivement3","true");
			isAchive3=false;
		}

	}
}
