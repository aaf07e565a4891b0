using UnityEngine;

public class TurretfireAAAShip : MonoBehaviour
{
	public Rigidbody projectile;

	public float projectileSpeed;

	public float coolDown;

	public float timer;

	public bool canFire;

	public GameObject particlePrefab;

	public Transform mytargetscud;

	private void FixedUpdate()
	{
		// In FixedUpdate, Time.deltaTime gives the fixed step, so the cooldown advances once per
		// physics step.
		timer += Time.deltaTime;
		if (mytargetscud && timer > coolDown)
		{
			Fire();
		}
	}

	private void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Scud")
		{
			mytargetscud = other.gameObject.transform;
		}
	}

	/// <summary>
	/// Only the current target leaving clears it, so other "Scud" objects leaving do not.
	/// </summary>
	private void OnTriggerExit(Collider other)
	{
		if (other.gameObject.transform == mytargetscud)
		{
			mytargetscud = null;
		}
	}

	private void Fire()
	{
		Rigidbody instance = Instantiate(projectile, transform.position, transform.rotation);
		instance.velocity = transform.TransformDirection(Vector3.forward * projectileSpeed);
		timer = 0f;
	}
}
