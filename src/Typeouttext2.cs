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
		this.type = false;
		string text = base.GetComponent<Text>().text;
		base.GetComponent<Text>().text = string.Empty;
		string text2 = text;
		base.StartCoroutine(this.Showtext(text2, 0.5f, 0.005f));
	}

	private void Update()
	{
		// The clock cycles: type turns on below 0.02 and off below 0, then resets to 2.5, giving a
		// short sound window every 2.5 seconds.
		this.timersss -= Time.deltaTime;
		bool flag = this.timersss < 0.02f;
		if (flag)
		{
			this.type = true;
		}
		bool flag2 = this.timersss < 0f;
		if (flag2)
		{
			this.type = false;
			this.timersss = 2.5f;
		}
	}

	private IEnumerator Showtext(string message1, float delay, float letterPause)
	{
		foreach (char letter in message1.ToCharArray())
		{
			base.GetComponent<Text>().text += letter;
			yield return new WaitForSeconds(letterPause);
			bool flag = this.type;
			if (flag)
			{
				// playsoundclip needs at least one clip once type is true.
				AudioSource.PlayClipAtPoint(this.playsoundclip[Random.Range(0, this.playsoundclip.Length)], base.transform.position);
				yield return new WaitForSeconds(0f);
			}
		}
		yield break;
	}
}
