using UnityEngine;
using System.Collections;

public class DeleteObjKEEPemitter : MonoBehaviour
{


    public ParticleEmitter emit;
    public float timerdel = 11;


    void Start()
    {
        // One Wait: it detaches the emitter and removes this object 10 seconds later.
        StartCoroutine(Wait());
    }
    /// <summary>
    /// Unparented so the particles outlive this object; emission stops, and the animator removes
    /// the emitter once its particles end.
    /// </summary>
    public void Detachparticals()
    {
        emit.transform.parent = null;
        emit.maxEmission = 0;
        emit.GetComponent<ParticleAnimator>().autodestruct = true;

    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(timerdel);
        Detachparticals();
        Destroy(gameObject, 10);
    }
}
