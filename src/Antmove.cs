/*
 * Steers one creature each frame according to its GameObject tag, which acts as its state. Each
 * tag branch gathers all objects with a target tag (SugarCube, AntHome or Lookatme), keeps the
 * nearest in myTarget, moves along its own forward axis and eases its rotation toward that target.
 * Coroutines, OnTriggerEnter and OnCollisionStay change the tag after delays or on contact. For
 * example, AntMain with no sugar left becomes AntHassugar 0.6 s later, and Worm1 touching a
 * WormCell becomes WormStop, then StunDworm after 3 s, then Worm1 after 3 s more. crawlspeed,
 * myTarget and three flags carry state between frames.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Antmove : MonoBehaviour
{
	/// <summary>
	/// Counts down by frame time; whenever it drops below zero, Update flips onoff and reloads it
	/// from Waitcraltime.
	/// </summary>
	public float timer ;
	/// <summary>
	/// Length in seconds of each speed-up or slow-down phase of crawlspeed, rolled once in Start.
	/// </summary>
	public float Waitcraltime; 
	
	/// <summary>
	/// Speed choices; Start picks one index into AntSpeed, so the array needs at least one entry
	/// for the branches that read mySpeed[AntSpeed].
	/// </summary>
	public float[] mySpeed;
	
	/// <summary>
	/// Pulsing speed read only by the Worm1 and WormHasSugar branches; Update raises or lowers it
	/// by 0.03 every frame depending on onoff.
	/// </summary>
	public float crawlspeed ;
	/// <summary>
	/// Speed toward the nearest AntHome when no target is found, and in the Walkaway state.
	/// </summary>
	public float SlowmySpeed;	
	
	/// <summary>
	/// Multiplies mySpeed[AntSpeed] in the carrying branches, and is used alone as the
	/// straight-ahead speed when the queen, FlyFLYwalk or beetle branches find no sugar.
	/// </summary>
	public float carrymySpeed;
	 
	/// <summary>
	/// Index into mySpeed, not a speed itself.
	/// </summary>
	public int AntSpeed ;
	
	/// <summary>
	/// Nearest object from the last search; searches that find nothing leave it as it was, so it
	/// keeps the previous target until that object is destroyed.
	/// </summary>
	public Transform myTarget ; 
	/// <summary>
	/// True during the phase in which crawlspeed grows.
	/// </summary>
	bool onoff;
	bool OneXE;
	
	/// <summary>
	/// When set and tail is null, crawlspeed restarts from 0.1 every frame.
	/// </summary>
	public bool Worm;
	
	
	/// <summary>
	/// Delay in seconds used by both Wait and Wait2.
	/// </summary>
	float Avoid = 0.6f;
	
	 /// <summary>
	 /// With wigglerate this gives a constant sideways drift of 0.5 × 1 = 0.5 units per second to
	 /// the local right in the AntMain, FlyFLY and FlyFLYwalk branches, not an oscillation.
	 /// </summary>
	 float wiggleMagnitude = 1f;
	 
	

	 float wigglerate = 0.5f;
	 
	 public GameObject tail;

	/// <summary>
	/// Scratch array holding the latest FindGameObjectsWithTag result; each branch overwrites it
	/// before use.
	/// </summary>
	GameObject[] target;
	
	GameObject takesugar;
	
	// Set while that timer runs, so the per-frame starts below do not stack up copies of it.
	bool waiting, goingBack, stunned;
	
	void Start()

	
	{
		
		// Integer Random.Range excludes the upper bound, so the index lies between 0 and Length-1.
		AntSpeed = Random.Range(0,mySpeed.Length);

		// Float Random.Range includes both ends, so each crawl phase lasts between 0.4 and 1 s.
		Waitcraltime = Random.Range(0.4f,1);
		
		
	}
	
	void Update()
	{
		// Brain for stupid ant 

		timer -= Time.deltaTime;
		
		 // Because this runs before the pulse step, the value this frame ends at 0.13 or 0.07, and
		 // the clamp below never triggers.
		 if(Worm == true && tail == null){
			crawlspeed = 0.1f;
		}
		
		 // Toggles the phase every Waitcraltime seconds.
		 if(timer<0){
			onoff = !onoff;
			timer = Waitcraltime;
		}
		 // The step is per frame, not scaled by Time.deltaTime: a 0.5 s phase at 60 fps adds 30 ×
		 // 0.03 = 0.9, and the next phase removes about as much.
		 if(onoff == true){
             crawlspeed += 0.03f;

        }
        if(onoff == false){
            crawlspeed -= 0.03f;
        }
		
		// Small negatives are allowed, letting a worm back up slightly; for example 0.02 goes to
		// -0.01, then -0.04, then -0.07, which resets to 0.
		if(crawlspeed < -0.05f){
			crawlspeed = 0;
		}

		//Ant
		if(gameObject.tag == "AntMain"){
			 // Finds the nearest object by squared distance, which orders like true distance
			 // without a square root. closest is non-null from the first element on because any
			 // finite distance beats Infinity, so assigning myTarget inside the loop leaves the
			 // nearest once it ends. With no SugarCube objects the loop does nothing.
			 target = GameObject.FindGameObjectsWithTag("SugarCube");

			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
						{
							closest = go;
							distance = curDistance;
						}
						myTarget = closest.transform;
				}
				


			// Unity's bool test is false for a destroyed object as well as for null, so this
			// branch runs while the last found sugar still exists.
			if(myTarget){
				
				transform.Translate( Vector3.right * wigglerate * Time.deltaTime * wiggleMagnitude);
				
				
				// Translate defaults to local space, so the ant moves along its current facing and
				// curves toward the target as the rotation catches up.
				transform.Translate( Vector3.forward * Time.deltaTime * mySpeed[AntSpeed]);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				// The Lerp factor is the share of the remaining turn taken per frame: 8 × 0.016 ≈
				// 0.13 at 60 fps closes about 13% of the angle each frame, while the smaller
				// factors in other branches turn more slowly.
				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 8.0f);	 
				
			}else{
				
				 // This path relies on an AntHome existing, since the position read below needs a
				 // live myTarget.
				 target = GameObject.FindGameObjectsWithTag("AntHome");

			GameObject closest2 = null;
			float distance2 = Mathf.Infinity;
			Vector3 position2 = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position2;
					float curDistance2 = diff.sqrMagnitude;
					if (curDistance2 < distance2)
						{
							closest2 = go;
							distance2 = curDistance2;
						}
						myTarget = closest2.transform;
				}
				
				transform.Translate( Vector3.forward * Time.deltaTime * SlowmySpeed);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 1.0f);	
				
				
				// Wait is called every frame while the branch runs, but only one runs at a time;
				// 0.6 s later it switches the ant to AntHassugar.
				StartCoroutine(Wait());
			}
			}
			
			
			//Worm :o 
				if(gameObject.tag == "Worm1"){
				 // Uses the same nearest search as the ant, but the worm advances at the pulsing
				 // crawlspeed with no sideways drift.
				 target = GameObject.FindGameObjectsWithTag("SugarCube");

			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
						{
							closest = go;
							distance = curDistance;
						}
						myTarget = closest.transform;
				}
				


			if(myTarget){
				
				
				transform.Translate( Vector3.forward * Time.deltaTime * crawlspeed);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 1.0f);	 
				
				
				
			}else{
				
				 target = GameObject.FindGameObjectsWithTag("AntHome");

			GameObject closest2 = null;
			float distance2 = Mathf.Infinity;
			Vector3 position2 = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position2;
					float curDistance2 = diff.sqrMagnitude;
					if (curDistance2 < distance2)
						{
							closest2 = go;
							distance2 = curDistance2;
						}
						myTarget = closest2.transform;
				}
				
				transform.Translate( Vector3.forward * Time.deltaTime * SlowmySpeed);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 0.9f);	
				
				// As with the ant, Wait retags this object AntHassugar 0.6 s after no sugar is
				// found.
				StartCoroutine(Wait());
			}
			}
			
			
				// The tag checks are separate ifs, but nothing inside Update changes the tag:
				// coroutines retag only after a yield, and callbacks run outside Update, so one
				// branch runs per frame.
				if(gameObject.tag == "WormHasSugar"){
					
				// Called every frame while the tag is WormHasSugar, but only one 34 s timer runs
				// at a time; it sends the worm back to Worm1.
				StartCoroutine(WormGoback());
				
					// myTarget becomes the nearest home here, so the else branch below only runs
					// with no AntHome and no live earlier target.
					target = GameObject.FindGameObjectsWithTag("AntHome");

			GameObject closest2 = null;
			float distance2 = Mathf.Infinity;
			Vector3 position2 = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position2;
					float curDistance2 = diff.sqrMagnitude;
					if (curDistance2 < distance2)
						{
							closest2 = go;
							distance2 = curDistance2;
						}
						myTarget = closest2.transform;
				}

			if(myTarget){
				
				transform.Translate( Vector3.forward * Time.deltaTime * crawlspeed);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 0.7f);	
				
				
			}else{
				
				target = GameObject.FindGameObjectsWithTag("AntHome");

			GameObject closest3 = null;
			float distance3 = Mathf.Infinity;
			Vector3 position3 = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position3;
					float curDistance3 = diff.sqrMagnitude;
					if (curDistance3 < distance3)
						{
							closest3 = go;
							distance3 = curDistance3;
						}
						myTarget = closest3.transform;
				}
				
				transform.Translate( Vector3.forward * Time.deltaTime * SlowmySpeed);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 1.0f);	
				
				
				StartCoroutine(Wait());
			}
			}
			
			if(gameObject.tag == "WormStop"){
				// Unlike Wait, WormStopASAP has no running flag, so a new copy starts every frame
				// in this state, each setting StunDworm 3 s after its own start.
				StartCoroutine(WormStopASAP());
				
					target = GameObject.FindGameObjectsWithTag("AntHome");

			GameObject closest3 = null;
			float distance3 = Mathf.Infinity;
			Vector3 position3 = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position3;
					float curDistance3 = diff.sqrMagnitude;
					if (curDistance3 < distance3)
						{
							closest3 = go;
							distance3 = curDistance3;
						}
						myTarget = closest3.transform;
				}

			if(myTarget){
				
				// Multiplied by zero: the worm stays in place and only turns toward home.
				transform.Translate( Vector3.forward * Time.deltaTime * 0);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 0.5f);	
				
				
			}else{
				
				target = GameObject.FindGameObjectsWithTag("AntHome");

			GameObject closest4 = null;
			float distance4 = Mathf.Infinity;
			Vector3 position4 = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position4;
					float curDistance4 = diff.sqrMagnitude;
					if (curDistance4 < distance4)
						{
							closest4 = go;
							distance4 = curDistance4;
						}
						myTarget = closest4.transform;
				}
				
				transform.Translate( Vector3.forward * Time.deltaTime * SlowmySpeed);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 1.0f);	
				
				
				StartCoroutine(Wait());
			}
			
			}
			
			if(gameObject.tag == "StunDworm"){
				// StundW is guarded by stunned, so one 3 s timer at a time returns the worm to
				// Worm1.
				StartCoroutine(StundW());
				
				target = GameObject.FindGameObjectsWithTag("SugarCube");

			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
						{
							closest = go;
							distance = curDistance;
						}
						myTarget = closest.transform;
				}


			if(myTarget){
				
				// Zero speed again: the stunned worm only turns toward the nearest sugar, at the
				// slow 0.4 rate.
				transform.Translate( Vector3.back * Time.deltaTime * 0);
				
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 0.4f);
				
				
			}else{
				
				target = GameObject.FindGameObjectsWithTag("AntHome");

			GameObject closest2 = null;
			float distance2 = Mathf.Infinity;
			Vector3 position2 = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position2;
					float curDistance2 = diff.sqrMagnitude;
					if (curDistance2 < distance2)
						{
							closest2 = go;
							distance2 = curDistance2;
						}
						myTarget = closest2.transform;
				}
				
				transform.Translate( Vector3.forward * Time.deltaTime * SlowmySpeed);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 1.0f);	
				
				
				StartCoroutine(Wait());
			}
			}
			
		//Worm 3
			if(gameObject.tag == "WormHead"){
				// WormHead2head has no guard either: each frame in this state starts a copy that
				// sets StunDworm 0.4 s later.
				StartCoroutine(WormHead2head());
				
			target = GameObject.FindGameObjectsWithTag("SugarCube");

			GameObject closest3 = null;
			float distance3 = Mathf.Infinity;
			Vector3 position3 = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position3;
					float curDistance3 = diff.sqrMagnitude;
					if (curDistance3 < distance3)
						{
							closest3 = go;
							distance3 = curDistance3;
						}
						myTarget = closest3.transform;
				}


			if(myTarget){
				
				// Moves backward at 2 units per second while turning to face the sugar.
				transform.Translate( Vector3.back * Time.deltaTime * 2);
				
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 1.0f);	 
				
				
			}else{
				
				target = GameObject.FindGameObjectsWithTag("AntHome");

			GameObject closest4 = null;
			float distance4 = Mathf.Infinity;
			Vector3 position4 = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position4;
					float curDistance4 = diff.sqrMagnitude;
					if (curDistance4 < distance4)
						{
							closest4 = go;
							distance4 = curDistance4;
						}
						myTarget = closest4.transform;
				}
				
				transform.Translate( Vector3.forward * Time.deltaTime * SlowmySpeed);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 1.0f);	
				
				
				StartCoroutine(Wait());
			}
			}
			
			// Set by OnTriggerEnter when ants crowd. The ant heads home slowly until its Wait2
			// sends it back to AntMain.
			if(gameObject.tag == "Walkaway"){
				
				target = GameObject.FindGameObjectsWithTag("AntHome");

			GameObject closest5 = null;
			float distance5 = Mathf.Infinity;
			Vector3 position5 = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position5;
					float curDistance5 = diff.sqrMagnitude;
					if (curDistance5 < distance5)
						{
							closest5 = go;
							distance5 = curDistance5;
						}
						myTarget = closest5.transform;
				}
				
				transform.Translate( Vector3.forward * Time.deltaTime * SlowmySpeed);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 1.0f);	
				
				
				StartCoroutine(Wait());
			}
			
			if(gameObject.tag == "AntHassugar"){
				
			target = GameObject.FindGameObjectsWithTag("AntHome");

			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
						{
							closest = go;
							distance = curDistance;
						}
						myTarget = closest.transform;
				}
				
				// Speed is a product, so carrymySpeed scales the ant's own speed; for example 0.5
				// with mySpeed 2 gives 1 unit per second. Nothing in this branch changes the tag.
				transform.Translate( Vector3.forward * Time.deltaTime * carrymySpeed * mySpeed[AntSpeed]);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 3.0f);	
			}
			
			if(gameObject.tag == "Halfdeadant"){
				
			target = GameObject.FindGameObjectsWithTag("AntHome");

			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
						{
							closest = go;
							distance = curDistance;
						}
						myTarget = closest.transform;
				}
				
				// Same homing as AntHassugar, but it turns at 0.5 instead of 3, so it swings wider
				// before facing home.
				transform.Translate( Vector3.forward * Time.deltaTime * carrymySpeed * mySpeed[AntSpeed]);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 0.5f);	
			}
			
			
			// QUEEN
			if(gameObject.tag == "AntQueen"){
				target = GameObject.FindGameObjectsWithTag("SugarCube");

			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
						{
							closest = go;
							distance = curDistance;
						}
						myTarget = closest.transform;
				}
				
				
				
				
				if(myTarget){
				
					transform.Translate( Vector3.forward * Time.deltaTime * carrymySpeed * mySpeed[AntSpeed]);
			
					Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 0.5f);	
					
				}else{
					
					
					// Replaces a destroyed reference with a real null; without a target the queen
					// goes straight at carrymySpeed without turning.
					myTarget = null;
					transform.Translate( Vector3.forward * Time.deltaTime * carrymySpeed);
					
					
				}
				
				
		}
		
		if(gameObject.tag == "AntQueenHalfDead"){
			target = GameObject.FindGameObjectsWithTag("SugarCube");

			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
						{
							closest = go;
							distance = curDistance;
						}
						myTarget = closest.transform;
				}
				
				
				
				
				if(myTarget){
				
					// Unlike the queen, this uses the plain speed without the carry factor.
					transform.Translate( Vector3.forward * Time.deltaTime * mySpeed[AntSpeed]);
			
					Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 0.5f);	
					
				}else{
					
					
					myTarget = null;
					transform.Translate( Vector3.forward * Time.deltaTime * carrymySpeed);
					
					
				}

		}
		
		if(gameObject.tag == "FlyFLY"){
			 // This branch has no check on myTarget, so it needs at least one Lookatme object, or
			 // a still-live earlier target, before the position read below.
			 target = GameObject.FindGameObjectsWithTag("Lookatme");

			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
						{
							closest = go;
							distance = curDistance;
						}
						myTarget = closest.transform;
				}
				
				transform.Translate( Vector3.right * wigglerate * Time.deltaTime * wiggleMagnitude); // BUZZING STUFF
				
				
				transform.Translate( Vector3.forward * Time.deltaTime * mySpeed[AntSpeed]);
			
				Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 2.0f);	
		}
		
		if(gameObject.tag == "FlyFLYwalk"){
			// Moves like AntMain toward sugar, but with no sugar it keeps going straight instead
			// of heading home.
			target = GameObject.FindGameObjectsWithTag("SugarCube");
				
			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
						{
							closest = go;
							distance = curDistance;
						}
						myTarget = closest.transform;
				}
				
				
				
				
				if(myTarget){
					transform.Translate( Vector3.right * wigglerate * Time.deltaTime * wiggleMagnitude);
				
				
					transform.Translate( Vector3.forward * Time.deltaTime * mySpeed[AntSpeed]);
			
					Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 8.0f);	
					
				}else{
					
					
					myTarget = null;
					transform.Translate( Vector3.forward * Time.deltaTime * carrymySpeed);
					
					
				}
				
				
				
		}
		
		if(gameObject.tag == "BlackBeetle"){
			target = GameObject.FindGameObjectsWithTag("SugarCube");
				
			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach(GameObject go in target)
				{
				 	Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
						{
							closest = go;
							distance = curDistance;
						}
						myTarget = closest.transform;
				}
				
				
				
				
				if(myTarget){
					float yRotation = myTarget.eulerAngles.y;

					Quaternion rotation = Quaternion.Euler(0,yRotation,0);

					Vector3 direction = rotation * Vector3.forward;
					direction.z = 0;
					// The beetle moves at carrymySpeed times its own speed and turns at 0.5 toward
					// the nearest sugar.
					transform.Translate( Vector3.forward * Time.deltaTime * carrymySpeed * mySpeed[AntSpeed]);
			
					Quaternion targetRotation = Quaternion.LookRotation(myTarget.position - transform.position);

				transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 0.5f);	
					
				}else{
					
					
					myTarget = null;
					transform.Translate( Vector3.forward * Time.deltaTime * carrymySpeed);
					
					
				}

		}
		
		
	}
	
	
void OnTriggerEnter(Collider other){

		if(other.gameObject.tag == "Needmyspace"){ //Ants need little more space
			
		 // Overrides whatever tag the ant had, including AntHassugar or a worm state, since the
		 // check looks only at the other object.
		 gameObject.tag = "Walkaway";
		 
		 // Both coroutines wait the same 0.6 s. Wait2, started second, resumes last in that frame,
		 // so the ant searches again as AntMain.
		 StartCoroutine(Wait ()); 
		 
		 StartCoroutine(Wait2 ());
	}
	
		if(other.gameObject.tag == "Cracker"){
	}
	
		if(other.gameObject.tag == "Fire"){
	}
	
	}
	
	
	/// <summary>
	/// Runs every physics step while contact lasts, but only for a Worm1, so it stops acting once
	/// the tag changes.
	/// </summary>
	void OnCollisionStay(Collision other2){
		if(gameObject.tag == "Worm1"){
			if(other2.gameObject.tag == "WormCell"){
			
		gameObject.tag = "WormStop";
	}
	
		if(other2.gameObject.tag == "Worm1"){
		
		gameObject.tag = "WormHead";
	}
		}
	}
	
	/// <summary>
	/// Shared delay, Avoid, of 0.6 s. A Wait that finishes makes the ant a carrier; only one runs
	/// at a time.
	/// </summary>
	IEnumerator Wait (){ // This will make ant wait little time for get real sugar and get back home

			// The flag is set before the yield, so starts on later frames bail out. It is cleared
			// just before the retag, letting a later start run a fresh 0.6 s timer.
			if(waiting) yield break;
			waiting = true;
			yield return new WaitForSeconds(Avoid);
			waiting = false;


			// Component.tag writes the same GameObject tag that Update branches on.
			tag = "AntHassugar";
		}
		
			/// <summary>
			/// Has no guard: one copy starts per Needmyspace trigger, each returning the ant to
			/// AntMain 0.6 s later.
			/// </summary>
			IEnumerator Wait2 (){

			yield return new WaitForSeconds(Avoid);


			tag = "AntMain";
		}
		
		IEnumerator WormGoback (){ // Just add some delay make sure worm in middle of go back home 

			// goingBack keeps one 34 s timer running, so the worm stays WormHasSugar that long
			// unless a callback retags it.
			if(goingBack) yield break;
			goingBack = true;
			yield return new WaitForSeconds(34);
			goingBack = false;


			tag = "Worm1";
		}
		
			IEnumerator WormStopASAP (){ // Let worm refind it way

			// Three seconds in WormStop, then three more in StunDworm through StundW, before the
			// worm is Worm1 again.
			yield return new WaitForSeconds(3);


			tag = "StunDworm";
		}
		
		IEnumerator StundW (){

			// Same guard pattern as Wait, with its own flag so a stun and a wait can overlap.
			if(stunned) yield break;
			stunned = true;
			yield return new WaitForSeconds(3);
			stunned = false;


			tag = "Worm1";
		}
		
		IEnumerator WormHead2head (){ // affect worm when worm hit worm 

			// Gives 0.4 s of backing up in WormHead before the stun.
			yield return new WaitForSeconds(0.4f);


			tag = "StunDworm";
		}
		
		IEnumerator AntWait (){

			yield return new WaitForSeconds(5);


			tag = "StunDworm";
		}
		
	
			
	/// <summary>
	/// StunDworm makes Update hold the worm in place and start StundW, which restores Worm1 after 3
	/// s.
	/// </summary>
	public void Halfdeadworm(){
			//Stop the task for dead go back home 
			gameObject.tag = "StunDworm";
			
	}
	

}
