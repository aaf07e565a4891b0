using UnityEngine;

public class exitmenu : MonoBehaviour
{
	private void FixedUpdate()
	{
		// Escape is read in FixedUpdate, so it is only seen on frames where a physics step runs.
		bool key = Input.GetKeyDown(KeyCode.Escape);
		if (key)
		{
			Application.LoadLevel("Menue");
		}
	}
}
