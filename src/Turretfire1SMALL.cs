/*
 * Fires a turret when the left mouse button is released over the collider named Targetarea,
 * spawning a muzzle particle, an ejected shell, a shock body and a projectile. The ammo count
 * lives in PlayerPrefs under AmmoSmall. Start seeds it from the inspector value, Update reloads it
 * every frame before checking, and the count is written back after Fire has decremented it.
 */
using UnityEngine;

public class Turretfire1SMALL : MonoBehaviour {

    public float emptyshellspeed;
    public float GunsShockspeed;
	public Rigidbody emptyshell;
    public Rigidbody GunsShock;
    public Transform shellcasepos;
    public Transform GunsShockpos;
    public Rigidbody projectile;
    public float projectileSpeed;
    public float coolDown;
    public float timer;
    public bool canFire;
    public int AmmoSmall;
    public GameObject particlePrefab;


void Start () {
        PlayerPrefs.SetInt("AmmoSmall", AmmoSmall);
    }
	
	// Update is called once per frame
	void Update () {
        AmmoSmall = PlayerPrefs.GetInt("AmmoSmall");
        timer += Time.deltaTime;
        // Firing needs both the cooldown passed and ammo left; with coolDown 0.5 the first release
        // is accepted only after half a second.
        if (timer> coolDown && AmmoSmall > 0)
        {
            if (Input.GetMouseButtonUp(0))
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                // Cast the ray.
                if (Physics.Raycast(ray, out hit) && hit.collider.name == "Targetarea")
                {
                    Fire();
                }
                // The timer resets on any accepted release, even one that misses Targetarea, so a
                // miss also costs a cooldown without using ammo.
                timer = 0;
                PlayerPrefs.SetInt("AmmoSmall", AmmoSmall);
            }
        }
    }

    void Fire()
    {
        GameObject particle = Instantiate(particlePrefab, transform.position, transform.rotation);
        Destroy(particle, 5);
        
        Rigidbody shellInstance;
        shellInstance = Instantiate(emptyshell, shellcasepos.position, shellcasepos.rotation);
        // Shells fly out along the turret's local right, while the shock body and projectile go
        // along its local forward.
        shellInstance.velocity = transform.TransformDirection(Vector3.right * emptyshellspeed);

        Rigidbody GunsShockInstance;
        GunsShockInstance = Instantiate(GunsShock, GunsShockpos.position, GunsShockpos.rotation);
        GunsShockInstance.velocity = transform.TransformDirection(Vector3.forward * GunsShockspeed);

        Rigidbody instance;
       
        instance = Instantiate(projectile, transform.position, transform.rotation);
        instance.velocity = transform.TransformDirection(Vector3.forward * projectileSpeed);
        // This decrement only reaches PlayerPrefs through the SetInt in Update; otherwise the next
        // frame's GetInt would restore the old count.
        AmmoSmall = AmmoSmall - 1;

    }
}
