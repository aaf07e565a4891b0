/*
 * Tracks a sugar cube through tags. Contact with a tagged bug retags both: the cube becomes taken
 * and the bug becomes a carrier. A coroutine then restores the cube's tag after a cooldown of 12 s
 * for ants, 18 s for worms or 4 s after an Antfeeler contact ends. Leaving the SafeArea trigger
 * spawns one warning effect per component lifetime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BugHasSugar : MonoBehaviour
{
    public GameObject[] Warning;
    float Avoid = 4.0f;
    bool Onoff = true;

    private void OnCollisionStay(Collision other)
    {
        // Only a cube still tagged SugarCube can be claimed. After it is retagged, further
        // OnCollisionStay calls do nothing until a Wait coroutine restores the tag.
        if (this.gameObject.tag == "SugarCube")
        {
            if (other.gameObject.tag == "AntMain")
            {
                other.gameObject.tag = "AntHassugar";
                this.gameObject.tag = "SugarCubetaken";
                StartCoroutine(Wait2());
            }
            // This bug gets the same carrier tag as an ant and the same 12-second cooldown.
            if (other.gameObject.tag == "FlyFLYwalk")
            {
                other.gameObject.tag = "AntHassugar";
                this.gameObject.tag = "SugarCubetaken";
                StartCoroutine(Wait2());
            }
            if (other.gameObject.tag == "Worm1")
            {
                other.gameObject.tag = "WormHasSugar";
                this.gameObject.tag = "SugarCubetaken";
                StartCoroutine(Wait3());
            }


        }


    }
    /// <summary>
    /// Starts the shortest cooldown, Avoid at 4 s. The tag is rewritten to SugarCube even if the
    /// cube already had it.
    /// </summary>
    private void OnCollisionExit(Collision other2)
    {
        if (other2.gameObject.tag == "Antfeeler")
        {
            StartCoroutine(Wait());    
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (Onoff == true && other.tag == "SafeArea")
        {
            Quaternion rotation = Quaternion.LookRotation(Vector3.back);
            Instantiate(Warning[Random.Range(0, Warning.Length)], this.gameObject.transform.position, rotation);
            Onoff = false;
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(Avoid);
        Debug.Log("WaitfornewAnt");
        this.gameObject.tag = "SugarCube";
        // Enabling the collider matters only if it was off; nothing in this class turns it off.
        // Several of these coroutines can run at once, and each resets the tag when its own wait
        // ends.
        this.gameObject.GetComponent<Collider>().enabled = true;
    }
    IEnumerator Wait2()
    {//Ant eat sugar and coolodwn
        yield return new WaitForSeconds(12);
        Debug.Log("WaitfornewAnt");
        this.gameObject.tag = "SugarCube";
        this.gameObject.GetComponent<Collider>().enabled = true;
    }
    IEnumerator Wait3()
    {//Worm eat sugar and cooldown
        yield return new WaitForSeconds(18);
        Debug.Log("WaitfornewAnt");
        this.gameObject.tag = "SugarCube";
        this.gameObject.GetComponent<Collider>().enabled = true;
    }
}
