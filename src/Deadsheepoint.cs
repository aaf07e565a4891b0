/*
 * When the object named Mainski enters its trigger, this adds one to DeadsheepControl's sheep
 * count, plays the sheep sound, spawns both effect rigidbodies at its own Rigidbody pose and
 * removes itself.
 */
using UnityEngine;

public class Deadsheepoint : MonoBehaviour
{
    public Rigidbody boom;
    public Rigidbody boom2;
    public AudioClip Sheepsound;

    void Awake ()
    {

    }

    void OnTriggerEnter(Collider collider)
    {

        switch (collider.gameObject.name)
        {
            case "Mainski":
                DeadsheepControl.deadsheepCount++;
                AudioSource.PlayClipAtPoint(Sheepsound, transform.position);
                Instantiate(boom, GetComponent<Rigidbody>().position, GetComponent<Rigidbody>().rotation);
                Instantiate(boom2, GetComponent<Rigidbody>().position, GetComponent<Rigidbody>().rotation);
                Destroy(gameObject);

                break;

        }
    }
}
