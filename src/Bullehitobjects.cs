/*
 * Spawns an impact effect where a projectile lands, using a random prefab from the pool that
 * matches the tag of the object hit, then removes the projectile shortly after. A projectile
 * flagged as a bullet also expires 1.3 s after spawning. The onoff flag limits the tagged
 * collision effects to one per projectile, but water hits and trigger hits do not check it.
 */
using UnityEngine;

public class Bullehitobjects : MonoBehaviour
{
    public GameObject[] Glass;
    public GameObject[] Dirt;
    public GameObject[] Brick;
    public GameObject[] Roof;
    public GameObject[] Vehicle;
    public GameObject[] PalmLeaf;
    public GameObject[] Fueltank;
    public GameObject[] Water1;
    bool onoff = true;
    public bool bullet;
    void Start()
    {
        if (bullet)
        {
            // Caps the lifetime of a bullet that hits nothing. The return has no effect at the end
            // of Start.
            Destroy(gameObject, 1.3f);
            return;
        }
    }
    private void OnCollisionEnter(Collision Other)
    {
        if (onoff)
        {
            if (Other.gameObject.tag == "Window")
            {
                Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                Instantiate(Glass[Random.Range(0, Glass.Length)], gameObject.transform.position, rotaion);
                onoff = false;
                // The 0.2 s delay leaves the projectile in the scene briefly after impact; onoff
                // stops it from spawning another effect in that time.
                Destroy(gameObject, 0.2f);
            }
            if (Other.gameObject.tag == "Ground")
            {

                Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                Instantiate(Dirt[Random.Range(0, Dirt.Length)], gameObject.transform.position, rotaion);
                onoff = false;
                Destroy(gameObject, 0.2f);
            }
            if (Other.gameObject.tag == "Roof")
            {

                Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                Instantiate(Roof[Random.Range(0, Roof.Length)], gameObject.transform.position, rotaion);
                onoff = false;
                Destroy(gameObject, 0.2f);
            }
            if (Other.gameObject.tag == "Fueltank")
            {

                Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                Instantiate(Fueltank[Random.Range(0, Fueltank.Length)], gameObject.transform.position, rotaion);
                onoff = false;
                Destroy(gameObject, 0.2f);
            }
            if (Other.gameObject.tag == "BuildingDevide")
            {

                Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                Instantiate(Brick[Random.Range(0, Brick.Length)], gameObject.transform.position, rotaion);
                onoff = false;
                Destroy(gameObject, 0.2f);
            }
            if (Other.gameObject.tag == "Palm")
            {
                // Destroy is deferred to the end of the frame, so the palm's transform can still
                // be read on the next line to place the leaf effect.
                Destroy(Other.gameObject);
                Instantiate(PalmLeaf[Random.Range(0, PalmLeaf.Length)],Other.gameObject.transform.position, Other.gameObject.transform.rotation);
                onoff = false;
                Destroy(gameObject, 0.2f);
            }
        }
        // This check is outside the onoff test, so a water hit spawns a splash even after another
        // effect has spawned, and it destroys the projectile at once.
        if (Other.gameObject.tag == "Water")
        {
            Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

            Instantiate(Water1[Random.Range(0, Water1.Length)], gameObject.transform.position, rotaion);
            onoff = false;
            Destroy(gameObject);
        }
    }
    private void OnTriggerEnter(Collider other2)
    {
        // The trigger path ignores onoff, so passing into a BuildingDevide trigger can add a brick
        // effect after a collision effect.
        if (other2.gameObject.tag == "BuildingDevide")
        {

            Quaternion rotaion = Quaternion.FromToRotation(Vector3.up, Vector3.up);

            Instantiate(Brick[Random.Range(0, Brick.Length)], gameObject.transform.position, rotaion);
            onoff = false;
            Destroy(gameObject, 0.2f);
        }
    }
}
