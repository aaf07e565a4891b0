/*
 * Switches among three cameras and the bomber, drone and SPACE views, and drops bombs from
 * Droppoint while spending ammo counts kept in static fields of Pointcontrol. Each weapon has a
 * ready flag that is cleared on a drop and set again by a coroutine after a fixed wait, so presses
 * during that wait spawn nothing. Timed coroutines bring the view back to Cam1 and the drone
 * canvas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraControl : MonoBehaviour
{
    public GameObject Cam1;
    public GameObject Cam2;
    public GameObject Cam3;
    public GameObject SPACE;
    public GameObject CanvasBomber;
    public GameObject CanvasDrone;
    public GameObject Bomber;
    public GameObject Barrelbombreload;
    public GameObject MOABbombreload;
    public Rigidbody[] SpaceWeapon1;
    public Rigidbody[] Barrelbomb;
    public Rigidbody[] MOABombs;
    /// <summary>
    /// Ready flags, one per weapon; Start sets all three to true.
    /// </summary>
    bool Iron;
    bool BarBomb;
    bool MOALLBomb;
    public GameObject Droppoint;
    public float dropspeed;
    // Start is called before the first frame update
    void Start()
    {
        Iron = true;
        BarBomb = true;
        MOALLBomb = true;
        Cam2.SetActive(true);
        CanvasBomber.SetActive(true);
        CanvasDrone.SetActive(false);
        SPACE.SetActive(false);
        Barrelbombreload.SetActive(true);
    }
    public void SendBomber()
    {

        Cam1.SetActive(false);
        Cam2.SetActive(true);
        Cam3.SetActive(false);
        CanvasBomber.SetActive(true);
        CanvasDrone.SetActive(false);
    }
    public void Reset()
    {
        Cam1.SetActive(true);
        Cam2.SetActive(false);
        CanvasBomber.SetActive(false);
        CanvasDrone.SetActive(true);
        Cam3.SetActive(false);
    }
    public void ViewBomber()
    {
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(true);
        CanvasBomber.SetActive(false);
        CanvasDrone.SetActive(false);
        // After 8 seconds, Drop switches back to the drone view. Each call starts another
        // coroutine, and each one switches the view when its wait ends.
        StartCoroutine(Drop());
    }
    public void changeview()
    {
        Cam1.SetActive(true);
        Cam2.SetActive(false);
        CanvasBomber.SetActive(false);
        CanvasDrone.SetActive(true);
        Cam3.SetActive(false);
    }
    public void Space()
    {
        // Only the projectile spawn checks Iron. The view switch below runs whenever ammo remains,
        // including during the 7-second BlastView wait.
        if(Pointcontrol.IronCannon > 0)
        {
            if (Iron == true)
            {
                Iron = false;
                Quaternion rotation = Quaternion.FromToRotation(Vector3.up, Vector3.up);

                Rigidbody instantiatedProjectile = Instantiate(
                    SpaceWeapon1[Random.Range(0, SpaceWeapon1.Length)],
                    Droppoint.gameObject.transform.position,
                    rotation);
                // The projectile starts with the velocity of the first Rigidbody that
                // GetComponentInParent finds on this object or its parents, so it carries the
                // carrier's motion.
                instantiatedProjectile.gameObject.GetComponent<Rigidbody>().velocity = GetComponentInParent<Rigidbody>().velocity;
                Pointcontrol.IronCannon -= 1;
            }
            Cam1.SetActive(false);
            Cam2.SetActive(false);
            Cam3.SetActive(false);
            CanvasBomber.SetActive(false);
            SPACE.SetActive(true);
            StartCoroutine(BlastView());
        }
        

    }
    public void Barrelbombdrop()
    {
        {
            if (Pointcontrol.Barrelbombammo > 0 && BarBomb == true)
            {
                BarBomb = false;
                Rigidbody instantiatedProjectile = Instantiate(
                    Barrelbomb[Random.Range(0, Barrelbomb.Length)],
                    Droppoint.gameObject.transform.position,
                    Droppoint.gameObject.transform.rotation);
                // Converts this object's local right axis into world space. For example, dropspeed
                // 10 gives 10 units per second in whichever direction right currently points.
                instantiatedProjectile.velocity = transform.TransformDirection(Vector3.right * dropspeed);
                Pointcontrol.Barrelbombammo--;
                StartCoroutine(BBreload());
                    
            }
        }
    }
    public void MOABdrop()
    {
        if (Pointcontrol.MOAB > 0 && MOALLBomb==true)
        {
            MOALLBomb = false;
            // Unlike the other drops, no velocity is set on the MOAB here.
            Rigidbody instantiatedProjectile = Instantiate(
            MOABombs[Random.Range(0, MOABombs.Length)],
            Droppoint.transform.position,
            Droppoint.transform.rotation);
            Pointcontrol.MOAB--;
            StartCoroutine(MOABreset());
        }
    }

    IEnumerator Drop()
    {
        yield return new WaitForSeconds(8);
        Cam3.SetActive(false);
        Cam2.SetActive(false);
        Cam1.SetActive(true);
        CanvasBomber.SetActive(false);
        CanvasDrone.SetActive(true);
    }
    /// <summary>
    /// Hides the reload indicator during the 5-second wait and shows it again when BarBomb is
    /// re-armed, so the indicator tracks readiness.
    /// </summary>
    IEnumerator BBreload()
    {
        Barrelbombreload.SetActive(false);
        yield return new WaitForSeconds(5);
        BarBomb = true;
        Barrelbombreload.SetActive(true);
    }
    IEnumerator MOABreset()
    {
        MOABbombreload.SetActive(false);
        yield return new WaitForSeconds(4);
        MOALLBomb = true;
        MOABbombreload.SetActive(true);
    }
    IEnumerator CanvasOn()
    {
        yield return new WaitForSeconds(8);
        CanvasBomber.SetActive(true);
       
    }
    IEnumerator BlastView()
    {
        yield return new WaitForSeconds(7);
        Cam1.SetActive(true);
        Cam2.SetActive(false);
        CanvasBomber.SetActive(false);
        SPACE.SetActive(false);
        Cam3.SetActive(false);
        // Iron is re-armed only here, so the next iron cannon shot waits out the full 7-second
        // blast view.
        Iron = true;

    }
    public void GameOver()
    {
        Cam1.SetActive(true);
        Cam2.SetActive(false);
        CanvasBomber.SetActive(false);
        CanvasDrone.SetActive(false);
        Cam3.SetActive(false);
    }
    
}
