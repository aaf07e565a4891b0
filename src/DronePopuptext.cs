/*
 * Types short messages into this object's Text one character at a time, fading them in and then
 * out. Each public method picks a random line from its own array and starts Showtext only while
 * ShowText is true. Showtext clears that flag for the whole message, so a request that arrives
 * mid-message is dropped, not queued. Update counts TimeReset down and shows the idle text when it
 * runs out.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DronePopuptext : MonoBehaviour
{
    /// <summary>
    /// This gate is shared by every message method and is false while Showtext runs.
    /// </summary>
    private bool ShowText = true;
    /// <summary>
    /// Showtext sets this to 10 at the start of each message, and Update sets it to 5 after each
    /// timeout.
    /// </summary>
    private float TimeReset = 10.0f;

    void Update()
    {
        TimeReset -= Time.deltaTime;

        // Example: a 20-letter line takes 1 s to type, then waits 6 s. That is under the 10 s
        // reset, so the idle text does not cut into a message. After 10 idle seconds it is
        // rewritten every 5 s.
        if (TimeReset < 0.0f)
        {
            GetComponent<Text>().text = "UPDATING";
            ShowText = true;
            TimeReset = 5.0f;
        }
    }
    public void Tank()
    {
        if (ShowText == true)
        {
            string[] lines = new string[] {         
            "TANK TARGETED",
            "M2 TANK SCANNED",
            "TANK IN VIEW",
            "TANK IN TARGET AREA"
            };

            // With int arguments, Random.Range excludes the upper bound, so the index runs from 0
            // to Length-1.
            StartCoroutine(Showtext(lines[Random.Range(0, lines.Length)], 0f, 0.05f));

        }
    }
    public void SAMsitetext()
    {
        if (ShowText == true)
        {
            string[] lines = new string[] {         
           
            "WARNING TURRET DETECTED",
            "DESTROY TURRET!",
            "SAM / AA TARGET"
            };

            StartCoroutine(Showtext(lines[Random.Range(0, lines.Length)], 0f, 0.05f));

        }
    }
    public void Hitlistargetext()
    {
        if (ShowText == true)
        {
            string[] lines = new string[] {         
            "TOP PRIORITY TARGET IN AREA",
            "HIT-LIST TARGET IN AREA",
            "INTEL IS PICKING UP A MAIN TARGET"
            };

            StartCoroutine(Showtext(lines[Random.Range(0, lines.Length)], 0f, 0.05f));

        }
    }
    public void SOStext()
    {
        if (ShowText == true)
        {
            string[] lines = new string[] {         
            "DEPLOY MILITARY MEDICS, SOS SIGNAL DETECTED!"
            };

            StartCoroutine(Showtext(lines[Random.Range(0, lines.Length)], 0f, 0.05f));

        }
    }
    public void DropSiteText()
    {
        if (ShowText == true)
        {
            string[] lines = new string[] {         
            "DROP MARINES AT RED SMOKE TO COLLECT AMMO",
            "AMMO SITE IN VIEW"
            };

            StartCoroutine(Showtext(lines[Random.Range(0, lines.Length)], 0f, 0.05f));

        }
    }
    public void FuelTrucktext()
    {
        if (ShowText == true)
        {
            string[] lines = new string[] {         
            "DESTROY FUEL TRUCK WITH AA GUNS",
            "DESTROY FUEL TRUCK FOR MORE FUEL - USE AA GUNS"
            };

            StartCoroutine(Showtext(lines[Random.Range(0, lines.Length)], 0f, 0.05f));

        }

    }
    public void Insane2()
    {
        if (ShowText == true)
        {
            string[] lines = new string[] {         
            "GOD LIKE"
            };

            StartCoroutine(Showtext(lines[Random.Range(0, lines.Length)], 0f, 0.05f));

        }

    }
    public void Insane3()
    {
        if (ShowText == true)
        {
            string[] lines = new string[] {         
            "YOU IN THE WRONG CAREER"
            };

            StartCoroutine(Showtext(lines[Random.Range(0, lines.Length)], 0f, 0.05f));

        }

    }
    private IEnumerator Showtext(string message1, float delay, float letterPause)
    {
        ShowText = false;
        TimeReset = 10.0f;

        GetComponent<Text>().text = string.Empty;

        // Alpha is zeroed first so the fade-in always starts from invisible, even if the previous
        // fade-out had not finished.
        GetComponent<CanvasRenderer>().SetAlpha(0);
        GetComponent<Text>().CrossFadeAlpha(0.9f, 0.2f, false);

        // Each letter waits letterPause seconds, so at 0.05 a 20-letter line types in 1 second.
        foreach (char letter in message1.ToCharArray())
        {

            GetComponent<Text>().text += letter;
            yield return new WaitForSeconds(letterPause);
        }
        yield return new WaitForSeconds(delay);
        yield return new WaitForSeconds(4f);
        // The fade-out takes 1.6 s, and the following 2 s wait lets it finish before the gate
        // reopens.
        GetComponent<Text>().CrossFadeAlpha(0.0f, 1.6f, false);
        yield return new WaitForSeconds(2f);
        ShowText = true;
    }
}
