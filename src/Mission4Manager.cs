using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Saves Achivement10 once when CameraClass.isLevelComplet is true while Mission4GameOver's clock
/// is at most 100 seconds.
/// </summary>
public class Mission4Manager : MonoBehaviour {
	public Mission4GameOver timer;
	public Texture bg1;
	bool isAchive1=true;

	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
		if (CameraClass.isLevelComplet&&isAchive1&&timer.time<=100) {
			PlayerPrefs.SetString ("Achivement10","true");
			isAchive1=false;
				}
		
	}
}
