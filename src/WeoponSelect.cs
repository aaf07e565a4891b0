using System.Collections;
using UnityEngine;

public class WeoponSelect : MonoBehaviour
{
	private Animator anim;

	private bool forward;

	private bool forward1;

	// Set while a turn is pending, so a second click within the second does not flip again.
	private bool turning;

	private bool turning1;

	public LayerMask Maskedlayers;

	private GameObject Canvass1;

	private GameObject SpecialWeapons;

	private Ray ray;

	private RaycastHit hit;

	private void Start()
	{
		anim = GameObject.Find("ButtonHolder").GetComponent<Animator>();
	}

	/// <summary>
	/// A click on a "Turret" through Maskedlayers toggles the main panel; a click on "BACK" toggles
	/// the special panel.
	/// </summary>
	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, Mathf.Infinity, Maskedlayers) && hit.collider.gameObject.tag == "Turret")
			{
				// forward flips only 1 second after the animation starts, so clicks within that
				// second replay the same animation, and only the first of them flips it.
				if (forward)
				{
					Debug.Log("ColliderHit :)");
					anim.Play("Weaponscrollin");
					StartCoroutine("timer");
				}
				else
				{
					anim.Play("Weaponscrollout");
					StartCoroutine("timer");
				}
			}
			// On a miss the hit has no collider, so it is checked for null before reading the tag.
			if (hit.collider != null && hit.collider.gameObject.tag == "BACK")
			{
				if (forward1)
				{
					anim.Play("WeaponscrolloutSP");
					StartCoroutine("timer2");
				}
				else
				{
					anim.Play("WeaponscrollinSP");
					StartCoroutine("timer2");
				}
			}
		}
	}

	private IEnumerator timer()
	{
		if (turning) yield break;
		turning = true;
		yield return new WaitForSeconds(1f);
		turning = false;
		forward = !forward;
	}

	private IEnumerator timer2()
	{
		if (turning1) yield break;
		turning1 = true;
		yield return new WaitForSeconds(1f);
		turning1 = false;
		forward1 = !forward1;
	}
}
