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
		GameObject gameObject = GameObject.Find("ButtonHolder");
		this.anim = gameObject.GetComponent<Animator>();
	}

	/// <summary>
	/// A click on a "Turret" through Maskedlayers toggles the main panel; a click on "BACK" toggles
	/// the special panel.
	/// </summary>
	private void Update()
	{
		bool mouseButtonDown = Input.GetMouseButtonDown(0);
		if (mouseButtonDown)
		{
			this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			bool flag = Physics.Raycast(this.ray, out this.hit, float.PositiveInfinity, this.Maskedlayers) && this.hit.collider.gameObject.tag == "Turret";
			if (flag)
			{
				// forward flips only 1 second after the animation starts, so clicks within that
				// second replay the same animation, and only the first of them flips it.
				bool flag2 = this.forward;
				if (flag2)
				{
					Debug.Log("ColliderHit :)");
					this.anim.Play("Weaponscrollin");
					base.StartCoroutine("timer");
				}
				else
				{
					this.anim.Play("Weaponscrollout");
					base.StartCoroutine("timer");
				}
			}
			// On a miss the hit has no collider, so it is checked for null before reading the tag.
			bool flag3 = this.hit.collider != null && this.hit.collider.gameObject.tag == "BACK";
			if (flag3)
			{
				bool flag4 = this.forward1;
				if (flag4)
				{
					this.anim.Play("WeaponscrolloutSP");
					base.StartCoroutine("timer2");
				}
				else
				{
					this.anim.Play("WeaponscrollinSP");
					base.StartCoroutine("timer2");
				}
			}
		}
	}

	private IEnumerator timer()
	{
		if (this.turning) yield break;
		this.turning = true;
		yield return new WaitForSeconds(1f);
		this.turning = false;
		this.forward = !this.forward;
		yield break;
	}

	private IEnumerator timer2()
	{
		if (this.turning1) yield break;
		this.turning1 = true;
		yield return new WaitForSeconds(1f);
		this.turning1 = false;
		this.forward1 = !this.forward1;
		yield break;
	}
}
