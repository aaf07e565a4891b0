using UnityEngine;

public class TouchToMouse : MonoBehaviour
{
    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        foreach (Touch touch in Input.touches)
        {
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                if (touch.phase == TouchPhase.Began)
                {
                    // SendMessage requires a receiver by default, so every hit object should
                    // define OnMouseDown.
                    hit.transform.gameObject.SendMessage("OnMouseDown");
                }
            }
        }
    }
}
