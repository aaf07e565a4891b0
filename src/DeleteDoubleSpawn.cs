/*
 * Counts timerss down each frame and, once it drops below zero, spawns one random AntMainDie and
 * one random Secondperfab at its own pose, then destroys itself.
 */
using UnityEngine;

public class DeleteDoubleSpawn : MonoBehaviour
{
    public Rigidbody[] AntMainDie;
    public GameObject[] Secondperfab;
    public float timerss;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // timerss is in seconds, since frame time is subtracted on each update.
        timerss = timerss - Time.deltaTime;
        if (timerss < 0)
        {
            Instantiate(AntMainDie[Random.Range(0, AntMainDie.Length)], gameObject.transform.position, gameObject.transform.rotation);
            Instantiate(Secondperfab[Random.Range(0, Secondperfab.Length)], gameObject.transform.position, gameObject.transform.rotation);
            Destroy(gameObject);

        }
    }

}
