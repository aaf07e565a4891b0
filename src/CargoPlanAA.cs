/*
 * Aims a turret at ground points the player holds the mouse over and fires random projectiles
 * along its facing. A cooldown timer and the ammo count read from PlayerPrefs limit the fire rate.
 * Aiming spans two physics steps: a ground hit sets myTarget and Targetobj, and the next
 * FixedUpdate turns the object to face that point. Flares fire in pairs on request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CargoPlanAA : MonoBehaviour
{
    public float turnspeed;
    public Vector3 myTarget;
    private Transform Targetss;
    bool Targetobj;



    public LayerMask Maskedlayers;
    Ray ray;
    RaycastHit hit;

    //Fire
    public Rigidbody[] projectile;
    public Rigidbody flarefire;
    public float projectileSpeed;
    public float flarespeed;
    public float coolDown;
    public float timer;
    public bool canFire;
    public GameObject particlePrefab;
    public int AAAammo;
    public int flareammo;
    public Transform mytargetscud;
    public float errorAmount;
    private float aimError;
    public bool Gun;
    public bool Flares;
    private void FixedUpdate()
    {

        // Set by a ground hit on the previous step and cleared after the turn, so each hit causes
        // one turn.
        if (Targetobj == true)
        {
            Targetss = transform;
            Targetss.rotation = Quaternion.Lerp(Targetss.rotation, Targetss.rotation, Time.deltaTime * turnspeed);
            transform.LookAt(myTarget);
            Targetobj = false;
        }
        // GetMouseButton is true on every step the button is held, so holding it fires as often as
        // coolDown allows.
        if (Input.GetMouseButton(0))
        {//discover the gameobject
            // Ammo is read from saved preferences each step; firing deducts from
            // Pointcontrol.AAAammo, which saves it back under the same key.
            AAAammo = PlayerPrefs.GetInt("AAAammo");
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, Maskedlayers))
            {
                if (hit.collider.tag == "Ground")
                {//Get target pos from direction
                    Vector3 Targetpoint = hit.point; myTarget = Targetpoint;
                    // Fire runs before the turn on the next step, so a shot leaves along the
                    // facing of the previous target. With coolDown at 0.5, shots come no more than
                    // once per 0.5 s.
                    if (timer > coolDown && Gun == true && hit.collider.tag != "LEFT" && AAAammo > 0)
                    {
                        Fire();
                        
                    }

                    if (myTarget == Targetpoint)
                    {
                        Targetobj = true;
                    }
                }
            }

        }
        // The timer keeps counting while the button is up, so the first shot after a pause can
        // fire at once.
        timer += Time.deltaTime;
    }
    void Fire()
    {
        Rigidbody instantiatedProjectile = Instantiate(
            projectile[Random.Range(0, projectile.Length)],
            transform.position,
            transform.rotation);

        instantiatedProjectile.velocity = transform.TransformDirection(Vector3.forward * projectileSpeed);
        timer = 0.0f;
        Pointcontrol.AAAammo -= 1;
    }
    /// <summary>
    /// Spawns two flares, one forward and one backward at the same speed, and spends one flareammo
    /// for the pair.
    /// </summary>
    public void Fire2()
    {
        Rigidbody instantiatedProjectile = Instantiate(
           flarefire,
            transform.position,
            transform.rotation);

        instantiatedProjectile.velocity = transform.TransformDirection(Vector3.forward * flarespeed);
        Rigidbody instantiatedProjectile2 = Instantiate(
           flarefire,
            transform.position,
            transform.rotation);
        instantiatedProjectile2.velocity = transform.TransformDirection(Vector3.back * flarespeed);
        Pointcontrol.flareammo -= 1;
    }
    public void FireFlare()
    {
        // The count is read fresh from saved preferences and checked here; Fire2 itself does not
        // check it.
        flareammo = PlayerPrefs.GetInt("flareammo");
        if (Flares == true && flareammo > 0)
        {
            Fire2();

        }
    }
   
    IEnumerator firetime()//This will not be used
    {
        yield return new WaitForSeconds(8);
        mytargetscud = null;
    }
}
