using System.Collections;
using UnityEngine;

public class addforce : MonoBehaviour
{
	private Vector3 Force;

	public float Neg = -50f;

	public float Pos = 50f;

	private void Awake()
	{
		// A random sideways push between Neg and Pos on x and z lasts 0.1 seconds; needs a
		// ConstantForce.
		Force.x = Random.Range(Neg, Pos);
		Force.z = Random.Range(Neg, Pos);
		GetComponent<ConstantForce>().force = Force;
		StartCoroutine(Delay());
	}

	private IEnumerator Delay()
	{
		yield return new WaitForSeconds(0.1f);
		// The int overload with equal bounds returns 0, clearing the push.
		Force.x = Random.Range(0, 0);
		Force.z = Random.Range(0, 0);
		GetComponent<ConstantForce>().force = Force;
	}
}
