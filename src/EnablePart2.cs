/*
 * Hides this object's BoxCollider and UI Image at Start, then enables both 2.5 seconds later.
 * Until then it can be neither seen nor hit.
 */
using System.Collections;
using UnityEngine;


public class EnablePart2 : MonoBehaviour
{

    GameObject enablesomething;

    void Start()
    {
        enablesomething = this.gameObject;
        enablesomething.GetComponent<BoxCollider>().enabled = false;
        enablesomething.GetComponent<UnityEngine.UI.Image>().enabled = false;

        StartCoroutine(Timer());
    }

    IEnumerator Timer()
    {
        yield return new WaitForSeconds(2.5f);
        enablesomething.GetComponent<BoxCollider>().enabled = true;
        enablesomething.GetComponent<UnityEngine.UI.Image>().enabled = true;

    }
}
