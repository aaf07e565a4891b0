using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Typeouttext2 : MonoBehaviour
{
	public AudioClip[] playsoundclip;

	private bool type;

	private float timersss = 0.03f;

	private void Start()
	{
		type = false;
		string text = GetComponent<Text>().text;
		GetComponent<Text>().text = string.Empty;
		StartCoroutine(Showtext(text, 0.5f, 0.005f));
	}

	private void Update()
	{
		// The clock cycles: type turns on below 0.02 and off below 0, then resets to 2.5, giving a
		// short sound window every 2.5 seconds.
		timersss -= Time.deltaTime;
		if (timersss < 0.02f)
		{
			type = true;
		}
		if (timersss < 0f)
		{
			type = false;
			timersss = 2.5f;
		}
	}

	private IEnumerator Showtext(string message1, float delay, float letterPause)
	{
		foreach (char letter in message1.ToCharArray())
		{
			GetComponent<Text>().text += letter;
			yield return new WaitForSeconds(letterPause);
			if (type)
			{
				// playsoundclip needs at least one clip once type is true.
				AudioSource.PlayClipAtPoint(playsoundclip[Random.Range(0, playsoundclip.Length)], transform.position);
				yield return new WaitForSeconds(0f);
			}
		}
	}
}
