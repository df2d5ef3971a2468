/*
 * Shows the stored "HighScore" value as a level label, 0 when the key is absent.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class hihgScore : MonoBehaviour {

	public int highScore;
	public Text highScoreText;
 

	public void Start () {
		highScore	 = PlayerPrefs.GetInt ("HighScore");
		highScoreText.text = "High Score: Level "+highScore;



	}

}
