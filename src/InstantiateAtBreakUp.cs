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
		int rnd = 0;
		// Integer max is exclusive, keeping rnd a valid index; needs at least one entry.
		rnd = Random.Range (0, objectsInstatiate.Length);

		Transform breakUpClone = Instantiate (objectsInstatiate [rnd], new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity) as Transform;
		Debug.Log ("ObjectDiable");
	}


}
