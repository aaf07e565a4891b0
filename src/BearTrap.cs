using UnityEngine;

public class BearTrap : MonoBehaviour
{
	bool EXP;
	
	/// <summary>
	/// Must hold at least one prefab, because an empty array makes the random index invalid.
	/// </summary>
	public Rigidbody[] BearTrapclone; //need to spawn more bear trap
	
	void Start()
	{
		EXP = true;
		
	}

	/// <summary>
	/// Each matching tag swaps this trap for a random clone at the same pose.
	/// </summary>
	public void OnTriggerEnter(Collider other){  //if something come to bear trap it will replace with bearclone 
		
		if(!EXP) return;
		if(other.GetComponent<Collider>().tag == "Antfeeler"){
			
			Instantiate(BearTrapclone[UnityEngine.Random.Range(0,BearTrapclone.Length)],gameObject.transform.position,gameObject.transform.rotation);
			// Destroy only takes effect at the end of the frame, so EXP stops another trigger in
			// the same step from spawning a second clone.
			EXP = false;
			Destroy (gameObject);
		
	}
			if(other.GetComponent<Collider>().tag == "WormCell"){
			
			Instantiate(BearTrapclone[UnityEngine.Random.Range(0,BearTrapclone.Length)],gameObject.transform.position,gameObject.transform.rotation);
			EXP = false;
			Destroy (gameObject);
			
	}
	
			if(other.GetComponent<Collider>().tag == "SugarCubeinside"){
			
			Instantiate(BearTrapclone[UnityEngine.Random.Range(0,BearTrapclone.Length)],gameObject.transform.position,gameObject.transform.rotation);
			EXP = false;
			Destroy (gameObject);
			
	}
	}
}
