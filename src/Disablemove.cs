/*
 * Disables this object's Antmove component once Delaytime seconds have passed after Start.
 */
using System.Collections;
using UnityEngine;

public class Disablemove : MonoBehaviour
{
    public float Delaytime;
    void Start()
    {
        StartCoroutine(Delay());
    }

    void Update()
    {
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(Delaytime);
        gameObject.GetComponent<Antmove>().enabled = false;
    }
}
