using UnityEngine;
using UnityEngine.UI;

public class DeadsheepControl : MonoBehaviour
{

    /// <summary>
    /// Static so Deadsheepoint can count directly; Start zeroes it whenever this component starts.
    /// </summary>
    public static int deadsheepCount = 0;

	// Use this for initialization
	void Start () {
		
        deadsheepCount = 0;
	}
	
	// Update is called once per frame
	void Update () {

        // Saved under "Score21" every frame.
        PlayerPrefs.SetInt("Score21", deadsheepCount);

	}
    
    void  OnGUI ()

    {
      

        string txt = "    Sheep:" + deadsheepCount;
        GetComponent<Text>().text = txt;
        }
 
                    
                        
		
	
}
