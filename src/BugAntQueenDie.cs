/*
 * On each left click, casts a ray from the main camera through the cursor against Maskedlayers. If
 * the first object hit carries one of three ant tags, it spawns a random death effect at that
 * object and destroys it.
 */
using UnityEngine;

public class BugAntQueenDie : MonoBehaviour
{
    public GameObject[] QueenDeath;
    public LayerMask Maskedlayers;
    Ray ray;
    RaycastHit hit;
    
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, Maskedlayers))
            {
                if (hit.collider.tag == "AntMain")
                {
                    // Retagging first makes the later tag checks on the same hit fail, so one
                    // click yields one death effect.
                    hit.collider.tag = "Untagged";
                    Instantiate(QueenDeath[Random.Range(0, QueenDeath.Length)], hit.transform.position, hit.transform.rotation);
                    Destroy(hit.collider.gameObject);
                }
                if (hit.collider.tag == "AntHassugar")
                {
                    hit.collider.tag = "Untagged";
                    Instantiate(QueenDeath[Random.Range(0, QueenDeath.Length)], hit.transform.position, hit.transform.rotation);
                    Destroy(hit.collider.gameObject);
                }
                if (hit.collider.tag == "Needmyspace")
                {
                    hit.collider.tag = "Untagged";
                    Instantiate(QueenDeath[Random.Range(0, QueenDeath.Length)], hit.transform.position, hit.transform.rotation);
                    Destroy(hit.collider.gameObject);
                }
                
            }





        }
    }

}
