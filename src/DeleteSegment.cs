/*
 * Waits for the linked WormHead to be destroyed, then half a second later replaces this segment
 * with a random splat rigidbody.
 */
using UnityEngine;
using System.Collections;

public class DeleteSegment : MonoBehaviour
{
    public bool headoff;
    public GameObject WormHead;
    public Rigidbody[] Segmentsplat;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // A destroyed Unity object compares equal to null, so this fires once the head is gone.
        if (WormHead == null)
        {
            StartCoroutine(Waitabit());


        }
    }


    IEnumerator Waitabit()
    {

        yield return new WaitForSeconds(.5f);
        Instantiate(Segmentsplat[Random.Range(0, Segmentsplat.Length)], gameObject.transform.position, gameObject.transform.rotation);
        Destroy(gameObject);

    }
}
