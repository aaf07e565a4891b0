/*
 * Shows large award and pickup banners on two Text objects set in the inspector, and both get the
 * same letters at the same moment. Each public method holds its own list of one to four lines,
 * picks one at random and starts Showtext. Showtext fades both texts in, types the line, fades
 * them out, clears them and plays a closing animation, and only then reopens the ShowText gate.
 * Calls made while the gate is shut are dropped rather than queued. The animator comes from
 * Distext1 alone.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class TextPopUpBig : MonoBehaviour
{
    /// <summary>
    /// Taken from Distext1 in Start, so a popup called before Start has run reaches Showtext with
    /// this still unset.
    /// </summary>
    Animator anim;
    bool ShowText = true;

    /// <summary>
    /// Both need a Text and a CanvasRenderer, and Distext1 also needs the Animator read in Start.
    /// </summary>
    public GameObject Distext1;
    public GameObject Distext2;
    // Use this for initialization
    void Start()
    {
        ShowText = true;
        anim = Distext1.GetComponent<Animator>();



    }

    // Deactivating the banner stops a running Showtext, so the gate reopens here.
    void OnDisable()
    {
        ShowText = true;
    }

    /// <summary>
    /// Every banner method here passes a zero hold, so the fade begins as soon as the last letter
    /// is typed.
    /// </summary>
    public void Ant10()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "10 ANTS AWARD"
            };
            // A one-entry list makes Random.Range(0, 1) return 0 every time, so this call always
            // passes the same line.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void AAAammocollected()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "Ammo collected", "Your troops found ammo", "Ammo Collected General"
            };
            // Three lines, so Random.Range(0, 3) gives 0, 1 or 2; the upper bound is never
            // returned.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Medicalcollected()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "Extra Medics", "Medical equipment found"
            };
            // "Medical equipment found" has 23 characters, so typing it alone takes 1.15 seconds.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void ADAMMO()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "AMMO COLLECTED"
            };
            // At 14 characters, the gate stays shut for 0.7 + 2 + 4 = 6.7 seconds from this call.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void MOABtext()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "Mother of all bombs found"
            };
            // 25 characters, typed over 1.25 seconds before the fade-out begins.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Chemtext()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "Chemical weapons found", "We found chemicals"
            };
            // Two lines, each picked with equal chance.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void MED()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "HEALTH COLLECTED","BOMBER HEALTH", "HEALTH"
            };
            // "HEALTH" types in 0.3 seconds and "HEALTH COLLECTED" in 0.8. The fixed 6 seconds
            // that follow make up most of the run either way.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void SPEED()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "SPEED BOOST"
            };
            // A call that arrives while another banner runs is dropped, not delayed, so this text
            // does not appear for that pickup.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void FLAREStext()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "FLARES FOUND", "FLARES COLLECTED", "FLARES RECOVERED"
            };
            // Three lines; which one appears depends only on Random.Range, not on earlier calls.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void ARMOR()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "ARMOR COLLECTED", "REPAIR WORK DONE", "ARMOR FOUND"
            };
            // Each call builds a fresh array and passes on only the chosen string.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void TNTammocollected()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "TNT bombs collected", "Special Forces found TNT bombs"
            };
            // "Special Forces found TNT bombs" is the longest line in this class at 30 characters,
            // so this call can keep the gate shut for 1.5 + 6 = 7.5 seconds.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Ant30()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "30 ANTS AWARD"
            };
            // Same single-line pattern as Ant10; only the text differs.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void SpeciaForceKIA()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "SPECIAL FORCES KIA IN RADE"
            };
            // 26 characters: 1.3 seconds of typing, then the fixed 6 seconds.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Ant70()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "70 ANTS AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Ant200()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "200 ANTS AWARD"
            };
            // 14 characters, so typing takes 0.7 seconds.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Ant333()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "300 ANTS AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Queen5()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "10 QUEEN ANTS AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Queen333()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "60 QUEEN ANTS AWARD"
            };
            // 19 characters, typed over 0.95 seconds.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Queen50()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "30 QUEEN ANTS AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Queen444()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "120 QUEEN ANTS AWARD"
            };
            // 20 characters, typed over one second.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Wasp5()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "WASP AWARD"
            };
            // Single-line award; the gate, not the caller, decides whether it appears.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void WaspDanger()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "TAKING RISK AWARD"
            };
            // "TAKING RISK AWARD" has 17 characters, so the gate reopens 0.85 + 6 = 6.85 seconds
            // after the call.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Fly10()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "FLY AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Fly30()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "40 FLIES AWARD"
            };
            // Like the other award calls, this one is lost if it arrives while the previous banner
            // is still running, which lasts six seconds or more.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Fly333()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "80 FLIES AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Fly444()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "150 FLIES AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Beetle1()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "BEETLE AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Beetle2()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "BEETLE AWARD"
            };
            // Beetle1, Beetle2 and Beetle3 all pass the same line, so their banners look
            // identical.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Beetle3()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "BEETLE AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void SureKill1()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "NO ESCAPE AWARD"
            };
            // Each SureKill method passes one fixed line with the same 0.05-second letter pause.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void SureKill2()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "NO MERCY AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void SureKill3()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "NO FEELINGS AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void SureKill4()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "CRAZY SMASH AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void SureKill5()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "KILL EM ALL AWARD"
            };
            // 17 characters, so 0.85 seconds of typing.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P40()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "MEDAL AWARDED",
                    "MEDAL AWARDED GENERAL"
            };
            // Two lines, the second adding "GENERAL"; P80 through P450 pass one line each.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P40bonus()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "BONUS BOMBS",
                        "NICE!",
                            "DESTRUCTION BONUS",
                    "AMMO BONUS"
            };
            // Four lines, the most of any method here, so the index runs from 0 to 3.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P80()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "MEDAL AWARDED GENERAL"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P120()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "MEDAL AWARDED"
            };
            // P120 through P450 pass the same "MEDAL AWARDED" line, so their banners look alike.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P160()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "MEDAL AWARDED"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P200()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "MEDAL AWARDED"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P250()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "MEDAL AWARDED"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P300()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "MEDAL AWARDED"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P360()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "MEDAL AWARDED"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P450()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "MEDAL AWARDED"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P5000()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "5000 POINTS"
            };
            // 11 characters: the gate reopens 0.55 + 2 + 4 = 6.55 seconds after a call.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void P6000()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "6000 POINTS"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Roach1()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "ROACH AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Roach2()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "COCKROACH AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Roach3()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "SMASH ROACH AWARD"
            };
            // 17 characters, typed over 0.85 seconds.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Roach4()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "NO MORE ROACHS AWARD"
            };
            // 20 characters, so the gate reopens 1 + 6 = 7 seconds after the call, give or take
            // frame timing.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void LadyBug1()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "LADYBUG AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void LadyBug2()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "LADYBUG AWARD"
            };
            // Same line as LadyBug1.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void LadyBug3()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "EPIC LADYBUG AWARD"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void LadyBug4()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "LADYBUG MADNESS AWARD"
            };
            // "LADYBUG MADNESS AWARD" has 21 characters, typed over 1.05 seconds.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void hit11()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "PRIORITY TARGET KILLED"
            };
            // "PRIORITY TARGET KILLED" has 22 characters. The line for hit11target has 25, so that
            // banner stays 0.15 seconds longer.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void hit11target()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "PRIORITY TARGET DESTROYED"
            };
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Rescue11()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "WOUNDED VIP FOUND"
            };
            // Dropped if another banner is still running, like every method above.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }
    public void Rescue11capture()
    {
        if (ShowText)
        {
            string[] message;
            message = new string[]
            {
        "ENEMY CAPTURED"
            };
            // 14 characters: typed in 0.7 seconds, with 6.7 seconds until the gate reopens.
            StartCoroutine(Showtext(message[Random.Range(0, message.Length)], 0f, 0.05f));
        }


    }


    /// <summary>
    /// The time from start to reopening the gate is letters × letterPause + delay + 6 seconds: 2
    /// for the fade-out wait and 4 after the closing animation. "10 ANTS AWARD" has 13 characters,
    /// which gives 0.65 + 0 + 6 = 6.65 seconds.
    /// </summary>
    IEnumerator Showtext(string message1, float delay, float letterPause)
    {

        // Shut before the first yield, so a second call in the same frame already finds the gate
        // closed.
        ShowText = false;

        // Both texts are emptied first, so the new line never appends to leftover letters.
        Distext1.GetComponent<Text>().text = string.Empty;
        Distext2.GetComponent<Text>().text = string.Empty;
        // Both alphas start at zero, so the fade-in rises from invisible to 0.9 over 0.2 seconds.
        Distext1.GetComponent<CanvasRenderer>().SetAlpha(0f);
        Distext2.GetComponent<CanvasRenderer>().SetAlpha(0f);
        // Played on the animator of Distext1 only, and this state name must exist in its
        // controller.
        anim.Play("BigText");
        Distext1.GetComponent<Text>().CrossFadeAlpha(0.9f, 0.2f, false);
        Distext2.GetComponent<Text>().CrossFadeAlpha(0.9f, 0.2f, false);
        // Each letter goes to both texts before the pause, so the two hold the same text between
        // steps.
        foreach (char letter in message1.ToCharArray())
        {
            Distext1.GetComponent<Text>().text += letter;
            Distext2.GetComponent<Text>().text += letter;
            yield return new WaitForSeconds(letterPause);
        }

        // With the zero delay every caller passes, the fade-out starts right after the last
        // letter.
        yield return new WaitForSeconds(delay);

        // The fade-out takes 1.6 seconds and follows the game's time scale.
        Distext1.GetComponent<Text>().CrossFadeAlpha(0f, 1.6f, false);
        Distext2.GetComponent<Text>().CrossFadeAlpha(0f, 1.6f, false);
        // Two seconds outlasts the 1.6-second fade, so the texts are invisible before they are
        // cleared.
        yield return new WaitForSeconds(2f);
        Distext1.GetComponent<Text>().text = string.Empty;
        Distext2.GetComponent<Text>().text = string.Empty;
        // The closing animation gets four seconds before the gate reopens, so a new banner does
        // not start while it plays.
        anim.Play("BigTextIn");
        yield return new WaitForSeconds(4f);
        // After Start, only this line and OnDisable set the gate back to true.
        ShowText = true;

    }
     
}
