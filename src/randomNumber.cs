/*
 * Stores a fresh random float from 0.5 to 2.5, boxed as an object, every frame.
 */
using UnityEngine;

public class randomNumber : MonoBehaviour {
	
	
	public object RakipRandom;
	
	
	
	
	void  Start (){
		
		
	}
	
	void  Update (){
		
		RakipRandom = Random.Range(0.5f,2.5f);
	}
}
