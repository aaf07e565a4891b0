/*
 * Hides the referenced object in Awake and activates it timerEN seconds later. timerEN is an int,
 * so only whole seconds are possible.
 */
using System.Collections;
using UnityEngine;


public class EnableTimer : MonoBehaviour
{

    public GameObject enablesomething5;
    public int timerEN;
    void Awake()
    {
        enablesomething5.SetActive(false);
        StartCoroutine(Timer());
    }

    IEnumerator Timer()
    {
        yield return new WaitForSeconds(timerEN);
        enablesomething5.SetActive(true);
    }

}
