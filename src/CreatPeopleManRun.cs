/*
 * Spawns a person prefab at this object when a trigger is entered. Bomb or nuke hits pick from
 * People, then Clear re-arms them after 18 seconds. The object named AAA picks once from
 * RandomPeople if building or truck is set. off2 gates the bomb and nuke spawns and off3 gates the
 * AAA spawns. Clear re-opens both flags, so off3 comes back only after a bomb or nuke hit.
 */
using UnityEngine;
using System.Collections;

public class CreatPeopleManRun : MonoBehaviour
{
    private bool off2;
    private bool off3;
    public bool building;
    public bool truck;
    public GameObject[] People;
    public GameObject SPAW;
    public GameObject[] RandomPeople;

    // Use this for initialization
    void Start()
    {
        off2 = true;
        off3 = true;
    }

    public void OnTriggerEnter(Collider other2)
    {
        if (other2.gameObject.tag == "Bomb" && off2 == true)
        {
            Quaternion rot;
            // FromToRotation between identical vectors gives the identity rotation, so spawned
            // people stand upright whatever this object's orientation.
            rot = Quaternion.FromToRotation(Vector3.up, Vector3.up);
            Instantiate(People[Random.Range(0, People.Length)], gameObject.transform.position, rot);
            off2 = false;
            StartCoroutine(Clear());


        }

        if (other2.gameObject.tag == "Nuke" && off2 == true)
        {
            Quaternion rot;
            rot = Quaternion.FromToRotation(Vector3.up, Vector3.up);
            Instantiate(People[Random.Range(0, People.Length)], gameObject.transform.position, rot);
            off2 = false;
            StartCoroutine(Clear());


        }

        if (off3 == true && building == true && other2.gameObject.name == "AAA")
        {
            Quaternion rot;
            rot = Quaternion.FromToRotation(Vector3.up, Vector3.up);
            Instantiate(RandomPeople[Random.Range(0, RandomPeople.Length)], gameObject.transform.position, rot);

            off3 = false;



        }
        if (off3 == true && truck == true && other2.gameObject.name == "AAA")
        {
            // A truck also switches on its MoveVehicle component, which must exist on this object,
            // and spawns at SPAW rather than at itself.
            gameObject.GetComponent<MoveVehicle>().enabled = true;
            Quaternion rot;
            rot = Quaternion.FromToRotation(Vector3.up, Vector3.up);
            Instantiate(RandomPeople[Random.Range(0, RandomPeople.Length)], SPAW.transform.position, rot);
            off3 = false;



        }

    }
    IEnumerator Clear()
    {

        yield return new WaitForSeconds(18);
        off2 = true;
        off3 = true;

    }

}
