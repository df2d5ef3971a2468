/*
 * Hides its own object as soon as it starts.
 */
using UnityEngine;

public class setActive : MonoBehaviour {


	void  Start (){
		
		gameObject.SetActive(false);
		
	}
}
