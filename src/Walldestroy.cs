using UnityEngine;

/// <summary>
/// Replaces this object with a random prefab from Wall, which must not be empty.
/// </summary>
public class Walldestroy : MonoBehaviour
{
	private bool off;

	private bool off2;

	private bool off3;

	public bool particaltrigger;

	public GameObject[] Wall;

	private void Start()
	{
		this.off = true;
		this.off2 = true;
		this.off3 = true;
	}

	private void OnCollisionEnter(Collision other)
	{
		bool flag = other.gameObject.tag == "Ground" && this.off;
		if (flag)
		{
			Object.Instantiate<GameObject>(this.Wall[Random.Range(0, this.Wall.Length)], base.gameObject.transform.position, base.gameObject.transform.rotation);
			// Each spawn clears all three flags, so no second spawn comes from another hit in the
			// same step, before Destroy takes effect.
			this.off = this.off2 = this.off3 = false;
			Object.Destroy(base.gameObject);
		}
	}

	private void OnTriggerEnter(Collider other2)
	{
		bool flag = other2.gameObject.tag == "Totaldestroy" && this.off2;
		if (flag)
		{
			Object.Instantiate<GameObject>(this.Wall[Random.Range(0, this.Wall.Length)], base.gameObject.transform.position, base.gameObject.transform.rotation);
			this.off = this.off2 = this.off3 = false;
			Object.Destroy(base.gameObject);
		}
		bool flag2 = this.particaltrigger && other2.gameObject.tag == "Nukedamage" && this.off3;
		if (flag2)
		{
			// FromToRotation(up, up) is the identity, so this piece spawns unrotated instead of
			// with the wall's rotation.
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, Vector3.up);
			Object.Instantiate<GameObject>(this.Wall[Random.Range(0, this.Wall.Length)], base.gameObject.transform.position, rotation);
			this.off = this.off2 = this.off3 = false;
			Object.Destroy(base.gameObject);
		}
	}
}
