using UnityEngine;

public class BOXboarder : MonoBehaviour
{
	/// <summary>
	/// Anything leaving the border volume is destroyed, which keeps stray objects from piling up.
	/// </summary>
	void OnTriggerExit(Collider other){ //Remove it they may be a millions of it 
	Destroy(other.gameObject);
	}
}
