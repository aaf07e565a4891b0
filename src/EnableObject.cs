/*
 * Makes objects appear at fixed times after the scene loads. Awake hides all six references, then
 * starts five independent coroutines. Each waits its own number of seconds before activating one
 * object, and two of them later deactivate theirs. Fueltrucks has no timer and is shown at once
 * only when the saved "fuel" preference equals 10.
 */
using System.Collections;
using UnityEngine;


public class EnableObject : MonoBehaviour
{

    public GameObject enablesomething;
    public GameObject enablesomething2;
    public GameObject enablesomething3;
    public GameObject enablesomething4;
    public GameObject enablesomething5;
    public GameObject Fueltrucks;

    int fuel;
    void Awake()
    {
        enablesomething.SetActive(false);
        Fueltrucks.SetActive(false);
        enablesomething2.SetActive(false);
        enablesomething3.SetActive(false);
        enablesomething4.SetActive(false);
        enablesomething5.SetActive(false);

        StartCoroutine(Timer());
        StartCoroutine(Timer2());
        StartCoroutine(Timer3());
        StartCoroutine(Timer4());
        StartCoroutine(Timer5());

        // GetInt returns 0 for a missing key, so by default the trucks stay hidden.
        fuel = PlayerPrefs.GetInt("fuel");
        if (fuel == 10)
        {
            Fueltrucks.SetActive(true);
        }
    }

    IEnumerator Timer()
    {
        yield return new WaitForSeconds(8);
        enablesomething.SetActive(true);
    }
    IEnumerator Timer2()
    {
        yield return new WaitForSeconds(260);
        enablesomething2.SetActive(true);
    }
    IEnumerator Timer3()
    {
        yield return new WaitForSeconds(38);
        enablesomething3.SetActive(true);
        // This object is active from 38 s to 213 s after Awake (38 + 175).
        yield return new WaitForSeconds(175);
        enablesomething3.SetActive(false);
    }
    IEnumerator Timer4()
    {
        yield return new WaitForSeconds(250);
        enablesomething4.SetActive(true);
        // This object is active from 250 s to 445 s after Awake (250 + 195).
        yield return new WaitForSeconds(195);
        enablesomething4.SetActive(false);
    }
    IEnumerator Timer5()
    {
        yield return new WaitForSeconds(360);
        enablesomething5.SetActive(true);
    }





}
