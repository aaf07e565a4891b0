/*
 * Once a second, starting one second in, sets the loadbar's width to the saved playerarmor float,
 * with height 23.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ArmorPLUI : MonoBehaviour
{
	
	//Loadbar Ready to load green loadbar
	public Transform loadbar;
	
	float timer;
	
	void Start()
	{
		timer = 1f;
		
	}
  	void Update(){
		timer -= Time.deltaTime;
		
		if(timer < 0){
		
		RectTransform temp = loadbar.GetComponent<RectTransform>();
		temp.sizeDelta = new Vector2(PlayerPrefs.GetFloat("playerarmor"),23); //loadbar update 
		timer = 1f;
		}
		
	}
	}
