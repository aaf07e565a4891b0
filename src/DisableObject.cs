/*
 * Deactivates this GameObject seven seconds after Start.
 */
using System.Collections;
using UnityEngine;

public class DisableObject : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(timer());
    }

    IEnumerator timer()
    {
        yield return new WaitForSeconds(7f);
        gameObject.SetActive(false);
    }
}
