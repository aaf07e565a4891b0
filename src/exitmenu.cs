using UnityEngine;

public class exitmenu : MonoBehaviour
{
	private void Update()
	{
		bool key = Input.GetKeyDown(KeyCode.Escape);
		if (key)
		{
			Application.LoadLevel("Menue");
		}
	}
}
