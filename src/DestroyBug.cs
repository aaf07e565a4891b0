using UnityEngine;

public class DestroyBug : MonoBehaviour {

    /// <summary>
    /// Removes whatever collides with this object after 0.05 seconds.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
      
        Destroy(other.gameObject, .05f);

    }
}
