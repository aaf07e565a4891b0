using UnityEngine;

public class fueltankExp : MonoBehaviour
{
	public float Tick;

	public GameObject[] FuelFire;

	private bool onoff;

	public bool Building;

	private void Start()
	{
		this.onoff = true;
	}

	private void OnTriggerEnter(Collider other)
	{
		bool flag = other.GetComponent<Collider>().tag == "GasLeak";
		if (flag)
		{
			// Counting from 0, the fourth "GasLeak" hit makes Tick exceed 3, which spawns fire and
			// removes the tank.
			this.Tick += 1f;
			bool flag2 = this.Tick > 3f && this.onoff;
			if (flag2)
			{
				// The identity rotation keeps the fire upright regardless of the tank's rotation.
				Quaternion rotation = Quaternion.FromToRotation(Vector3.up, Vector3.up);
				Object.Instantiate<GameObject>(this.FuelFire[Random.Range(0, this.FuelFire.Length)], base.gameObject.transform.position, rotation);
				this.onoff = false;
				Object.Destroy(base.gameObject);
			}
		}
		// A "Totaldestroy" hit removes it at once; onoff stops a second fire spawning.
		bool flag3 = other.gameObject.tag == "Totaldestroy" && this.onoff;
		if (flag3)
		{
			Quaternion rotation2 = Quaternion.FromToRotation(Vector3.up, Vector3.up);
			Object.Instantiate<GameObject>(this.FuelFire[Random.Range(0, this.FuelFire.Length)], base.gameObject.transform.position, rotation2);
			this.onoff = false;
			Object.Destroy(base.gameObject);
		}
		// For buildings, "AAplane" hits add to the same Tick; past 12 the fire spawns once, but
		// the building stays.
		bool building = this.Building;
		if (building)
		{
			bool flag4 = other.gameObject.tag == "AAplane";
			if (flag4)
			{
				this.Tick += 1f;
			}
			bool flag5 = this.Tick > 12f && this.onoff;
			if (flag5)
			{
				this.onoff = false;
				Quaternion rotation3 = Quaternion.FromToRotation(Vector3.up, Vector3.up);
				Object.Instantiate<GameObject>(this.FuelFire[Random.Range(0, this.FuelFire.Length)], base.gameObject.transform.position, rotation3);
			}
		}
	}
}
