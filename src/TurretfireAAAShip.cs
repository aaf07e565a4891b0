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
		this.timer += Time.deltaTime;
		bool flag = this.mytargetscud && this.timer > this.coolDown;
		if (flag)
		{
			this.Fire();
		}
	}

	private void OnTriggerStay(Collider other)
	{
		bool flag = other.gameObject.tag == "Scud";
		if (flag)
		{
			this.mytargetscud = other.gameObject.transform;
		}
	}

	/// <summary>
	/// Only the current target leaving clears it, so other "Scud" objects leaving do not.
	/// </summary>
	private void OnTriggerExit(Collider other)
	{
		bool flag = other.gameObject.transform == this.mytargetscud;
		if (flag)
		{
			this.mytargetscud = null;
		}
	}

	private void Fire()
	{
		Rigidbody rigidbody = Object.Instantiate<Rigidbody>(this.projectile, base.transform.position, base.transform.rotation);
		rigidbody.velocity = base.transform.TransformDirection(Vector3.forward * this.projectileSpeed);
		this.timer = 0f;
	}
}
