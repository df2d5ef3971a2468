/*
 * Runs a timed tournament match. Start freezes the players, the opponents and the ball as
 * kinematic, and Wait releases them after a countdown with a whistle and a random kick-off. Update
 * counts the clock down; once it runs out, it shows the win, loss or draw screen from the scores
 * in PlayerPrefs and freezes everything again. PauseGame and ResumeGame switch timeScale between 0
 * and 1.5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class startGameTurnuva : MonoBehaviour {
	public GameObject ball;
	public GameObject whistle;
	public int timer;
	
	public Text timeText;
	public Rigidbody player1;
	public Rigidbody player2;
	public Rigidbody player3;
	
	public	Rigidbody	rakip1;
	public	Rigidbody	rakip2;
	public	Rigidbody	rakip3;
	
	public Text matchTimerText;
	public Text matchTimerTextKopya;
	
	
	
	public int matchTimer;
	
	public	GameObject	gameOverCanvas;
	public	GameObject	gamePauseCanvas;
	public GameObject	gameWinCanvas;
	public GameObject winText;
	public GameObject lostText;
	public GameObject drawText;
	public int	playerScore;
	public int	rakipScore;
	
	
	
	
	
	
	
	public bool whistleIsPlayed;
	
	
	void  Start (){
		Time.timeScale = 1.5f;
		
		whistleIsPlayed = false;
		
		winText.SetActive(false);
		
		matchTimerText.enabled = false;
		
		gameObject.GetComponent<AudioSource>().Play();
		
		player1.isKinematic = true;
		
		player2.isKinematic = true;
		
		player3.isKinematic = true;
		
		rakip1.isKinematic = true;
		
		rakip2.isKinematic = true;
		
		rakip3.isKinematic = true;
		
		ball.GetComponent<Rigidbody>().isKinematic = true;
		
		StartCoroutine(Wait());
		
	}
	
	
	void  Update (){
		
		// Time.timeSinceLevelLoad runs on scaled time, so dividing by 1.5 gives seconds at normal
		// speed. After 30 scaled seconds, the clock shows 93 - 20 = 73.
		matchTimer = (int)(93-Time.timeSinceLevelLoad/1.5f);

		matchTimerText.text = ""+matchTimer;
		
		
		timer = (int)(4-Time.timeSinceLevelLoad/1.5f);
		
		timeText.text = ""+timer;
		
		// The cast truncates, so timer drops below 1 just after t/1.5 passes 3, which is 4.5
		// scaled seconds, the same moment Wait releases the bodies.
		if(timer <1){
			
			timeText.enabled = false;
			
			
		}
		playerScore = PlayerPrefs.GetInt("playerScore");
		rakipScore = PlayerPrefs.GetInt("rakipScore");
		
		
		
		// This block runs every frame after the end, so the result canvas and the kinematic freeze
		// are applied again each time; whistleIsPlayed keeps the whistle to one play. A draw uses
		// gameOverCanvas, as a loss does.
		if(Time.timeSinceLevelLoad/1.5f > 93.00f){
			
			matchTimerText.enabled = false;
			
			matchTimerTextKopya.enabled = true;
			
			
			
			if(playerScore > rakipScore){
				winText.SetActive(true);
				gameWinCanvas.SetActive(true);
				
			} else if(playerScore < rakipScore){
				lostText.SetActive(true);
				gameOverCanvas.SetActive(true);
				
			} else {
				drawText.SetActive(true);
				gameOverCanvas.SetActive(true);
			}
			
			if(whistle.GetComponent<AudioSource>().isPlaying == false && whistleIsPlayed == false){
				
				
				
				whistle.GetComponent<AudioSource>().Play();
				
				whistleIsPlayed = true;
				
				
				
				
			}
			
			player1.isKinematic = true;
			
			player2.isKinematic = true;
			
			player3.isKinematic = true;
			
			rakip1.isKinematic = true;
			
			rakip2.isKinematic = true;
			
			rakip3.isKinematic = true;
			
			ball.GetComponent<Rigidbody>().isKinematic = true;
			
			
			
			
		}
		
		
		
		
	}
	
	
	IEnumerator  Wait (){
		// This is 4.5 scaled seconds, about 3 real seconds at timeScale 1.5; a pause during the
		// wait holds it back.
		yield return new WaitForSeconds(4.5f);
		
		
		ball.GetComponent<Rigidbody>().isKinematic = false;
		player1.isKinematic = false;
		player2.isKinematic = false;
		player3.isKinematic = false;
		
		rakip1.isKinematic = false;
		rakip2.isKinematic = false;
		rakip3.isKinematic = false;
		whistle.GetComponent<AudioSource>().Play();
		
		// x and z are whole numbers from -4 to 4, while the upward push is always 5.
		ball.GetComponent<Rigidbody>().velocity = new Vector3(Random.Range(-4,5),5,Random.Range(-4,5));
		
		
		matchTimerText.enabled = true;
		
		matchTimerTextKopya.enabled = false;
		
		// Setting timeScale to 1.5 here undoes any pause made during the countdown.
		Time.timeScale = 1.5f;
	}
	
	
	void  PauseGame (){
		
		gamePauseCanvas.SetActive(true);
		
		
		
		Time.timeScale = 0;
	}
	
	
	void  ResumeGame (){
		
		
		
		Time.timeScale = 1.5f;
		gamePauseCanvas.SetActive(false);
	}
}
