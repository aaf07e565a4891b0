/*
 * Moves the object along its local X axis each physics step, at a speed drawn each step between
 * Speedlow and SpeedHigh, and schedules its destruction after 31 seconds for Plane or 34 for
 * Vehicle. In Vehicle mode, timerss2 drives periodic turns and collisions trigger an immediate
 * turn.
 */
using UnityEngine;

public class MoveVehicle : MonoBehaviour {
    private bool onoff;
    public bool Vehicle;
    public bool IntroCam;
    public bool Plane;
    public GameObject[] PlaneExp;
    private bool turn;
    private float timerss2 = 18;
    private float turnspeed = 0.5f;
    public float Speedlow = 3;
    public float SpeedHigh = 3;

    // Use this for initialization
    void Start ()
    {
        onoff = true;
        turn = false;

        if (Plane)
        {
            Destroy(gameObject, 31);
        }

        if (Vehicle)
        {
            Destroy(gameObject, 34);
        }


    }

    // Update is called once per frame
    void FixedUpdate ()
    {
        timerss2 -= Time.deltaTime;

        if (IntroCam)
        {
            gameObject.transform.Translate(Vector3.right * Time.deltaTime * Random.Range(Speedlow, SpeedHigh));
            
        }

        if (Vehicle)
        {
            // Crossing zero starts a turn at 0.5 degrees per physics step and rearms the countdown
            // at 18; the turn ends once the timer falls below 12, six seconds of game time later.
            if (timerss2 < 0)
            {
                turn = true;
                timerss2 = 18f;
            }

            if (turn)
            {
                transform.rotation = transform.rotation * Quaternion.Euler(0, turnspeed, 0);
            }

        }

        if (timerss2 < 12)
        {

            turn = false;

        }


        //move forward

        if (Vehicle)
        {
            gameObject.transform.Translate(Vector3.right * Time.deltaTime * Random.Range(Speedlow, SpeedHigh));
        }

        if (Plane)
        {
            gameObject.transform.Translate(Vector3.right * Time.deltaTime * Random.Range(Speedlow, SpeedHigh));
        }



    }


    void OnCollisionEnter(Collision other2)
    {
        if (Vehicle)
        {
            if (other2.gameObject.tag == "Untagged")
            {
                // Zeroing the timer makes the next physics step cross zero and begin a turn.
                timerss2 = 0;
            }
        }


    }
}
