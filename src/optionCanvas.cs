/*
 * Hides its object at start; popUpExitMenu shows it again.
 */
using UnityEngine;

public class optionCanvas : MonoBehaviour {

	void  Start (){
		
		gameObject.SetActive(false);
		
	}
	
	
	void  popUpExitMenu (){
		
		gameObject.SetActive(true);
		
		
		
	}
}
