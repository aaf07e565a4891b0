using UnityEngine;

public class hingeStop : MonoBehaviour
{
	private float timer = 2.1f;

	private bool Jointin = true;

	private void Start()
	{
	}

	/// <summary>
	/// After 2.1 seconds, zero break force and torque make the joint break on the next physics
	/// step; Jointin makes this run once.
	/// </summary>
	private void Update()
	{
		timer -= Time.deltaTime;
		if (timer < 0f && Jointin)
		{
			gameObject.GetComponent<HingeJoint>().breakForce = 0f;
			gameObject.GetComponent<HingeJoint>().breakTorque = 0f;
			Jointin = false;
		}
	}
}
