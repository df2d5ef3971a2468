using UnityEngine;

public class randomStart : MonoBehaviour {

	void  Start (){
		
		// Random.Range with int arguments gives whole numbers from -4 to 3.
		GetComponent<Rigidbody>().velocity = new Vector3(Random.Range(-4,4),5,Random.Range(-4,4));
		
	}
}
