/*
 * On every collision, spawns the explosion prefab at the first contact point, rotated so its up
 * axis follows the surface normal.
 */
using UnityEngine;

public class Bulletexplode : MonoBehaviour
{
    public GameObject explosion;

    private void OnCollisionEnter(Collision collision)
    {
        ContactPoint contact = collision.contacts[0];
        Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
        Vector3 position = contact.point;
        Instantiate(explosion, position, rotation);

    }
}
