using UnityEngine;

/// <summary>
/// The fuel that DeleteObjectWhileMoving adds to when a fuel tank plane goes down.
/// </summary>
public class Heathbar : MonoBehaviour
{
    public static float curfuel;
}
