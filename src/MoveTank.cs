/*
 * Moves the object forward each frame at a speed redrawn every frame as 3, 4 or 5 units per
 * second, and destroys it 32 seconds after Start. With Tank set, timerss2 starts a turn each time
 * it crosses zero and resets to 18; the turn stops once the timer falls below 12.
 */
using UnityEngine;

public class MoveTank : MonoBehaviour
{
    private bool onoff;
    public bool train;
    public bool Tank;
    private bool turn;
    private float timerss2 = 18;
    private float turnspeed = 0.5f;

    // Use this for initialization
    void Start()
    {
        onoff = true;
        turn = false;


        Destroy(gameObject, 32);
    }

    // Update is called once per frame
    void Update()
    {
        timerss2 -= Time.deltaTime;

        if (Tank)
        {
            if (timerss2 < 0)
            {
                turn = true;
                timerss2 = 18f;
            }
        }


        if (train)
        {


        }

        if (turn)
        {
            transform.rotation = transform.rotation * Quaternion.Euler(0, turnspeed, 0);
        }

        if (timerss2 < 12)
        {

            turn = false;

        }

        //move forward
        gameObject.transform.Translate(Vector3.forward * Time.deltaTime * Random.Range(3, 6));

    }


    void OnCollisionEnter(Collision other2)
    {
        if (Tank)
        {
            if (other2.gameObject.tag == "Untagged")
            {
                // Any collider left Untagged flips the heading 180 degrees about Y.
                transform.rotation = transform.rotation * Quaternion.Euler(0, 180, 0);
            }
        }


    }
}
