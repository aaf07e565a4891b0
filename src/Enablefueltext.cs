/*
 * Runs a fixed end sequence. It shows the "DestroyFueltruck" text at Start and hides it after 8 s.
 * It shows "TrainingOver" 27 s later, then loads "Menue" after another 8 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Enablefueltext : MonoBehaviour
{

    public GameObject Fueltext;
    public GameObject TrainingOver;

    void Start()
    {

        // Find replaces any Inspector values and only matches active objects.
        Fueltext = GameObject.Find("DestroyFueltruck");
        TrainingOver = GameObject.Find("TrainingOver");
        Fueltext.GetComponent<Text>().enabled = true;
        Fueltext.GetComponent<Typeouttext>().enabled = true;
        StartCoroutine(Off());
    }
    IEnumerator Off()
    {
        yield return new WaitForSeconds(8f);
        Fueltext.GetComponent<Text>().enabled = false;
        yield return new WaitForSeconds(27f);
        TrainingOver.GetComponent<Text>().enabled = true;
        TrainingOver.GetComponent<Typeouttext>().enabled = true;
        yield return new WaitForSeconds(8f);
        Application.LoadLevel("Menue");
       


    }
}
