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
		timer += Time.deltaTime;
		if (mytarget)
		{
			if (timer > coolDown)
			{
				Fire();
			}
		}
	}

	private void OnTriggerEnter(Collider target)
	{
		if (target.gameObject.tag == "Enemy")
		{
			mytarget = target.GetComponent<Collider>().gameObject.transform;
		}
	}

	/// <summary>
	/// This runs every physics step, so with several enemies inside, the target is whichever was
	/// reported last.
	/// </summary>
	private void OnTriggerStay(Collider target)
	{
		if (target.gameObject.tag == "Enemy")
		{
			mytarget = target.GetComponent<Collider>().gameObject.transform;
		}
	}

	private void OnTriggerExit(Collider target)
	{
		if (target.gameObject.tag == "Enemy")
		{
			// Any enemy leaving clears the target, even if others remain; OnTriggerStay sets one
			// again.
			mytarget = null;
		}
	}

	private void Fire()
	{
		GameObject particle = Instantiate(particlePrefab, transform.position, transform.rotation);
		Destroy(particle, 5f);
		Rigidbody shellInstance = Instantiate(emptyshell, shellcasepos.position, shellcasepos.rotation);
		// The empty shell goes out along the turret's local right, and the projectile along its
		// local forward.
		shellInstance.velocity = transform.TransformDirection(Vector3.right * emptyshellspeed);
		Rigidbody instance = Instantiate(projectile, transform.position, transform.rotation);
		instance.velocity = transform.TransformDirection(Vector3.forward * projectileSpeed);
		timer = 0f;
	}
}
