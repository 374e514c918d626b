/*
 * Drives the main menu. Awake shows the privacy screen or the menu based on a saved flag, and
 * rewrites the music and sound preferences. Start fills two promo slots with random sprites,
 * restores normal time, clears Pausemanager.isPause and begins sign-in. The button handlers switch
 * canvases, load scenes or open store pages. PlayerPrefs holds the string flags "Privacy",
 * "MusicOn" and "SoundOn" across runs.
 */
using UnityEngine;
using System; 
using UnityEngine.UI;

public class Menu : MonoBehaviour {
	public GameObject privacyCanvas;
	public GameObject menuCanvas;
	public GameObject socialCanvas;
	
	public AudioClip clip;
	public Sprite[] addObj;
	/// <summary>
	/// True means the next press opens the social panel.
	/// </summary>
	public bool isSocialPress = true;
	
	public void btnClickSound()
	{
		AudioSource.PlayClipAtPoint(clip, transform.position);

	}
	public void Socialbtn()
	{
	if (isSocialPress) {
			socialCanvas.SetActive(true);
			isSocialPress =false;
		} else {
			socialCanvas.SetActive(false);
			isSocialPress =true;
		}
	}


	public void privacyDoneBtn()
	{
		// Saving this flag makes Awake skip the privacy screen on later launches.
		PlayerPrefs.SetString ("Privacy", "true");
		privacyCanvas.SetActive (false);
		menuCanvas.SetActive (true);
	}
	
	public void privacyOpenBtn()
	{
		privacyCanvas.SetActive (true);
		menuCanvas.SetActive (false);
	}
	
	void Awake()
	{
		// Any value other than exactly "true", including a missing key, shows the privacy screen.
		if (PlayerPrefs.GetString ("Privacy") == "true") 
		{
			privacyCanvas.SetActive (false);
			menuCanvas.SetActive(true);
		} 
		else 
		{
			privacyCanvas.SetActive (true);
			menuCanvas.SetActive(false);
		}

		// Anything except the exact string "False" counts as on. The value is written back, so a
		// missing key becomes "True". Global listener volume follows this flag, so turning music
		// off mutes all audio.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn","False");
			PlayerPrefs.Save();
			AudioListener.volume = 0;
		}
		else
		{
			PlayerPrefs.SetString ("MusicOn","True");
			PlayerPrefs.Save();
			AudioListener.volume = 1;
		}

		// Sound gets the same rewrite, but nothing here acts on its value.
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString ("SoundOn","False");
		
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString ("SoundOn","True");
			PlayerPrefs.Save();
		}
	}

	// Use this for initialization
	void Start () {
		// Integer Range excludes the upper bound, so i and j are valid indexes. Both slots can
		// draw the same sprite, and an empty addObj makes the index fail.
		int i = UnityEngine.Random.Range (0, addObj.Length);
		GameObject.Find ("Add1").GetComponent<Image> ().sprite = addObj [i];
		int j = UnityEngine.Random.Range (0, addObj.Length);
		GameObject.Find ("Add2").GetComponent<Image> ().sprite = addObj [j];
		// This makes the menu run at normal speed even if time was stopped before the scene
		// loaded.
		Time.timeScale = 1;
		Pausemanager.isPause=false;
		LeaderboardManager.AuthenticateToGameCenter();
	}
	
	// Update is called once per frame
	void Update () {
	}


	  public void ShowHighScore(){
        LeaderboardManager.ShowLeaderboard();
     
    }
	public void SelectionBtn()
	{
		// Scenes load by build index here (1, and 3 in Setting), so reordering the build's scene
		// list changes which screen opens. The About methods load by name instead.
		Application.LoadLevel(1);
    }

	public void ReadMore(){
		Application.OpenURL ("http://studio.example/p/about.html");
	}



	public void Setting()
	{
		Application.LoadLevel(3);
	}

	public void AboutMission()
	{
		Application.LoadLevel ("AboutMission");
	}

	public void AboutAchivments()
	{
		Application.LoadLevel ("AboutAchivements");
	}

	public void Exit(){
		// Passes the store link, a title and a caption to AndroidNativeFunctions.ShareText;
		// nothing here quits.
		AndroidNativeFunctions.ShareText ("https://play.google.com/store/apps/details?id=com.example.game.main", "(Play Game)Smash the supermarket:Destroy the MALL", "Share Game");
	}

	public void RateUS(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.main");
	}

	public void AddCall(GameObject btnAdd){
		// The sprite's asset name selects the link, so renaming a promo sprite changes what a
		// click opens. Any name outside Cat1 to Cat10 opens nothing.
		if (btnAdd.GetComponent<Image> ().sprite.name == "Cat1") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.promo1");
		} else if (btnAdd.GetComponent<Image> ().sprite.name == "Cat2") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.promo2");
		} else if (btnAdd.GetComponent<Image> ().sprite.name == "Cat3") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.promo3");
		} else if (btnAdd.GetComponent<Image> ().sprite.name == "Cat4") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.promo4");
		} else if (btnAdd.GetComponent<Image> ().sprite.name == "Cat5") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.promo5");
		} else if (btnAdd.GetComponent<Image> ().sprite.name == "Cat6") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.promo6");
		} else if (btnAdd.GetComponent<Image> ().sprite.name == "Cat7") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.promo7");
		} else if (btnAdd.GetComponent<Image> ().sprite.name == "Cat8") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.promo8");
		} else if (btnAdd.GetComponent<Image> ().sprite.name == "Cat9") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.promo9");
		} else if (btnAdd.GetComponent<Image> ().sprite.name == "Cat10") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.promo10");
		}
		// After each click the slot gets a new random sprite, which may be the same one again.
		int i = UnityEngine.Random.Range (0, addObj.Length);
		btnAdd.GetComponent<Image> ().sprite = addObj [i];


	}





    



}
