using UnityEngine;

public class Appdontsleep : MonoBehaviour
{


	// This for mobile dont need sleep it will not sleep (cant be black sreen idle)
	
	
	void Start(){
		
		// Keeps the display from dimming or locking while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		
	}
	}
