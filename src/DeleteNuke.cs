using UnityEngine;

public class DeleteNuke : MonoBehaviour
{


    // Update is called once per frame
    void Update()
    {
        // Runs every frame, but the first call, about 21 seconds after the first frame, removes
        // the object first.
        Destroy(gameObject, 21);

    }
}
