using UnityEngine;

public class exitmenu : MonoBehaviour
{
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Menue");
		}
	}
}
