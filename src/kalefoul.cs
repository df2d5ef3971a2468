/*
 * Raises a wall when all three players have stood in the trigger zone for ten seconds, and sounds
 * a buzzer while it is up; otherwise it lowers the wall. Trigger events set one presence flag per
 * player name, and Update moves duvar toward the raised or lowered spot.
 */
using UnityEngine;
using System.Collections;

public class kalefoul : MonoBehaviour {
	
	public Transform duvar;
	public bool foul;
	public Transform buzzer;
	public int no1;
	public int no2;
	public int no3;
	public int noToplam;


	void  Start (){
		foul = false;
		
	}

	void  OnTriggerEnter ( Collider col ){

		if(col.gameObject.name == "Player1") no1 = 1;
		if(col.gameObject.name == "Player2") no2 = 1;
		if(col.gameObject.name == "Player3") no3 = 1;

		noToplam = no1 + no2 + no3;
		
		// Each time the total reaches 3 a new 10-second wait starts; if a player leaves, the wait
		// stops and Update clears foul at once.
		if(noToplam == 3)
			StartCoroutine(Wait());
		
		
	}
	
	
	void  OnTriggerExit ( Collider col ){
		
		if(col.gameObject.name == "Player1") no1 = 0;
		if(col.gameObject.name == "Player2") no2 = 0;
		if(col.gameObject.name == "Player3") no3 = 0;
		
		noToplam = no1 + no2 + no3;
		if(noToplam != 3) StopAllCoroutines();
		
		
	}
	
	
	
	
	/// <summary>
	/// WaitForSeconds counts scaled time, so with timeScale at 1.5 this ends after about 6.7 real
	/// seconds.
	/// </summary>
	IEnumerator  Wait (){
		yield return new WaitForSeconds(10);
		
		foul = true;
		
		
		
	}
	
	
	void  Update (){

		if(noToplam != 3)
			foul = false;
		

		// At 10 units per second, the 11.5 unit drop from y 4.5 to -7 takes about 1.15 seconds.
		if(foul == false)
			duvar.position = Vector3.MoveTowards(duvar.position, new Vector3(19.56f,-7f,0), 10 * Time.deltaTime);
		
		if(foul == true){
			duvar.position = Vector3.MoveTowards(duvar.position, new Vector3(19.56f,4.5f,0), 10 * Time.deltaTime);
			if(!buzzer.GetComponent<AudioSource>().isPlaying)
				buzzer.GetComponent<AudioSource>().Play();
		}
		
		
	}
}
