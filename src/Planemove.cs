/*
 * Flies the object forward at mySpeed while easing its heading toward the nearest object tagged
 * PlaneDelete, re-chosen once a second, and destroys it on touching such a trigger or on any
 * collision.
 */
using UnityEngine;

public class Planemove : MonoBehaviour {
    public float mySpeed;

    public GameObject[] Target;
    /// <summary>
    /// Read every frame, so it needs an Inspector value until the first search at one second; if no
    /// target is found it stays unchanged.
    /// </summary>
    public Transform myTarget;
    public float timeUpdate = 1f;

    // Update is called once per frame
    void Update()
    {
        //Get Closest target
        timeUpdate -= Time.deltaTime;

        if (timeUpdate < 0)
        {
            Target = GameObject.FindGameObjectsWithTag("PlaneDelete");

            GameObject closest = null;
            float distance = Mathf.Infinity;
            Vector3 position = transform.position;
            foreach (GameObject go in Target)
            {
                Vector3 diff = go.transform.position - position;
                float curDistance = diff.sqrMagnitude;
                if (curDistance < distance)
                {
                    closest = go;
                    distance = curDistance;

                }
                myTarget = closest.transform;


            }

            timeUpdate = 1;
        }


        //move forward
        transform.Translate(Vector3.forward * Time.deltaTime * mySpeed);

        var rotation = Quaternion.LookRotation(myTarget.position - transform.position);
        // Each frame covers a fraction deltaTime times 0.2 of the remaining angle, about 0.0033 at
        // 60 frames per second, so the turn slows near the target.
        transform.rotation = Quaternion.Lerp(transform.rotation, rotation, Time.deltaTime * 0.2f);
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "PlaneDelete")
        {
            Destroy(this.gameObject);
        }
    }

    void OnCollisionEnter(Collision Other2)
    {
        Destroy(this.gameObject);
    }
}
