using UnityEngine;

public class loadmenu2 : MonoBehaviour
{
	private float timer;

	/// <summary>
	/// Returns to "Menue" after 12 seconds, or earlier on Escape.
	/// </summary>
	private void Start()
	{
		this.timer = 12f;
	}

	private void Update()
	{
		this.timer -= Time.deltaTime;
		bool key = Input.GetKeyDown(KeyCode.Escape);
		if (key)
		{
			Application.LoadLevel("Menue");
		}
		bool flag = this.timer < 0f;
		if (flag)
		{
			Application.LoadLevel("Menue");
		}
	}
}
