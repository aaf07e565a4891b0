using UnityEngine;

/// <summary>
/// Moves the object along its local forward at mySpeed units per second.
/// </summary>
public class Moveforward2 : MonoBehaviour {
    public float mySpeed;
    
    
    // Use this for initialization
    void Start () {

        
		
	}
	
	// Update is called once per frame
	void Update () {
        //move forward
        transform.Translate(Vector3.forward * Time.deltaTime * mySpeed);
	}
}
