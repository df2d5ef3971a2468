/*
 * Menu actions that load scenes, quit, pause and resume. Play speed is set to 1.5 on each game
 * load and on resume, while pause sets it to 0.
 */
using UnityEngine;

public class playGame : MonoBehaviour {

	
	public GameObject pauseButton;
	
	
	void  PlayGame (){
		Application.LoadLevel("game1player");
		Time.timeScale = 1.5f;
	}
	
	
	void  PlayGame2 (){
		Application.LoadLevel("game2player");
		Time.timeScale = 1.5f;
	}
	
	
	void  PlayGameTurnuva (){
		Application.LoadLevel("gameTurnuva");
		Time.timeScale = 1.5f;
	}
	
	
	/// <summary>
	/// Resets the tournament progress key to level 1 before loading, unlike PlayGameTurnuva, which
	/// keeps the key.
	/// </summary>
	void  PlayNewTurnuva (){
		PlayerPrefs.SetInt("CurrentLevel", 1);

		Application.LoadLevel("gameTurnuva");
		Time.timeScale = 1.5f;
		
		
	}
	
	
	void  TeamSelect (){
		
		Application.LoadLevel("teamSelect");
		
	}
	
	
	void  MainMenuGame (){
		Application.LoadLevel("mainMenu");
		
	}
	
	
	void  AppQuit (){
		
		
		Application.Quit();
		
		
	}
	
	
	void  PauseGame (){
		
		
		Time.timeScale = 0;
		
	}
	
	
	void  ResumeGame (){
		
		
		Time.timeScale = 1.5f;
		pauseButton.SetActive(false);
		
	}
	
	
	void  ResetScores (){
		
		PlayerPrefs.SetInt("CurrentLevel", 1);
		
		
	}
	
	
	void  TurnuvaMenu (){
		
		
		Application.LoadLevel("turnuvaMenu");
	}
}
