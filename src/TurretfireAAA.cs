using UnityEngine;

/// <summary>
/// Fires at the last "Enemy" its trigger reported, once at least coolDown seconds have passed since
/// the previous shot.
/// </summary>
public class TurretfireAAA : MonoBehaviour
{
	public Rigidbody projectile;

	public float projectileSpeed;

	public float emptyshellspeed;

	public float coolDown;

	public float timer;

	public bool canFire;

	public GameObject particlePrefab;

	public Rigidbody emptyshell;

	public Transform shellcasepos;

	public int AmmoAAAshell;

	public Transform mytarget;

	private void Update()
	{
		// The timer keeps growing with no target, so the first shot comes as soon as an enemy
		// enters.
		this.timer += Time.deltaTime;
		if (this.mytarget)
		{
			bool flag = this.timer > this.coolDown;
			if (flag)
			{
				this.Fire();
			}
		}
	}

	private void OnTriggerEnter(Collider target)
	{
		bool flag = target.gameObject.tag == "Enemy";
		if (flag)
		{
			this.mytarget = target.GetComponent<Collider>().gameObject.transform;
		}
	}

	/// <summary>
	/// This runs every physics step, so with several enemies inside, the target is whichever was
	/// reported last.
	/// </summary>
	private void OnTriggerStay(Collider target)
	{
		bool flag = target.gameObject.tag == "Enemy";
		if (flag)
		{
			this.mytarget = target.GetComponent<Collider>().gameObject.transform;
		}
	}

	private void OnTriggerExit(Collider target)
	{
		bool flag = target.gameObject.tag == "Enemy";
		if (flag)
		{
			// Any enemy leaving clears the target, even if others remain; OnTriggerStay sets one
			// again.
			this.mytarget = null;
		}
	}

	private void Fire()
	{
		GameObject gameObject = Object.Instantiate<GameObject>(this.particlePrefab, base.transform.position, base.transform.rotation);
		Object.Destroy(gameObject, 5f);
		Rigidbody rigidbody = Object.Instantiate<Rigidbody>(this.emptyshell, this.shellcasepos.position, this.shellcasepos.rotation);
		// The empty shell goes out along the turret's local right, and the projectile along its
		// local forward.
		rigidbody.velocity = base.transform.TransformDirection(Vector3.right * this.emptyshellspeed);
		Rigidbody rigidbody2 = Object.Instantiate<Rigidbody>(this.projectile, base.transform.position, base.transform.rotation);
		rigidbody2.velocity = base.transform.TransformDirection(Vector3.forward * this.projectileSpeed);
		this.timer = 0f;
	}
}
