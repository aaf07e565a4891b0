using UnityEngine;

public class clickScreenRestart : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// Any left click anywhere loads "Mainlevel"; the scene must be in the build.
	/// </summary>
	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel("Mainlevel");
		}
	}
}
