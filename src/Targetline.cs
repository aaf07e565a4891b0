/*
 * Each physics step, stretches this object's line renderer from its own position to the object
 * named "Node1".
 */
using UnityEngine;

public class Targetline : MonoBehaviour {
    public LineRenderer LineBegin;
    public GameObject cube;
    // Use this for initialization
    void Start () {

       cube = GameObject.Find("Node1");
        LineBegin = gameObject.GetComponent<LineRenderer>();


    }

    void FixedUpdate()
    {
        LineBegin.SetPosition(0, gameObject.transform.position);
        LineBegin.SetPosition(1, cube.transform.position);
    }
}
