using System.Collections;
using UnityEngine;

public class launchICBM : MonoBehaviour
{
	public GameObject Rocketengin;

	private bool onoff = true;

	public float RocketLaunchin = 2f;

	private void OnTriggerEnter(Collider other)
	{
		// Only an object named exactly "AAA" starts the launch; onoff is cleared only after the
		// wait ends.
		if (onoff && other.gameObject.name == "AAA")
		{
			StartCoroutine(launchit());
		}
	}

	/// <summary>
	/// Waits RocketLaunchin seconds, then needs an ICBM on a parent and a TrailRenderer here.
	/// </summary>
	private IEnumerator launchit()
	{
		yield return new WaitForSeconds(RocketLaunchin);
		GetComponentInParent<ICBM>().enabled = true;
		Rocketengin.SetActive(true);
		gameObject.GetComponent<TrailRenderer>().enabled = true;
		onoff = false;
	}
}
