/*
 * After timerss seconds run out, this replaces itself with a random AntMainDie at the same
 * position and then destroys itself.
 */
using UnityEngine;

public class DeleteObjTimerSpawn : MonoBehaviour
{
    public Rigidbody[] AntMainDie;
    public float timerss;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        timerss = timerss - Time.deltaTime;
        if (timerss < 0)
        {
            // The spawn keeps this object's X and Z tilt but resets yaw to zero.
            Instantiate(AntMainDie[Random.Range(0, AntMainDie.Length)], gameObject.transform.position, Quaternion.Euler(new Vector3(gameObject.transform.eulerAngles.x, 0, gameObject.transform.eulerAngles.z)));
            Destroy(gameObject);

        }
    }
}
