using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Typeouttext : MonoBehaviour
{
	/// <summary>
	/// Takes the text set on the Text component, clears it, then types it back one character every
	/// 0.05 seconds.
	/// </summary>
	private void Start()
	{
		string text = GetComponent<Text>().text;
		GetComponent<Text>().text = string.Empty;
		StartCoroutine(Showtext(text, 0.5f, 0.05f));
	}

	private IEnumerator Showtext(string message1, float delay, float letterPause)
	{
		foreach (char letter in message1.ToCharArray())
		{
			GetComponent<Text>().text += letter;
			yield return new WaitForSeconds(letterPause);
		}
	}
}
