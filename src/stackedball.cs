/*
 * Relaunches the ball upward at 10, with random x and z from -4 to 4, whenever it stops exactly.
 */
using UnityEngine;

public class stackedball : MonoBehaviour {
	

	void  Start (){
	
	
	}
	
	
	void  Update (){
		
		if(GetComponent<Rigidbody>().velocity == new Vector3(0,0,0)){
			
			
			GetComponent<Rigidbody>().velocity = new Vector3(Random.Range(-4,5),10,Random.Range(-4,5));
		}
	}
}
