/*
 * For each touch that begins over a collider, raycasts from the main camera and sends OnMouseDown
 * to the hit object, so touches act like mouse clicks.
 */
using UnityEngine;

public class TouchToMouse : MonoBehaviour
{
    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            Ray ray = Camera.main.ScreenPointToRay(touch.position);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                if (touch.phase == TouchPhase.Began)
                {
                    hit.transform.gameObject.SendMessage("OnMouseDown");
                }
            }
        }
    }
}
