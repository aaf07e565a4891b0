/*
 * Shows short typed messages on this object's Text component. Each public popup picks a random
 * line from its own list and starts Showtext. Showtext plays an entry animation, types the line
 * one letter at a time, holds it, fades it out and then reopens the ShowText gate. While the gate
 * is shut, popup calls do nothing, so one message runs at a time. The animator it drives belongs
 * to the scene object named "DisplayText".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class TextPopUp : MonoBehaviour
{
    Animator anim;
    /// <summary>
    /// Cleared at the start of Showtext and set again when the full cycle ends or the object is
    /// deactivated.
    /// </summary>
    bool ShowText = true;

    GameObject Distext;
    // Use this for initialization
    void Start()
    {

        // Start must run before any popup, because Showtext plays states on this animator. Find
        // returns null when no object has this name, and the next line then throws.
        GameObject Distext = GameObject.Find("DisplayText");
        anim = Distext.GetComponent<Animator>();



    }

    // Deactivating this object stops a running Showtext, so the gate reopens here.
    void OnDisable()
    {
        ShowText = true;
    }

    public void Popup()
    {
        // The clear is behind the gate, so a call made while a message is running leaves it whole.
        if (ShowText)
        {
            GetComponent<Text>().text = string.Empty;
            string[] message;
            message = new string[]
            {
        "Turret Destroyed", "Good shot", "Target destroyed", "Direct hit",
                    "Target no more", "Good hit General", "Target Eliminated", "Target Terminated", "Thats the end of that target", "Taret Obliterated", "kill Shot confirmed", "Good news Target Destroyed", "Total Destruction",
            };
            // Random.Range with int arguments excludes the maximum, so with these 13 lines the
            // index runs from 0 to 12 and every line can be picked.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 1f, 0.05f));
        }


    }

    public void Popupcratethurmite()
    {
        if (ShowText)
        {
            // Showtext clears the text again itself, so the popups that skip this step end up
            // showing the same thing.
            GetComponent<Text>().text = string.Empty;
            string[] message;
            message = new string[]
            {
        "Thermite shells collected", "8 Thermite shells added", "Ammo crate contained 8 Thermite shells", "Thurmite shells brought onboard General", "Shells found check ammo stocks", "Good hit on the ammo crate", "Thermite ammo crate hit", "looks like more Thermite Shells", "Good news, more Thermite shells found",
            };
            // Nine lines, so the index runs from 0 to 8. Every popup in this class passes a
            // 1-second hold and a 0.05-second letter pause.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 1f, 0.05f));
        }


    }

    /// <summary>
    /// Like those above, the popups below leave the current text alone when the gate is closed.
    /// </summary>
    public void PopupcrateNuke()
    {

        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "8 Nuke shells recovered", "We got some NUKES", "Nukes collected handle with care", "Extra Nukes now in our inventory", "8 Nuke shells recovered General ", "Looks like we got some Nuke shells", "Awesome some more Nukes","FANTASTIC more NUKES","Godda love Nukes","Can't say No to more nukes", "I'll take nukes any day of the week",
            };
            // Eleven lines, so the index runs from 0 to 10.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 1f, 0.05f));
        }


    }

    public void PopupcrateUranium()
    {

        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "Awesome, Uranium Shells taken onboard", "Uranium shells", "Uranium shells collected General", "Nice work more Uranium Shells found", "Be carefull with those Uranium shells", "This Island nation will pay with these Uranium shells", "Uranium to use as necessary ",
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 1f, 0.05f));
        }


    }

    public void PopupcrateAmmosmall()
    {

        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "Ammo collected", "Ammo added to our stock pile", "Nice more ammo", "Ammo crate containing shells collected", "Crate hit with Ammo", "AMMO++", "Brining ammo on board", "Standard Shells found", "Ammo replenished",
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 1f, 0.05f));
        }


    }

    public void Popupcratesrp()
    {

        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "Shrapnal shells found", "Create Collected", "Create hit", "Collected", "Collection of shells confirmed", "Ammo stored onboard", "More ammo loaded",
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 1f, 0.05f));
        }


    }

    public void Popupcratemainshell()
    {

        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "Ammo collected", "Ammo added to our stock pile", "Nice more ammo", "Ammo crate containing shells collected", "Crate hit with Ammo", "AMMO+", "Brining ammo on board",
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 1f, 0.05f));
        }


    }

    public void PopupcrateHealth()
    {

        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "Repair work being done", "Repair work underway", "Looks like some tools for repair work", "Ship engins fixed general", "Water leaks sealed ", "Food for crew found", "Steel plates fitted", "Upgrades done", "Construction work has been done","Maintenance completed", "Ship Overview Complete -- all looks good!"
            };
            // The last line has 41 characters and takes 2.05 seconds to type, so the gate stays
            // shut for 2.05 + 1 + 3 = 6.05 seconds.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 1f, 0.05f));
        }


    }

    public void PopupcrateAAA()
    {

        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "AAA ammo", "AAA guns stocked with new ammo", "Nice - more AAA ammo", "That was more AAA ammo General", "Triple A ammo loaded and ready General", "Extra AAA onboard","Loaded AAA ammo", "Guns stocked with more AAA ammo"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 1f, 0.05f));
        }


    }

    public void PopupGoodhit()
    {

        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "Good hit", "Thats a hit", "Good shot", "Direct hit", "Target hit", "Spot on", "Good impact", "Contact","Well placed shot"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 1f, 0.05f));
        }


    }

    public void PopupBullseye()
    {

        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "Bullseye", "Perfect shot", "AWESOME hit", "Pin Point accuracy", "Precision hit", "Olimpic winning shot General", "Dam General good shot", "Perfection!", "Promotion coming soon", "Crew is Impressed"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 1f, 0.05f));
        }


    }


    /// <summary>
    /// Runs as a coroutine, and each yield hands control back to Unity until its wait ends. The
    /// time from start to reopening the gate is letters × letterPause + delay + 3 seconds. "Good
    /// shot" has 9 characters, which gives 0.45 + 1 + 3 = 4.45 seconds. WaitForSeconds uses scaled
    /// time, so a time scale of zero holds a message in place.
    /// </summary>
    IEnumerator Showtext(string message1, float delay, float letterPause)
    {

        // Shut before the first yield, so a popup called later in the same frame already finds the
        // gate closed.
        ShowText = false;

        GetComponent<Text>().text = string.Empty;
        // Alpha starts at zero, so the crossfade below rises from invisible to 0.8 over a tenth of
        // a second, following the game's time scale.
        GetComponent<CanvasRenderer>().SetAlpha(0f);

        anim.Play("DisplayTextin");
        GetComponent<Text>().CrossFadeAlpha(0.8f, 0.1f, false);

        // Appends one character per step, so the text grows from empty to the full line.
        foreach (char letter in message1.ToCharArray())
        {
            GetComponent<Text>().text += letter;
            yield return new WaitForSeconds(letterPause);
        }

        yield return new WaitForSeconds(delay);
        // Switches the animator to its "DisplayText" state while the text fades to zero over one
        // second.
        anim.Play("DisplayText");
        GetComponent<Text>().CrossFadeAlpha(0f, 1f, false);
        // Three seconds outlasts the one-second fade, so the gate reopens only after the text is
        // gone.
        yield return new WaitForSeconds(3f);
        ShowText = true;

    }

}
