/*
 * Shows the current and best level stored in PlayerPrefs, and dresses the jersey material and
 * opponent label for the current level, while Listup advances the saved level. Listup changes
 * neither the labels nor the jersey, so a new level shows only when Start runs again and reads it
 * back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class turnuvaKontrol : MonoBehaviour {
	public int listNo;
	public int highScore;
	public Material jersey;
	public Text currentLevelText;
	public Text highScoreText;
	public Text rakipText;

	public Texture arsenal;
	public Texture atletico;
	public Texture barcelona;
	public Texture chelsea;
	public Texture dortmunt;
	public Texture inter;
	public Texture juve;
	public Texture mancity;
	public Texture manu;
	public Texture milan;
	public Texture munih;
	public Texture paris;
	public Texture porto;
	public Texture real;

	// Use this for initialization
	public void Start () {
		// GetInt yields 0 when the key is missing, so a first run lands on level 1.
		highScore=PlayerPrefs.GetInt("HighScore");
		listNo = PlayerPrefs.GetInt("CurrentLevel");
		if(listNo==0)listNo=1;
		// The best level only rises: a stored best of 5 with current 7 becomes 7, while current 3
		// keeps 5; the result is saved at once.
		if(listNo>highScore){highScore=listNo;}
		PlayerPrefs.SetInt("HighScore",highScore);
		currentLevelText.text = "Current : Level " + listNo;
		highScoreText.text = "Best : Level " + highScore;
		// Levels 1 to 14 each pick a texture and a label; level 15 matches no branch, so the
		// jersey and opponent label keep what they already held.
		if(listNo==1){ this.jersey.mainTexture=inter; rakipText.text="Milano Int 1/14";}
		if(listNo==2){ this.jersey.mainTexture = milan;rakipText.text="Miln FK 2/14";}
		if(listNo==3){ this.jersey.mainTexture = manu;rakipText.text="Manunt FC 3/14";}
		if(listNo==4){ this.jersey.mainTexture = porto;rakipText.text="Port FC 4/14";}
		if(listNo==5){ this.jersey.mainTexture = arsenal;rakipText.text="Ars London 5/14";}
		if(listNo==6){ this.jersey.mainTexture = dortmunt;rakipText.text="Brs Dortm 6/14";}
		if(listNo==7){ this.jersey.mainTexture = chelsea;rakipText.text="London Che 7/14";}
		if(listNo==8){ this.jersey.mainTexture = mancity;rakipText.text="Mancy FC 8/14";}
		if(listNo==9){ this.jersey.mainTexture = paris;rakipText.text="Parys Saints 9/14";}
		if(listNo==10) {this.jersey.mainTexture = atletico;rakipText.text="Madrid Atl 10/14";}
		if(listNo==11) {this.jersey.mainTexture = juve;rakipText.text="Yuve FC 11/14";}
		if(listNo==12) {this.jersey.mainTexture = barcelona;rakipText.text="Barc FC 12/14";}
		if(listNo==13) {this.jersey.mainTexture = munih;rakipText.text="Byr Munic 13/14";}
		if(listNo==14) {this.jersey.mainTexture = real;rakipText.text="Madryd R 14/14";}
	}
	public void Listup () {
		// Levels below 15 are incremented; after 15, the champion's level as in the game, it
		// wraps to 1.
		if(listNo<15) listNo++;
		else listNo=1;
		// Only CurrentLevel is saved here; HighScore catches up on the next Start.
		PlayerPrefs.SetInt("CurrentLevel",listNo);
	}
}
