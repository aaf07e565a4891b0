/*
 * Turns off this object's collider while a "SugarCube"-tagged collider stays inside it, and turns
 * it back on Avoid seconds later.
 */
using System.Collections;
using UnityEngine;

public class DisableInMySpace : MonoBehaviour
{
    private float Avoid = 4;
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "SugarCube")
        {
            gameObject.GetComponent<Collider>().enabled = false;
            StartCoroutine(Wait());
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(Avoid);
        Debug.Log("EnableMyspace");
        gameObject.GetComponent<Collider>().enabled = true;
    }
}
