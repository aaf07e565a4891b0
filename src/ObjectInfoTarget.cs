/*
 * On its first trigger contact with a collider tagged TurretTaget, spawns one random Warning
 * prefab here with no rotation, then never spawns again.
 */
using UnityEngine;

public class ObjectInfoTarget : MonoBehaviour {
    public GameObject[] Warning;

    private bool Onoffwarning = true;

    void OnTriggerEnter(Collider other)
    {
        if (Onoffwarning == true)
        {
            if (other.tag == "TurretTaget")
            {
                Quaternion rot = Quaternion.FromToRotation(Vector3.up, Vector3.up);
                Instantiate(Warning[Random.Range(0, Warning.Length)], gameObject.transform.position, rot);
                Onoffwarning = false;
            }
        }


    }

}
