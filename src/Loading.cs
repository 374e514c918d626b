/*
 * After a two-second wait, starts loading the scene with build index levelName.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	public static int levelName;
	// Use this for initialization

	IEnumerator Start () {
	yield return new WaitForSeconds(2f);
			Application.LoadLevelAsync (levelName);
	}

}
