using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the static deathCounter on the progress bar, and against the timer's target deathLocal in
/// the label, each frame; Start zeroes all three missions' counters.
/// </summary>
public class Mission2Manager : MonoBehaviour {
	public static int deathCounter=0;
	public MyTimer timer;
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
		deathCounter = 0;
		Mission3Manager.deathCounter=0;
	}
	
	// Update is called once per frame
	void Update () {
		progress.valueCurrent = deathCounter;
		progressText.text = "" + deathCounter + " | " + timer.deathLocal;

	}
}
