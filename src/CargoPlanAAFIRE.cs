/*
 * Fires one projectile forward and ejects a shell casing sideways on each left-button press, no
 * more than once per coolDown seconds. The timer counts up every frame and resets on each shot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CargoPlanAAFIRE : MonoBehaviour
{
    //Fire
    public Rigidbody projectile;
    public float projectileSpeed;
    public float emptyshellspeed;
    public float coolDown;
    public float timer;
    public bool canFire;
    public GameObject particlePrefab;
    public Rigidbody emptyshell;
    public Transform shellcasepos;
    public int AmmoAAbullet;
    public Transform mytargetscud;
    public float errorAmount;
    private float aimError;

    // Update is called once per frame
    private void Update()
    {//Get the ammo from the gun
        // Read every frame and written back unchanged after a shot, so firing here neither
        // requires nor spends this count.
        AmmoAAbullet = PlayerPrefs.GetInt("AmmoAAA");
        timer += Time.deltaTime;
        
        if (Input.GetMouseButtonDown(0))
        {
            // GetMouseButtonDown is true only on the frame of the press, so each shot needs a new
            // click.
            if (timer > coolDown)
            {//Fire the gun
                Fire();
                PlayerPrefs.SetInt("AmmoAAA", AmmoAAbullet);
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            Debug.Log("Fire");
        }
        
    }
    void Fire()
    {//This is for effect to show that a bullet has fired
        Rigidbody emptyshells = Instantiate(
            emptyshell,
            shellcasepos.position,
            shellcasepos.rotation);
        // The casing leaves from shellcasepos along this object's local right axis, converted to
        // world space.
        emptyshells.velocity = transform.TransformDirection(Vector3.right * emptyshellspeed);
        Rigidbody instantiatedProjectile = Instantiate(
        projectile,
        transform.position,
         transform.rotation);
        
        instantiatedProjectile.velocity = transform.TransformDirection(Vector3.forward * projectileSpeed);
        timer = 0.0f;
    }
    IEnumerator firetime()//This wil not be used
    {
        yield return new WaitForSeconds(8);
        mytargetscud = null;
    }
    IEnumerator NoTarget()
    {
        yield return new WaitForSeconds(1);
        mytargetscud = null;
    }
    void AimError()
    {
        aimError = Random.Range(-errorAmount, errorAmount);
    }
}
