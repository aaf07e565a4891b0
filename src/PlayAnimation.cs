/*
 * Drives menu animations from clicks. Each left click arms the static PlayAward and raycasts
 * against Maskedlayers: File1 and File2 open file animations, and Upgrades alternates two
 * Upgrade11 animations, showing GunMenu and EnterName two seconds after opening and hiding them on
 * closing. OpenWeapons and OpenWeapons2 toggle the two weapon panels in and out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayAnimation : MonoBehaviour {

    private Animator anim;
    public Animator anim2;
    public Animator Upgrade11;
    public GameObject GunMenu;
    public GameObject EnterName;
    public GameObject Awarddropdown2;
    public Animator anim3;
    public Animator anim4;
    public Animator anim7;

    /// <summary>
    /// Static, so every instance shares it and the last Start to run sets it; PlayAward depends on
    /// Start having run at least once.
    /// </summary>
    public static Animator Awarddropdown22;


    private bool onoff1;
    private bool onoff11;
    private bool onoff2;
    private bool onoff33;
    /// <summary>
    /// Set by any left click, hit or not, and cleared by PlayAward, so the award animation plays at
    /// most once per click.
    /// </summary>
    private static bool onoff66;
    private bool open;

    public LayerMask Maskedlayers;
    Ray ray;
    RaycastHit hit;

    // Use this for initialization
    void Start ()
    {
        Awarddropdown22 = Awarddropdown2.GetComponent<Animator>();

        // Finding by name overrides any Inspector value for anim2 and anim7; a missing object
        // makes Start throw here.
        var weaponMove = GameObject.Find("WeaponMove");
        anim2 = weaponMove.GetComponent<Animator>();

        var weaponMove2 = GameObject.Find("WeaponMove2");
        anim7 = weaponMove2.GetComponent<Animator>();

        GunMenu.SetActive (false);
        EnterName.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {

        if (Input.GetMouseButtonDown(0))
        {
            onoff66 = true;



            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit, Mathf.Infinity, Maskedlayers))
            {



                
                if (hit.collider.tag == "File1")
                {
                    anim3.Play("FILEopen");
                }
                if (hit.collider.tag == "File2")
                {
                    anim4.Play("FILEopen");
                }


                if (hit.collider.tag == "Upgrades")
                {
                    onoff2 = !onoff2;
                 
                    if (onoff2)
                    {
                        Upgrade11.Play("MenuCamAni2");

                        StartCoroutine(enabled1());

                    }
                    if(!onoff2)
                    {
                        Upgrade11.Play("MenuCamAni3");

                        GunMenu.SetActive(false);
                        onoff33 = !onoff33;
                        EnterName.SetActive(false);
                    }

                }

            }
        }
    }

    void OpenWeapons()
    {
        // Odd calls play WeaponsIn and even calls play WeaponsOut, starting with WeaponsIn on the
        // first call.
        onoff1 = !onoff1;

        if (onoff1)
        {
            anim2.Play("WeaponsIn");
        }

        if (!onoff1)
        {
            anim2.Play("WeaponsOut");
        }
    }

    

    public static void PlayAward()
    {
        if (onoff66)
        {
            Awarddropdown22.Play("MDD1");
            onoff66 = false;
        }
     
    }

   

    public void OpenWeapons2()
    {
        onoff11 = !onoff11;

        if (onoff11)
        {
            anim7.Play("WeaponsIn");
        }

        if (!onoff11)
        {
            anim7.Play("WeaponsOut");
        }
    }

    /// <summary>
    /// Plays FILEclose on both file animators even if neither file was opened.
    /// </summary>
    IEnumerator enabled1()
    {
        yield return new WaitForSeconds(2);
        GunMenu.SetActive(true);
        EnterName.SetActive(true);

        anim4.Play("FILEclose");
        anim3.Play("FILEclose");
    }
}
