using UnityEngine;

public class fueltankExp : MonoBehaviour
{
	public float Tick;

	public GameObject[] FuelFire;

	private bool onoff;

	public bool Building;

	private void Start()
	{
		onoff = true;
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.GetComponent<Collider>().tag == "GasLeak")
		{
			// Counting from 0, the fourth "GasLeak" hit makes Tick exceed 3, which spawns fire and
			// removes the tank.
			Tick += 1f;
			if (Tick > 3f && onoff)
			{
				// The identity rotation keeps the fire upright regardless of the tank's rotation.
				Quaternion rotation = Quaternion.FromToRotation(Vector3.up, Vector3.up);
				Instantiate(FuelFire[Random.Range(0, FuelFire.Length)], gameObject.transform.position, rotation);
				onoff = false;
				Destroy(gameObject);
			}
		}
		// A "Totaldestroy" hit removes it at once; onoff stops a second fire spawning.
		if (other.gameObject.tag == "Totaldestroy" && onoff)
		{
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, Vector3.up);
			Instantiate(FuelFire[Random.Range(0, FuelFire.Length)], gameObject.transform.position, rotation);
			onoff = false;
			Destroy(gameObject);
		}
		// For buildings, "AAplane" hits add to the same Tick; past 12 the fire spawns once, but
		// the building stays.
		if (Building)
		{
			if (other.gameObject.tag == "AAplane")
			{
				Tick += 1f;
			}
			if (Tick > 12f && onoff)
			{
				onoff = false;
				Quaternion rotation = Quaternion.FromToRotation(Vector3.up, Vector3.up);
				Instantiate(FuelFire[Random.Range(0, FuelFire.Length)], gameObject.transform.position, rotation);
			}
		}
	}
}
