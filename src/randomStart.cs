using UnityEngine;

public class randomStart : MonoBehaviour {

	void  Start (){
		
		// Random.Range with int arguments leaves out the max, so this gives whole numbers from -4 to 4.
		GetComponent<Rigidbody>().velocity = new Vector3(Random.Range(-4,5),5,Random.Range(-4,5));
		
	}
}
