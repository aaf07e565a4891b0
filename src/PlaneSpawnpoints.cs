/*
 * Polls about once per second for any object tagged Missile and shows MissileAlarm while one
 * exists. Each spawn method places a random prefab from one creature array at a randomly chosen
 * spawn point; Antsspawn and AntQueenspawn are public so other code can call them, and Restart
 * loads the Mainlevel scene after two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlaneSpawnpoints : MonoBehaviour
{
    public Transform[] spawnPoints;
    public GameObject[] Ants;
    public GameObject[] AntQueen;
    public GameObject[] Worms;
    public GameObject[] SmallBugs;
    public GameObject[] RochesBugs;
    public GameObject[] BlackBeetle;
    /// <summary>
    /// Holds the latest search result, null when no Missile-tagged object was found.
    /// </summary>
    GameObject Missile;
    public GameObject MissileAlarm;

    private float Timess;

    // Use this for initialization
    void Start()
    {

        Timess = 1;

    }

    private void FixedUpdate()
    {

        // Time.deltaTime inside FixedUpdate is the fixed step, so Timess reaches zero after one
        // second of game time.
        Timess -= Time.deltaTime;
        if (Timess < 0)
        {
            Missile = GameObject.FindGameObjectWithTag("Missile");

            Timess = 1;
            
            
            // Unity's bool conversion treats a null or destroyed object as false, which hides the
            // alarm.
            if (Missile)
            {
                Debug.Log("MISSILE LAUNCHED");
                MissileAlarm.SetActive(true);
            }
            else
            {
              MissileAlarm.SetActive(false);
            }
        }
    }

    public void Antsspawn()
    {
        // The int overload of Random.Range excludes its maximum, so with 4 spawn points ind is 0
        // to 3; an empty array yields 0 and the index throws.
        int ind = UnityEngine.Random.Range(0, spawnPoints.Length);
        Instantiate(Ants[UnityEngine.Random.Range(0, Ants.Length)], spawnPoints[ind].transform.position, spawnPoints[ind].transform.rotation);
    }

    public void AntQueenspawn()
    {
        int ind = UnityEngine.Random.Range(0, spawnPoints.Length);
        Instantiate(AntQueen[UnityEngine.Random.Range(0, AntQueen.Length)], spawnPoints[ind].transform.position, spawnPoints[ind].transform.rotation);
    }

    void WormSpawn()
    {
        int ind = UnityEngine.Random.Range(0, spawnPoints.Length);
        Instantiate(Worms[UnityEngine.Random.Range(0, Worms.Length)], spawnPoints[ind].transform.position, spawnPoints[ind].transform.rotation);
    }

    void SmallBugSpawn()
    {
        int ind = UnityEngine.Random.Range(0, spawnPoints.Length);
        Instantiate(SmallBugs[UnityEngine.Random.Range(0, SmallBugs.Length)], spawnPoints[ind].transform.position, spawnPoints[ind].transform.rotation);
    }


    void RoachSpawn()
    {
        int ind = UnityEngine.Random.Range(0, spawnPoints.Length);
        Instantiate(RochesBugs[UnityEngine.Random.Range(0, RochesBugs.Length)], spawnPoints[ind].transform.position, spawnPoints[ind].transform.rotation);
    }


    void BeelteSpawn()
    {
        int ind = UnityEngine.Random.Range(0, spawnPoints.Length);
        Instantiate(BlackBeetle[UnityEngine.Random.Range(0, BlackBeetle.Length)], spawnPoints[ind].transform.position, spawnPoints[ind].transform.rotation);
    }


    IEnumerator Restart()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel("Mainlevel");



    }



}
