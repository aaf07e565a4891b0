/*
 * Blows up this object when a trigger collider tagged "Nukedamage" or "Totaldestroy" touches it.
 * It spawns one random prefab from each array at this object's position and rotation, then
 * destroys the object.
 */
using UnityEngine.UI;
using UnityEngine;


public class TankDestroy : MonoBehaviour
{
    bool off;
    public GameObject[] Explode;
    public GameObject[] Explode1;
	
	// Use this for initialization
	void Start ()
    {
        off = true;



    }

    void OnTriggerEnter(Collider other)
    {

		if (other.gameObject.tag == "Nukedamage" && off) {

			// Both arrays must hold at least one prefab, since Random.Range(0, 0) gives index 0.
			Instantiate (Explode [UnityEngine.Random.Range (0,
				Explode.Length)], gameObject.transform.position, gameObject.transform.rotation);
			Instantiate (Explode1 [UnityEngine.Random.Range (0,
				Explode1.Length)], gameObject.transform.position, gameObject.transform.rotation);
			// Destroy takes effect after the frame, so clearing the flag stops a second trigger in
			// the same step from spawning more explosions.
			off = false;
			Destroy (gameObject);



		}
		if (other.gameObject.tag == "Totaldestroy" && off) {

			Instantiate (Explode [UnityEngine.Random.Range (0,
				Explode.Length)], gameObject.transform.position, gameObject.transform.rotation);
			Instantiate (Explode1 [UnityEngine.Random.Range (0,
				Explode1.Length)], gameObject.transform.position, gameObject.transform.rotation);
			off = false;
			Destroy (gameObject);



		}

	}
}
