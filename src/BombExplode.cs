/*
 * Turns a dropped bomb into an explosion effect, picked at random from a prefab array by what the
 * bomb touches or, in nuke mode, by a timer running out. The onoff flag is shared by the timer,
 * collision and trigger paths, so only the first one to fire spawns an effect. The bomb and nuke
 * flags choose which collision rules apply, and NukeInbuilding turns on the trigger path.
 */
using UnityEngine;

public class BombExplode : MonoBehaviour
{
    /// <summary>
    /// Pool used for most impacts and for the timer detonation. One entry is picked at random each
    /// time, so the array needs at least one element or the indexing fails.
    /// </summary>
    public GameObject[] Nuke;
    public GameObject[] NukeClear;
    public GameObject[] WaterExplode;
    /// <summary>
    /// Cleared once an effect has spawned. Destroy only takes effect at the end of the frame, so
    /// this flag stops further contacts or timer steps in that frame from spawning more.
    /// </summary>
    private bool onoff = true;
    public float power = 1000;
    /// <summary>
    /// Seconds until a nuke goes off by itself; FixedUpdate counts it down.
    /// </summary>
    public float timers = 20.0f;
    public bool bomb;
    public bool nuke;
    public bool NukeInbuilding;

    void FixedUpdate()
    {
        if (nuke)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so with a 0.02 s step the
            // default 20 s runs out after 1000 steps.
            timers = timers - Time.deltaTime;

            if (onoff == true && timers <= 0 )
            {
                // FromToRotation from up to up is the identity rotation, so effects spawn upright
                // whatever way the bomb is facing.
                Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                Instantiate(Nuke[Random.Range(0, Nuke.Length)], gameObject.transform.position, rotaion);
                onoff = false;
                Destroy(gameObject);
            }
        }
    }
    private void OnCollisionEnter(Collision other)
    {
        if (onoff)
        {
            if (bomb)
            {
                if (other.collider.tag == "Roof")
                {
                    Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                    Instantiate(Nuke[Random.Range(0, Nuke.Length)], gameObject.transform.position, rotaion);
                    onoff = false;
                    Destroy(gameObject);
                }
                if (other.collider.tag == "Crane")
                {
                    Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                    Instantiate(Nuke[Random.Range(0, Nuke.Length)], gameObject.transform.position, rotaion);
                    onoff = false;
                    Destroy(gameObject);
                }
            }
            // A nuke that hits a roof uses the NukeClear pool instead of Nuke.
            if (nuke)
            {
                if (other.collider.tag == "Roof")
                {
                    Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                    Instantiate(NukeClear[Random.Range(0, NukeClear.Length)], gameObject.transform.position, rotaion);
                    onoff = false;
                    Destroy(gameObject);
                }
            }
            // These tag checks apply whether bomb or nuke is set. One contact carries one tag, so
            // each collision spawns at most one effect.
            if (other.collider.tag == "Ground")
            {
                Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                Instantiate(Nuke[Random.Range(0, Nuke.Length)], gameObject.transform.position, rotaion);
                onoff = false;
                Destroy(gameObject);
            }
            if (other.collider.tag == "Water")
            {
                Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                Instantiate(WaterExplode[Random.Range(0, WaterExplode.Length)], gameObject.transform.position, rotaion);
                onoff = false;
                Destroy(gameObject);
            }
            if (other.collider.tag == "EXPLODE")
            {
                Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                Instantiate(Nuke[Random.Range(0, Nuke.Length)], gameObject.transform.position, rotaion);
                onoff = false;
                Destroy(gameObject);
            }

          
        }
    }
    /// <summary>
    /// Unlike the collision path, this path does not destroy the bomb. Clearing onoff still shuts
    /// off the timer and collision paths and stops a second spawn.
    /// </summary>
    private void OnTriggerEnter(Collider other2)
    {
        if (onoff == true && NukeInbuilding == true)
        {
            if (other2.GetComponent<Collider>().tag == "Ground")
            {
                Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                Instantiate(Nuke[Random.Range(0, Nuke.Length)], gameObject.transform.position, rotaion);
                onoff = false;
            }
        }
    }

}
