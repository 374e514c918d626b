/*
 * Watches the first mission's progress bar each frame and, once its value reaches 20, swaps the
 * gameplay canvas for the completion canvas and saves Mission1 as cleared in PlayerPrefs. Restart,
 * Menu and Next each reset the time scale to 1 before loading a scene.
 */
using UnityEngine;

public class Mission1Complete : MonoBehaviour {
	public VCThirdPersonController controll;
	public googlePlusButton gPlus;
	public EnergyBar progress;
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

			if (progress.valueCurrent >= 20)
			{
				gameCompleteCavas.SetActive (true);
				gamePlayCanvas.SetActive (false);

			PlayerPrefs.SetString ("Mission1", "true");

				// isCleare makes the controller shutdown and the helpMe flag happen only once,
				// while the canvas swap and the save repeat on every frame that the value stays at
				// 20 or more.
				if (isCleare) {
					controll.enabled=false;
				TriggerCallMan.helpMe = true;
					isCleare = false;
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
		Application.LoadLevel ("Mission2");

	}
}
