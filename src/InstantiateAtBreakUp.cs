using UnityEngine;

public class InstantiateAtBreakUp : MonoBehaviour {

	public GameObject[] objectsInstatiate;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDisable () {
		// Integer max is exclusive, keeping rnd a valid index; needs at least one entry.
		int rnd = Random.Range (0, objectsInstatiate.Length);

		Instantiate (objectsInstatiate [rnd], transform.position, Quaternion.identity);
		Debug.Log ("ObjectDiable");
	}


}
