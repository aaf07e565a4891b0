/*
 * Shows a big pop-up kill message on this object's UI Text by typing it out letter by letter,
 * fading it in and out, and playing animator states on the object named DisplayText2. Each public
 * message method passes through the ShowText gate into the single Showtext coroutine. That
 * coroutine closes the gate for the whole display and reopens it at the end, so a call made while
 * a message is showing is dropped rather than queued.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextPopUpBig2 : MonoBehaviour {
private Animator anim;
private GameObject Distext2;

bool ShowText=true;

void Start () {
            // Finds the animator by object name once. Showtext plays states on it, so if a message
            // method runs before this, anim is still null and Showtext throws.
            GameObject newDistext2 = GameObject.Find("DisplayText2");
        anim = newDistext2.GetComponent<Animator>();
}

// Deactivating this object stops a running Showtext, so the gate reopens here.
void OnDisable () {
		ShowText = true;
}
	
	public void MultiKill()
	{if (ShowText) {
		// Random.Range with ints excludes the upper bound, so with one entry the index is always
		// 0; adding strings to the array makes the pick random among them, here and in each method
		// below.
		string[] strArray = new string[] { "MULTI KILL"};
        string messageMulti2 = strArray[Random.Range(0,strArray.Length)];
		StartCoroutine (Showtext(messageMulti2, 0.0f, 0.05f));
	        }
	}


	public void TripleKill()
	{if (ShowText) {
		string[] strArray = new string[] { "MEGA KILL!"};
        string messageTrip2 = strArray[Random.Range(0,strArray.Length)];
		StartCoroutine (Showtext(messageTrip2, 0.0f, 0.05f));
	        }
	}

	public void Godlike()
	{if (ShowText) {
        string[] strArray = new string[] { "UNSTOPPABLE!"};
        string messageTrip2 = strArray[Random.Range(0,strArray.Length)];
		StartCoroutine (Showtext (messageTrip2, 0.0f, 0.05f));
        }
	}
 
	public void Insane()
	{if (ShowText) {
		string[] strArray = new string[] { "INSANE"};
        string messageTrip2 = strArray[Random.Range(0,strArray.Length)];
		StartCoroutine (Showtext(messageTrip2, 0.0f, 0.05f));
        }
	}

    public void Insane1()
    {
        if (ShowText) {
            string[] strArray = new string[] { "TOTAL DEVASTATION" };
            string messageTrip2 = strArray[Random.Range(0, strArray.Length)];
            StartCoroutine(Showtext(messageTrip2, 0.0f, 0.05f));
        }
    }

    public void Insane2()
    {
        if (ShowText) {
            string[] strArray = new string[] { "GOD LIKE" };
            string messageTrip2 = strArray[Random.Range(0, strArray.Length)];
            StartCoroutine(Showtext(messageTrip2, 0.0f, 0.05f));
        }
    }

    public void Insane3()
    {
        if (ShowText) {
            string[] strArray = new string[] { "YOU IN THE WRONG CAREER" };
            string messageTrip2 = strArray[Random.Range(0, strArray.Length)];
            StartCoroutine(Showtext(messageTrip2, 0.0f, 0.05f));
        }
    }
    /// <summary>
    /// With letterPause 0.05, the ten characters of MULTI KILL take 0.5 s to type; delay 0 and the
    /// 2 s wait follow, so the gate stays closed for about 2.5 s.
    /// </summary>
    private IEnumerator Showtext(string message1, float delay, float letterPause) {

   
     ShowText = false;
     GetComponent<Text>().text = string.Empty;
     // Alpha is zeroed first so the CrossFadeAlpha below fades in from invisible rather than from
     // the previous message's alpha.
     GetComponent<CanvasRenderer>().SetAlpha(0.0f);
          
                anim.Play("BigText");


     GetComponent<Text>().CrossFadeAlpha(0.9f, 0.2f,false);
     foreach (char letter in message1.ToCharArray()) {
         GetComponent<Text>().text += letter;
           yield return new WaitForSeconds (letterPause);
     }


     yield return new WaitForSeconds(delay);
     GetComponent<Text>().CrossFadeAlpha(0.0f,1.6f,false);
     // The 2 s wait outlasts the 1.6 s fade-out, so the text is fully gone before the reset
     // animation plays and the gate reopens.
     yield return new WaitForSeconds (2.0f);

        anim.Play("BigTextIn");


		ShowText = true;

 }
	
}
