/*
 * Keeps the props of only one area alive at a time. When this object's trigger touches a collider
 * named for area 1 or area 2, every tracked props instance is destroyed and a fresh copy of that
 * area's prefab is spawned and stored.
 */
using UnityEngine;
 
public class InstantiatePrropsAreaVise : MonoBehaviour {
	
	public Transform  area1PropsPrefab; 
	public Transform  area2PropsPrefab; 
	public Transform  area3PropsPrefab; 
	public Transform  area4PropsPrefab; 
	public Transform  area5PropsPrefab; 

	/// <summary>
	/// These are the live props instances. Each is null until it is spawned, and after Destroy the
	/// reference compares equal to null.
	/// </summary>
	public GameObject area1Object;
	public GameObject area2Object;
	public GameObject area3Object;
	public GameObject area4Object;
	public GameObject area5Object;

	void Start () {
		
	}

	void OnTriggerEnter (Collider other) {
		
		// The area's own instance is destroyed too, so entering the same boundary again rebuilds
		// its props instead of stacking a second copy.
		if(other.gameObject.name == "Area1Boundry")
		{
			if(area2Object != null)
			{
				Destroy(area2Object);
			}
			if(area3Object != null)
			{
				Destroy(area3Object);
			}
			if(area4Object != null)
			{
				Destroy(area4Object);
			}
			if(area5Object != null)
			{
				Destroy(area5Object);
			}
			if(area1Object != null)
			{
				Destroy(area1Object);
			}
			//Instantiate props
			area1Object = Instantiate(area1PropsPrefab).gameObject;
		}
		
		if(other.gameObject.name == "Area2Boundry")
		{
			if(area1Object != null)
			{
				Destroy(area1Object);
			}
			if(area3Object != null)
			{
				Destroy(area3Object);
			}
			if(area4Object != null)
			{
				Destroy(area4Object);
			}
			if(area5Object != null)
			{
				Destroy(area5Object);
			}
			if(area2Object != null)
			{
				Destroy(area2Object);
			}
			//Instantiate props
			area2Object = Instantiate(area2PropsPrefab).gameObject;
		}
		
		
	}

	

	void Update () {
		
	}

}
