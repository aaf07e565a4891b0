/*
 * Reacts to triggers according to which mode flags are set. BuidingCrash and House spawn bricks on
 * touching Ground, and BuidingCrash also destroys itself. ExplosionOn, Window and WindowNIGHT
 * respond to Nukedamage. off guards the Ground spawns and off2 guards the Nukedamage ones, and
 * neither is ever reset, so each allows one spawn per object.
 */
using UnityEngine;

public class DestroyBricks : MonoBehaviour
{
    private bool off;
    private bool off2;
    public bool ExplosionOn;
    public bool Window;
    public bool House;
    public bool BuidingCrash;
    public bool WindowNIGHT;
    public GameObject[] Bricks;
    public GameObject[] Explosion;

    // Use this for initialization
    void Start()
    {

        off = true;
        off2 = true;
    }

    void OnTriggerEnter(Collider other)
    {
        if (BuidingCrash == true)
        {
            if (other.gameObject.tag == "Ground" && off == true)
            {
                Instantiate(Bricks[Random.Range(0, Bricks.Length)], gameObject.transform.position, gameObject.transform.rotation);
                off = false;
                Destroy(gameObject);

            }
        }

        if (ExplosionOn == true)
        {
            // When both ExplosionOn and Window are set, this branch clears off2 first, so the
            // Window branch below skips the same hit and the object survives.
            if (other.gameObject.tag == "Nukedamage" && off2 == true)
            {
                Instantiate(Explosion[Random.Range(0, Explosion.Length)], gameObject.transform.position, gameObject.transform.rotation);
                off2 = false;


            }
        }
        if (Window == true)
        {
            if (other.gameObject.tag == "Nukedamage" && off2 == true)
            {
                Instantiate(Explosion[Random.Range(0, Explosion.Length)], gameObject.transform.position, gameObject.transform.rotation);
                off2 = false;
                Destroy(gameObject);


            }
        }

        if (WindowNIGHT == true)
        {
            if (other.gameObject.tag == "Nukedamage" && off2 == true)
            {
                // Night windows vanish without spawning an explosion and leave off2 set.
                Destroy(gameObject);


            }
        }

        if (House == true)
        {
            if (other.gameObject.tag == "Ground" && off == true)
            {
                Instantiate(Bricks[Random.Range(0, Bricks.Length)], gameObject.transform.position, gameObject.transform.rotation);
                off = false;

            }
        }
    }
}
