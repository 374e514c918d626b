/*
 * Breaks this object when it hits anything not tagged Player with kinetic energy of at least
 * breakEnergy: it broadcasts Explode, adds 5 score, plays a random hit sound and destroys itself.
 */
using UnityEngine;

public class exx : MonoBehaviour {

	private AudioSource audioSource;
	public float breakEnergy;

	void Start () {
        audioSource = Camera.main.GetComponent<AudioSource>();

	}

	public static float KineticEnergy(Rigidbody rb) {
		// Computes half of mass times speed squared, so a 2 kg body at 3 m/s gives 9.
		return 0.5f * rb.mass * Mathf.Pow(rb.velocity.magnitude, 2);
	}

	void OnCollisionEnter(Collision other) {
		if (KineticEnergy(GetComponent<Rigidbody>()) >= breakEnergy && other.gameObject.tag != "Player"){
			Debug.Log ("oobject broken");
			BroadcastMessage("Explode");
                ScoreHandlerAll.localScore += 5;
                ScoreHandlerAll.TotalScorePrefs(5);
                audioSource.PlayOneShot(GameObject.Find("AllAudio").GetComponent<AllAudio>().hitAudio[Random.Range(0, GameObject.Find("AllAudio").GetComponent<AllAudio>().hitAudio.Length)], 0.7f);

            Destroy(this.gameObject);
		}

	}
	void Update(){
	}
}
