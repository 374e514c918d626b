/*
 * Watches the shared player health and, at zero or below, swaps the gameplay canvas for the
 * game-over canvas, disables the controller and plays the game-over clip. Its button methods load
 * a scene and reset both missions' death counters.
 */
using UnityEngine;

public class GameOverManager1 : MonoBehaviour {
    public googlePlusButton gPlus;
    
	public AudioClip OverClip;
	private bool isGameOver;
	public GameObject gameOverCanvas;
	public GameObject gamePlayCanvas;
	public VCThirdPersonController controll;
	private bool isAdd = true;
    
	void Awake () {
        

	}

	void Start(){
	}
	
	void Update () {

		if (GameManagerMy.PlayerHealth <=0) { 
			isGameOver=true;
			gameOverCanvas.SetActive(true);
			gamePlayCanvas.SetActive(false);
			controll.enabled=false;
			// Update repeats this block every frame while health stays at or below zero, so isAdd
			// keeps the clip from playing more than once.
			if(isAdd){
			GetComponent<AudioSource>().PlayOneShot(OverClip);
			isAdd=false;
			}
		}
	}

	public void Restart(){
		Application.LoadLevel (Application.loadedLevel);
		controll.enabled=true;
		Mission1Manager.deathCounter = 0;
        Mission2Manager.deathCounter = 0;
	}

	public void Menu(){
		Application.LoadLevel (0);
		controll.enabled=true;
		Mission1Manager.deathCounter = 0;
        Mission2Manager.deathCounter = 0;
	}

	public void AboutMission(){
		Mission1Manager.deathCounter = 0;
        Mission2Manager.deathCounter = 0;
		Application.LoadLevel ("AboutMission");
	}
}
