using UnityEngine;

public class GraphicsManager : MonoBehaviour {

	public UnityStandardAssets.ImageEffects.Bloom bloom;

	void Awake(){
		// Only the exact string "true" enables bloom; a missing key disables it.
		if (PlayerPrefs.GetString ("HD") == "true") {
			bloom.enabled = true;
		} else {
			bloom.enabled = false;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
