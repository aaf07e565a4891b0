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
		this.Force.x = Random.Range(this.Neg, this.Pos);
		this.Force.z = Random.Range(this.Neg, this.Pos);
		base.GetComponent<ConstantForce>().force = this.Force;
		base.StartCoroutine(this.Delay());
	}

	private IEnumerator Delay()
	{
		yield return new WaitForSeconds(0.1f);
		// The int overload with equal bounds returns 0, clearing the push.
		this.Force.x = Random.Range(0, 0);
		this.Force.z = Random.Range(0, 0);
		base.GetComponent<ConstantForce>().force = this.Force;
		yield break;
	}
}
