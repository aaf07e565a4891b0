using UnityEngine;

public class DeleteObjecttimer : MonoBehaviour
{

    public float timerdel = 11;
    // Use this for initialization
    void Start()
    {
        // Delay is read once at start, 11 seconds by default; later changes to timerdel have no
        // effect.
        Destroy(gameObject, timerdel);
    }

}
