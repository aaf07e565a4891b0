/*
 * On Start, plays one randomly chosen clip once at this object's position.
 */
using UnityEngine;

public class PlaySoundAwake : MonoBehaviour {
  

    public AudioClip[] playsoundclip;

    // Use this for initialization
    void Start()
    {
        AudioSource.PlayClipAtPoint(playsoundclip[UnityEngine.Random.Range(0, playsoundclip.Length)], transform.position);
    }
}
