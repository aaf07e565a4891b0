using UnityEngine;

public class loadmenu2 : MonoBehaviour
{
	private float timer;

	/// <summary>
	/// Returns to "Menue" after 12 seconds, or earlier on Escape.
	/// </summary>
	private void Start()
	{
		timer = 12f;
	}

	private void Update()
	{
		timer -= Time.deltaTime;
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Menue");
		}
		if (timer < 0f)
		{
			Application.LoadLevel("Menue");
		}
	}
}
