/*
 * Breaks an object apart once it has taken enough damage. Each collision with an AAplane-tagged
 * object costs one health. Dropping below zero health, or entering a Nukedamage or Window trigger,
 * destroys the object, adds score to Pointcontrol and spawns debris rigidbodies. All three paths
 * share oneclone, so only the first of them to happen spawns debris and scores.
 */
using UnityEngine;

public class DeleteObjectWhileMoving : MonoBehaviour
{

    public Rigidbody Srapnal;
    public Rigidbody Srapnal2;
    public Rigidbody HitBuilding;
    public Rigidbody Explode;
    public float SrapnalSpeed;
    public float humanSpeed;
    /// <summary>
    /// With the default of 10, the eleventh AAplane hit takes health to -1 and triggers
    /// destruction; reaching exactly zero does not.
    /// </summary>
    public float Planehealth = 10;
    public bool Fueltank;
    bool oneclone = true;

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "AAplane")
        {
            Planehealth--;
        }


        // This test runs on every collision, but health only changes on AAplane ones.
        if (Planehealth < 0)
        {
            if (oneclone)
            {
                oneclone = false;


                gameObject.GetComponent<Collider>().enabled = false;
                // Destroy takes effect at the end of the frame, so the transform is still usable
                // for the spawns below.
                Destroy(gameObject);
                Pointcontrol.pointCount++;
                Rigidbody projectile;
                Quaternion CubeRot;
                CubeRot = Quaternion.FromToRotation(Vector3.zero, Vector3.zero);
                projectile = Instantiate(Srapnal, transform.position, CubeRot);
                // Both shrapnel pieces fly at SrapnalSpeed and the explosion at humanSpeed, all
                // along this object's right axis in world space.
                projectile.velocity = transform.TransformDirection(Vector3.right * SrapnalSpeed);
                Rigidbody projectile2;
                Quaternion CubeRot2;
                CubeRot2 = Quaternion.FromToRotation(Vector3.zero, Vector3.zero);
                projectile2 = Instantiate(Srapnal2, transform.position, CubeRot2);
                projectile2.velocity = transform.TransformDirection(Vector3.right * SrapnalSpeed);
                Rigidbody projectile3;
                projectile3 = Instantiate(Explode, transform.position, transform.rotation);
                projectile3.velocity = transform.TransformDirection(Vector3.right * humanSpeed);
                Debug.Log("plane destroyed");
                if (Fueltank)
                {
                    // A fuel tank plane refills Heathbar fuel by 40, and only on this collision
                    // path.
                    Heathbar.curfuel += 40;
                }
            }
        }
    }

    void OnTriggerEnter(Collider other2)
    {
        if (other2.gameObject.tag == "Nukedamage" && oneclone)
        {
            oneclone = false;
            Destroy(gameObject);
            // A nuke kill is worth 3 points, against 1 for being shot down.
            Pointcontrol.pointCount += 3;
            Rigidbody projectile3;
            projectile3 = Instantiate(Srapnal, transform.position, transform.rotation);
            projectile3.velocity = transform.TransformDirection(Vector3.right * SrapnalSpeed);
            projectile3 = Instantiate(Explode, transform.position, transform.rotation);
            projectile3.velocity = transform.TransformDirection(Vector3.right * humanSpeed);
            Debug.Log("plane destroyed");
            Rigidbody projectile4;
            Quaternion CubeRot;
            CubeRot = Quaternion.FromToRotation(Vector3.zero, Vector3.zero);
            projectile4 = Instantiate(Srapnal2, transform.position, CubeRot);
            projectile4.velocity = transform.TransformDirection(Vector3.right * SrapnalSpeed);




        }

        if (other2.gameObject.tag == "Window" && oneclone)
        {
            oneclone = false;
            Destroy(gameObject);
            Pointcontrol.pointCount += 3;
            Rigidbody projectile;
            Quaternion CubeRot;
            CubeRot = Quaternion.FromToRotation(Vector3.zero, Vector3.zero);
            projectile = Instantiate(HitBuilding, transform.position, CubeRot);
            projectile.velocity = transform.TransformDirection(Vector3.right * SrapnalSpeed);




        }





    }











}
