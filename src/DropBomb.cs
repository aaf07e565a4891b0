/*
 * Spawns dropped objects at this transform. ArmNuke or ArmBomb selects a weapon, then BombsAway
 * instantiates a random prefab from the armed array and decrements the matching static
 * Pointcontrol count. A nuke drop sets Reloadtimer to 12. While that timer is positive,
 * FixedUpdate keeps the nuke disarmed and shows RELOAD. The first nuke also switches cameras and
 * canvases one second later. SkyDivers and SkyDiversMedic spawn paratroopers, each from its own
 * count.
 */
using System.Collections;
using UnityEngine;

public class DropBomb : MonoBehaviour
{

    //___Nuke
    public Rigidbody[] Nuke;
    public Rigidbody[] Bomb;
    public GameObject NukeOn;
    public GameObject BombOn;
    public GameObject RELOAD;
    public GameObject Smileface;
    public Rigidbody[] SkyDiver;
    public Rigidbody[] SkyDiverMedic;
    /// <summary>
    /// Each arm method sets its own flag and clears the other.
    /// </summary>
    private bool NukeARMED;
    private bool BombARMED;
    private bool Reload1;
    /// <summary>
    /// Positive values mean a reload is pending. Starting at 5, each check disarms the nuke during
    /// the first 5 seconds.
    /// </summary>
    public float Reloadtimer = 5.0f;
    public float timerss= 1f;
    /// <summary>
    /// This stays true until the first nuke drop, so Drop runs at most once.
    /// </summary>
    private bool ShowNuke;

    //-----------------
    public GameObject Cam1;
    public GameObject Cam2;
    public GameObject Cam3;
    public GameObject CanvasBomber;
    public GameObject CanvasDrone;

    public int Crackerammo2;
    public int BearTrapammo2;
    public int Magammo2;
    public int SkyMedicAmmo;
    public int SkySpecialAmmo;

    void Start()
    {
        BombARMED = false;
        NukeARMED = false;
        ShowNuke = true;
        Smileface.SetActive(false);

    }

    void FixedUpdate()
    {

        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep.
        Reloadtimer -= Time.deltaTime;
        timerss -= Time.deltaTime;

        // timerss limits these checks to every 0.5 s, starting after the first second.
        if (timerss < 0.0f)
        {
            if (Reloadtimer < 0.0f)
            {
                   RELOAD.SetActive(false);
            }
            if (Reloadtimer > 0.0f)
            {
                // Disarming on every check undoes any ArmNuke call made during a reload within
                // half a second.
                NukeARMED = false;
                RELOAD.SetActive(true);
                NukeOn.SetActive(false);

            }
            timerss = 0.5f;

        }
    }

    public void ArmNuke()
    {
        NukeARMED = true;
        RELOAD.SetActive(false);
        Smileface.SetActive(true);

        BombARMED = false;
        NukeOn.SetActive(true);
        BombOn.SetActive(false);
    }
    public void ArmBomb()
    {
        BombARMED = true;
        Smileface.SetActive(true);


        NukeARMED = false;
        NukeOn.SetActive(false);
        BombOn.SetActive(true);
    }
    public void BombsAway()
    {
        if (NukeARMED == true && Pointcontrol.Crackerammo > 0)
        {
            Rigidbody nuke2 = Instantiate(Nuke[Random.Range(0, Nuke.Length)], gameObject.transform.position, gameObject.transform.rotation);
            // The parent's velocity is copied so the drop starts moving with the carrier instead
            // of falling from rest.
            nuke2.GetComponent<Rigidbody>().velocity = transform.GetComponentInParent<Rigidbody>().velocity;
            Pointcontrol.Crackerammo--;
            Reloadtimer = 12f;

            if (ShowNuke == true)
            {
                StartCoroutine(Drop());

                ShowNuke = false;
            }
        }

        // This is a separate if rather than an else. Because arming one weapon clears the other
        // flag, only one branch can fire per call.
        if (BombARMED == true && Pointcontrol.BearTrapammo>0)
        {
            Rigidbody bomb2 = Instantiate(Bomb[Random.Range(0, Bomb.Length)], gameObject.transform.position, gameObject.transform.rotation);
            bomb2.GetComponent<Rigidbody>().velocity = transform.GetComponentInParent<Rigidbody>().velocity;
            Pointcontrol.BearTrapammo--;

        }
    }
    public void SkyDivers()
    {
        if (Pointcontrol.Magammo > 0)
        {
            // Unlike bombs, paratroopers are spawned without the carrier's velocity.
            Rigidbody drop = Instantiate(SkyDiver[Random.Range(0, SkyDiver.Length)], gameObject.transform.position, gameObject.transform.rotation);
            Pointcontrol.Magammo--;
        }
    }
    public void SkyDiversMedic()
    {
        if (Pointcontrol.Magammo1 > 0)
        {
            Rigidbody drop = Instantiate(SkyDiverMedic[Random.Range(0, SkyDiverMedic.Length)], gameObject.transform.position, gameObject.transform.rotation);
            Pointcontrol.Magammo1--;
        }
    }

    public void BOMBloaded()
    {


    }
    IEnumerator Reload()
    {
        yield return new WaitForSeconds(5f);

    }
    IEnumerator Drop()
    {
        yield return new WaitForSeconds(1f);

        // After the delay, only Cam1 and CanvasDrone are left active.
        Cam1.SetActive(true);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        CanvasBomber.SetActive(false);
        CanvasDrone.SetActive(true);

    }

}
