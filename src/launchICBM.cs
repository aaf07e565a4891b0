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
		bool flag = this.onoff && other.gameObject.name == "AAA";
		if (flag)
		{
			base.StartCoroutine(this.launchit());
		}
	}

	/// <summary>
	/// Waits RocketLaunchin seconds, then needs an ICBM on a parent and a TrailRenderer here.
	/// </summary>
	private IEnumerator launchit()
	{
		yield return new WaitForSeconds(this.RocketLaunchin);
		base.GetComponentInParent<ICBM>().enabled = true;
		this.Rocketengin.SetActive(true);
		base.gameObject.GetComponent<TrailRenderer>().enabled = true;
		this.onoff = false;
		yield break;
	}
}
