using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps Shoot hidden for the first 3 seconds after start, then shows it.
/// </summary>
public class OpenShoot : MonoBehaviour {
    public GameObject Shoot;
	// Use this for initialization
	void Start ()
    {
        Shoot.SetActive(false);

        StartCoroutine(Timer());

	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    /// <summary>
    /// WaitForSeconds uses scaled time, so a time scale of zero holds Shoot hidden.
    /// </summary>
    private IEnumerator Timer()
    {
        yield return new WaitForSeconds(3);
        Shoot.SetActive(true);
    }
}
