/*
 * When a Player-tagged object collides with this object, it adds to the StaticCounter total for
 * this object's Apple or Banana tag and destroys itself; only apples play fruitSound.
 */
using UnityEngine;

public class FoodCounter : MonoBehaviour {

    public AudioClip fruitSound;

    void Start()
    {

        

    }
	void Update () {
	

	}

	void OnCollisionEnter(Collision other)
	{

		if (other.gameObject.tag == "Player")
		{


				
                

			if (this.gameObject.tag == "Apple")
			{
				StaticCounter.AppleCount++;
				Destroy(gameObject);
                AudioSource.PlayClipAtPoint(fruitSound, gameObject.transform.position);
            }
            
			if (this.gameObject.tag == "Banana")
			{
				StaticCounter.BannaCount++;
				Destroy(gameObject);
			}

		}

	}
}
