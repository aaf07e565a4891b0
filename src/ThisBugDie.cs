/*
 * Awards score and records contract progress once, when this object starts, according to which
 * inspector flags are set. Type flags add to the shared static counters on Pointcontrol, usually
 * one to a per-type counter and one to the main pointCount. Hit and rescue flags set static done
 * flags on HitList and store 1 under matching PlayerPrefs keys. Each flag is checked
 * independently, so an object with several set gets every matching effect.
 */
using UnityEngine;
using System.Collections;

public class ThisBugDie : MonoBehaviour {
public bool Civilian;
public bool CivilianSingle;
public bool Civilian3;
public bool Doctor;
public bool Teacher;
public bool Sientist;
public bool Taxidriver;
public bool Pilot;
public bool Soldier;
public bool Engeneer;
public bool Homelessman;
public bool Accountants;
public bool Lawyer;
public bool Tank;
/// <summary>
/// Seconds between each of the five points Pointrun5 adds for a Civilian.
/// </summary>
public float Avoid=1f;
public bool hit;
public bool hit1;
public bool hit2;
public bool hit3;
public bool hit4;
public bool hit5;
public bool hit6;
public bool hit7;
public bool hit8;
public bool rescue;
public bool rescue1;
public bool rescue2;
public bool rescue3;
// Use this for initialization
void Start () {
    
	if(Civilian){
   // Civilian points arrive over time instead of at once: with Avoid at 1 they land at 1, 2, 3, 4
   // and 5 s. Any not yet added are lost if the object is destroyed or deactivated first, since
   // that stops the coroutine.
   StartCoroutine (Pointrun5());
            }
        if (CivilianSingle)
        {
            Pointcontrol.pointCount++;
        }
        if (Civilian3)
        {
            // Civilian3 adds all three points at once, unlike Civilian's timed five.
            Pointcontrol.pointCount += 3;
        }
        if (Doctor)
        {
            Pointcontrol.pointCount1++;
            Pointcontrol.pointCount++;
        }       
        if (Teacher)
        {
            Pointcontrol.pointCount2++;
            Pointcontrol.pointCount++;
        }
        if (Sientist)
        {
            Pointcontrol.pointCount3++;
            Pointcontrol.pointCount++;
        }
        if (Taxidriver)
        {
            Pointcontrol.pointCount4++;
            Pointcontrol.pointCount++;
        }
        if (Pilot)
        {
            
        }
        if (Soldier)
        {
            Pointcontrol.pointCount10++;
            Pointcontrol.pointCount++;
        }
        if (Engeneer)
        {
            Pointcontrol.pointCount9++;
            Pointcontrol.pointCount++;
        }
        if (Homelessman)
        {
            Pointcontrol.pointCount8++;
            Pointcontrol.pointCount++;
        }
        if (Accountants)
        {
            // Accountants counts double, adding 2 to its own counter and 2 to pointCount.
            Pointcontrol.pointCount5+=2;
            Pointcontrol.pointCount+=2;
        }
        if (Lawyer)
        {
            Pointcontrol.pointCount6++;
            Pointcontrol.pointCount++;
        }
        if (Tank)
        {
            // Tank adds only to its own counter, not to pointCount.
            Pointcontrol.pointCount7++;
        }
		if(hit)
		{
			HitList.Hitdone = true;
      		// The PlayerPrefs key stores the completed hit alongside the static flag, which is
      		// held only in memory; each hit and rescue flag below pairs the same way with its own
      		// key.
      		PlayerPrefs.SetInt("hitSave",1);
		}
		if(hit1)
		{
			HitList.Hit1done = true;
      		PlayerPrefs.SetInt("hitSave1",1);
		}
		if(hit2)
		{
			HitList.Hit2done = true;
      		PlayerPrefs.SetInt("hitSave2",1);
		}
		if(hit3)
		{
			HitList.Hit3done = true;
      		PlayerPrefs.SetInt("hitSave3",1);
		}
		if(hit4)
		{
			HitList.Hit4done = true;
      		PlayerPrefs.SetInt("hitSave4",1);
		}
		if(hit5)
		{
			HitList.Hit5done = true;
      		PlayerPrefs.SetInt("hitSave5",1);
		}
		if(hit6)
		{
			HitList.Hit6done = true;
      		PlayerPrefs.SetInt("hitSave6",1);
		}
		if(hit7)
		{
			HitList.Hit7done = true;
      		PlayerPrefs.SetInt("hitSave7",1);
		}
		if(hit8)
		{
			HitList.Hit8done = true;
      		PlayerPrefs.SetInt("hitSave8",1);
		}
		
	
		if(rescue)
		{
			HitList.RescueDone = true;
      		PlayerPrefs.SetInt("RescueSave",1);
		}
		if(rescue1)
		{
			HitList.Rescue1Done = true;
      		PlayerPrefs.SetInt("RescueSave1",1);
		}
		if(rescue2)
		{
			HitList.Rescue2Done = true;
      		PlayerPrefs.SetInt("RescueSave2",1);
		}
		if(rescue3)
		{
			HitList.Rescue3Done = true;
      		PlayerPrefs.SetInt("RescueSave3",1);
		}
	
	
}
/// <summary>
/// Five fixed steps of one point each, so a Civilian is worth 5 on pointCount after 5 × Avoid
/// seconds.
/// </summary>
private IEnumerator Pointrun5(){
	yield return new WaitForSeconds (Avoid);
Pointcontrol.pointCount++;
	yield return new WaitForSeconds (Avoid);
Pointcontrol.pointCount++;
	yield return new WaitForSeconds (Avoid);
Pointcontrol.pointCount++;
	yield return new WaitForSeconds (Avoid);
Pointcontrol.pointCount++;
	yield return new WaitForSeconds (Avoid);
Pointcontrol.pointCount++;
            

}

}
