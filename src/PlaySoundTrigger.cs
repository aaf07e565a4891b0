/*
 * Plays a random clip at this object's position on trigger contact: once only for a Nuke-tagged
 * collider, and every time for a Ground collider when Nuke is set or for an object named AAA.
 */
using UnityEngine;


public class PlaySoundTrigger : MonoBehaviour
{
    public bool Nuke;
    public AudioClip[] playsoundclip;
    private bool onoffsound = true;

    void OnTriggerEnter(Collider Other)
    {
        if (onoffsound)
        {
            if (Other.gameObject.tag == "Nuke")
            {
                AudioSource.PlayClipAtPoint(playsoundclip[UnityEngine.Random.Range(0, playsoundclip.Length)], transform.position);
                // Only this first branch checks onoffsound, so clearing it in the other branches
                // only silences later Nuke-tagged contacts.
                onoffsound = false;
                
            }
        }

        if (Nuke)
        {
            if (Other.gameObject.tag == "Ground")
            {
                AudioSource.PlayClipAtPoint(playsoundclip[UnityEngine.Random.Range(0, playsoundclip.Length)], transform.position);
                onoffsound = false;
            }
        }

        if(Other.gameObject.name == "AAA")
        {
            AudioSource.PlayClipAtPoint(playsoundclip[UnityEngine.Random.Range(0, playsoundclip.Length)], transform.position);
            onoffsound = false;

        }




    }
}
