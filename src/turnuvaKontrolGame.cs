/*
 * Shows the current and best stored level like the tournament screen, without opponent details,
 * and advances the saved level in Listup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class turnuvaKontrolGame : MonoBehaviour {
	
	public int listNo;
	public int highScore;
	public Text currentLevelText;
	public Text highScoreText;
	public Text rakipText;
	public GameObject champText;

	public void Start () {
		highScore=PlayerPrefs.GetInt("HighScore");
		listNo = PlayerPrefs.GetInt("CurrentLevel");
		if(listNo==0)listNo=1;
		if(listNo>highScore){highScore=listNo;}
		PlayerPrefs.SetInt("HighScore",highScore);
		currentLevelText.text = "Current : Level " + listNo;
		highScoreText.text = "Best : Level " + highScore;
	}
	
	/// <summary>
	/// At 15 the level stays at 15 and the champion object is shown instead, so repeated calls keep
	/// saving 15.
	/// </summary>
	public void Listup () {
		if(listNo<15) listNo++;
		else champText.SetActive(true);
		PlayerPrefs.SetInt("CurrentLevel",listNo);
	}
}
