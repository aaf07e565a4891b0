/*
 * Shows information panels in response to mouse clicks on tagged objects. Start hides all 22
 * panels; each left click casts a ray from the main camera through the cursor, and the tag of the
 * nearest collider on Maskedlayers chooses one panel to show. Shown panels stay visible, and
 * several can be open at once, until an object tagged Wantedclose is clicked, which hides all of
 * them.
 */
using UnityEngine;

public class OpenInfo : MonoBehaviour {

    /// <summary>
    /// Only colliders on these layers can be hit, so an object on another layer in front neither
    /// opens a panel nor blocks the ray.
    /// </summary>
    public LayerMask Maskedlayers;

    /// <summary>
    /// Each panel field pairs with exactly one tag below: Wantedinfo with Wanted, Wantedinfo1 with
    /// Wanted1, and so on up to Wantedinfo7.
    /// </summary>
    public GameObject Wantedinfo;
    public GameObject Wantedinfo1;
    public GameObject Wantedinfo2;
    public GameObject Wantedinfo3;
    public GameObject Wantedinfo4;
    public GameObject Wantedinfo5;
    public GameObject Wantedinfo6;
    public GameObject Wantedinfo7;

    public GameObject Rescueinfo;
    public GameObject Rescueinfo1;
    public GameObject Rescueinfo2;
    public GameObject Rescueinfo3;

    /// <summary>
    /// These pair with tags Gen1 to Gen4, which differ in case from the field names; the tag
    /// comparison is case-sensitive.
    /// </summary>
    public GameObject GEN1info;
    public GameObject GEN2info;
    public GameObject GEN3info;
    public GameObject GEN4info;


    /// <summary>
    /// LEVEL1info to LEVEL6info pair with tags LEVEL1 to LEVEL6.
    /// </summary>
    public GameObject LEVEL1info;
    public GameObject LEVEL2info;
    public GameObject LEVEL3info;
    public GameObject LEVEL4info;
    public GameObject LEVEL5info;
    public GameObject LEVEL6info;

    /// <summary>
    /// Reused on every click; hit holds the result of the latest raycast only.
    /// </summary>
    Ray ray;
    RaycastHit hit;



    // Use this for initialization
    void Start ()
    {
        // Every panel must be assigned in the Inspector; an unassigned one makes Start throw at
        // that call, leaving the remaining panels as they were authored.
        Wantedinfo.SetActive(false);
        Wantedinfo1.SetActive(false);
        Wantedinfo2.SetActive(false);
        Wantedinfo3.SetActive(false);
        Wantedinfo4.SetActive(false);
        Wantedinfo5.SetActive(false);
        Wantedinfo6.SetActive(false);
        Wantedinfo7.SetActive(false);
        Rescueinfo.SetActive(false);
        Rescueinfo1.SetActive(false);
        Rescueinfo2.SetActive(false);
        Rescueinfo3.SetActive(false);
        GEN1info.SetActive(false);
        GEN2info.SetActive(false);
        GEN3info.SetActive(false);
        GEN4info.SetActive(false);
        LEVEL1info.SetActive(false);
        LEVEL2info.SetActive(false);
        LEVEL3info.SetActive(false);
        LEVEL4info.SetActive(false);
        LEVEL5info.SetActive(false);
        LEVEL6info.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Acts only on the frame the left button goes down, so holding it does not reopen panels.
        if (Input.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
          
            // An infinite distance lets any object under the cursor respond however far away; a
            // click that hits nothing on the mask does nothing, including not closing panels.
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, Maskedlayers))
            {
                // The checks are independent ifs, but a collider has a single tag, so at most one
                // branch runs per click; clicking an already open panel's object just sets it
                // active again.
                if (hit.collider.tag == "Wanted")
                {
                    Wantedinfo.SetActive(true);
                }
                if (hit.collider.tag == "Wanted1")
                {
                    Wantedinfo1.SetActive(true);
                }
                if (hit.collider.tag == "Wanted2")
                {
                    Wantedinfo2.SetActive(true);
                }
                if (hit.collider.tag == "Wanted3")
                {
                    Wantedinfo3.SetActive(true);
                }
                if (hit.collider.tag == "Wanted4")
                {
                    Wantedinfo4.SetActive(true);
                }
                if (hit.collider.tag == "Wanted5")
                {
                    Wantedinfo5.SetActive(true);
                }
                if (hit.collider.tag == "Wanted6")
                {
                    Wantedinfo6.SetActive(true);
                }
                if (hit.collider.tag == "Wanted7")
                {
                    Wantedinfo7.SetActive(true);
                }
                if (hit.collider.tag == "Rescue")
                {
                    Rescueinfo.SetActive(true);
                }
                if (hit.collider.tag == "Rescue1")
                {
                    Rescueinfo1.SetActive(true);
                }
                if (hit.collider.tag == "Rescue2")
                {
                    Rescueinfo2.SetActive(true);
                }
                if (hit.collider.tag == "Rescue3")
                {
                    Rescueinfo3.SetActive(true);
                }
                if (hit.collider.tag == "Gen1")
                {
                    GEN1info.SetActive(true);
                }
                if (hit.collider.tag == "Gen2")
                {
                    GEN2info.SetActive(true);
                }
                if (hit.collider.tag == "Gen3")
                {
                    GEN3info.SetActive(true);
                }
                if (hit.collider.tag == "Gen4")
                {
                    GEN4info.SetActive(true);
                }
                if (hit.collider.tag == "LEVEL1")
                {
                    LEVEL1info.SetActive(true);
                }
                if (hit.collider.tag == "LEVEL2")
                {
                    LEVEL2info.SetActive(true);
                }
                if (hit.collider.tag == "LEVEL3")
                {
                    LEVEL3info.SetActive(true);
                }
                if (hit.collider.tag == "LEVEL4")
                {
                    LEVEL4info.SetActive(true);
                }
                if (hit.collider.tag == "LEVEL5")
                {
                    LEVEL5info.SetActive(true);
                }
                if (hit.collider.tag == "LEVEL6")
                {
                    LEVEL6info.SetActive(true);
                }
                // The close tag hides the same 22 panels as Start, so adding a panel means adding
                // it to both lists as well as adding a tag check.
                if (hit.collider.tag == "Wantedclose")
                {
                    Wantedinfo.SetActive(false);
                    Wantedinfo1.SetActive(false);
                    Wantedinfo2.SetActive(false);
                    Wantedinfo3.SetActive(false);
                    Wantedinfo4.SetActive(false);
                    Wantedinfo5.SetActive(false);
                    Wantedinfo6.SetActive(false);
                    Wantedinfo7.SetActive(false);
                    Rescueinfo.SetActive(false);
                    Rescueinfo1.SetActive(false);
                    Rescueinfo2.SetActive(false);
                    Rescueinfo3.SetActive(false);
                    GEN1info.SetActive(false);
                    GEN2info.SetActive(false);
                    GEN3info.SetActive(false);
                    GEN4info.SetActive(false);
                    LEVEL1info.SetActive(false);
                    LEVEL2info.SetActive(false);
                    LEVEL3info.SetActive(false);
                    LEVEL4info.SetActive(false);
                    LEVEL5info.SetActive(false);
                    LEVEL6info.SetActive(false);
                }


            }
        }
    }
}
