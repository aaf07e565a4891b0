using UnityEngine;

/// <summary>
/// The rocket: launchICBM enables it, and it then flies along its local up at speed units per
/// second.
/// </summary>
public class ICBM : MonoBehaviour
{
    public float speed;

    void Update()
    {
        transform.Translate(Vector3.up * Time.deltaTime * speed);
    }
}
