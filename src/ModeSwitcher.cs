/*
 * At scene start, reads the saved Mode: Mode 1 hides every rat and the AllUI objects, and any
 * other value hides the AllUI2 objects. A missing key reads as 0 and takes the second path.
 */
using UnityEngine;

public class ModeSwitcher : MonoBehaviour {

	public GameObject[] AllRats;
	public GameObject[] AllUI;
	public GameObject[] AllUI2;

	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.GetInt ("Mode") == 1)
		{
			for (int i = 0; i < AllRats.Length; i++)
			{
				AllRats [i].SetActive (false);
			}
		
			for (int i = 0; i < AllUI.Length; i++)
			{
				AllUI [i].SetActive (false);
			}
		} 
		else
		{
			
			for (int i = 0; i < AllUI2.Length; i++)
			{
				AllUI2 [i].SetActive (false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
