/*
 * Shatters a window into a random Glass prefab and removes it when hit by a Nukedamage or
 * Totaldestroy trigger, and scores points on SkyArmy entries.
 */
using UnityEngine;

public class DestroyWindows : MonoBehaviour
{
    public GameObject[] Glass;

    private bool off;
    private bool off2;
    private bool off3;

    // Use this for initialization
    void Start()
    {

        off = true;
        off2 = true;
        off3 = true;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Nukedamage")
        {
            if (off == true)
            {
                Instantiate(Glass[Random.Range(0, Glass.Length)], gameObject.transform.position, gameObject.transform.rotation);
                off = false;
                Destroy(gameObject);
            }
        }
        // Totaldestroy uses its own flag off2, independent of the Nukedamage flag off.
        if (other.gameObject.tag == "Totaldestroy")
        {
            if (off2 == true)
            {
                Instantiate(Glass[Random.Range(0, Glass.Length)], gameObject.transform.position, gameObject.transform.rotation);
                off2 = false;
                Destroy(gameObject);
            }
        }
        if (other.gameObject.tag == "SkyArmy")
        {
            // off3 is never cleared, so every SkyArmy entry adds one point to Pointcontrol.
            if (off3 == true)
            {
                Pointcontrol.pointCount += 1;

            }
        }
    }
}
