using UnityEngine;

/// <summary>
/// The targets of the hit list and the rescues that ThisBugDie marks done.
/// </summary>
public class HitList : MonoBehaviour
{
    public static bool Hitdone, Hit1done, Hit2done, Hit3done, Hit4done, Hit5done, Hit6done, Hit7done, Hit8done;
    public static bool RescueDone, Rescue1Done, Rescue2Done, Rescue3Done;
}
