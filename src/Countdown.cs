/*
 * Adds up elapsed physics time and loads the Mainlevel scene once it passes 24 seconds. Until
 * then, a saved Open value of 10 hides the Onoff object on each step.
 */
using UnityEngine;

public class Countdown : MonoBehaviour {
	public GameObject Onoff;
	public static int timeCount;
	public float timeLeft = 0;
	public int TimeExtention;

	void  FixedUpdate ()  {

		// Read on every physics step, so a change to the saved value takes effect on the next
		// step.
		TimeExtention = PlayerPrefs.GetInt("Open");

		timeLeft += Time.deltaTime;
		if (TimeExtention == 10) {
			Onoff.SetActive (false);
			print ("FullGame");
		}
        //This should only work if player is trial only
		else if (timeLeft > 264) {
			Onoff.SetActive (true);
			Time.timeScale = 0F;
		}
		if (timeLeft > 24) {
			Application.LoadLevel("Mainlevel");
		}

	}
}
