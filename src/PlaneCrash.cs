/*
 * Crashes the object into the ground: touching a Ground collider spawns two Explosion2 instances
 * and destroys it at once. After timeLeft runs out it becomes a trigger and is scheduled for
 * destruction after destroyTime.
 */
using UnityEngine;

public class PlaneCrash : MonoBehaviour {

    public GameObject Explosion2;
    public float destroyTime;
    public float timeLeft = 5.0f;


    void Update()
    {
        timeLeft -= Time.deltaTime;
        if (timeLeft <0)
        {
            // As a trigger it no longer raises OnCollisionEnter, so a later ground hit produces no
            // explosion.
            GetComponent<Collider>().isTrigger = true;
            Destroy(gameObject, destroyTime);
        }
    }


    private void OnCollisionEnter(Collision other)
    {
        if (other.collider.tag == "Ground")
        {
            var contact = other.contacts[0];
            var rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            var pos = contact.point;
            Instantiate(Explosion2, pos, rot);


            Vector3 temprot;
            Quaternion rotation2;

            temprot = new Vector3(-190, -280, -20);
            rotation2 = Quaternion.LookRotation(temprot);

            Instantiate(Explosion2, transform.position, rotation2);
            Destroy(gameObject);
        }
    }
}
