/*
 * On touching Ground, this unparents the emitter so it outlives this object, stops its emission,
 * and lets it remove itself once its particles die.
 */
using UnityEngine;

public class DetachParticals : MonoBehaviour
{

    public ParticleEmitter emit;
    // Use this for initialization
    void Awake()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Collider>().tag == "Ground")
        {
            emit.transform.parent = null;
            emit.maxEmission = 0;
            emit.GetComponent<ParticleAnimator>().autodestruct = true;

        }
    }
}
