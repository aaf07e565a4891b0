/*
 * Each time this object leaves a SafeArea trigger, spawns one random Warning prefab at its
 * position and rotation.
 */
using UnityEngine;

public class Outofsafe : MonoBehaviour {
    public GameObject[] Warning;
    
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "SafeArea")
        {
            Instantiate(Warning[Random.Range(0, Warning.Length)], gameObject.transform.position, gameObject.transform.rotation);
        }


    }
}
