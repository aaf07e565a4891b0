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
		off = true;
		off2 = true;
		off3 = true;
	}

	private void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Ground" && off)
		{
			Instantiate(Wall[Random.Range(0, Wall.Length)], gameObject.transform.position, gameObject.transform.rotation);
			// Each spawn clears all three flags, so no second spawn comes from another hit in the
			// same step, before Destroy takes effect.
			off = off2 = off3 = false;
			Destroy(gameObject);
		}
	}

	private void OnTriggerEnter(Collider other2)
	{
		if (other2.gameObject.tag == "Totaldestroy" && off2)
		{
			Instantiate(Wall[Random.Range(0, Wall.Length)], gameObject.transform.position, gameObject.transform.rotation);
			off = off2 = off3 = false;
			Destroy(gameObject);
		}
		if (particaltrigger && other2.gameObject.tag == "Nukedamage" && off3)
		{
			// FromToRotation(up, up) is the identity, so this piece spawns unrotated instead of
			// with the wall's rotation.
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, Vector3.up);
			Instantiate(Wall[Random.Range(0, Wall.Length)], gameObject.transform.position, rotation);
			off = off2 = off3 = false;
			Destroy(gameObject);
		}
	}
}
