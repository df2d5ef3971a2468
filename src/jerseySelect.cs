/*
 * Chooses one of fourteen jersey textures by index, applies it to a material and shows a team
 * label. It also publishes the index under the PlayerPrefs key "jno" every frame for the purchase
 * panel to read.
 */
using UnityEngine;
using UnityEngine.UI;


public class jerseySelect : MonoBehaviour {
	
	public Material jersey;
	public int jno;
	public Text jName;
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



	
	void  Start (){
		
		// Integer Random.Range leaves out the max, so the opening jersey is 0 to 12; index 13 is
		// reached only through JnoChange.
		jno = Random.Range(0,13);
		
		
	}
	
	
	/// <summary>
	/// Steps to the next jersey and wraps 13 back to 0.
	/// </summary>
	void  JnoChange (){
		
		
		jno++;
		if(jno > 13){
			jno = 0;
		}
		
		
	}
	
	
	void  Update (){
		
		PlayerPrefs.SetInt("jno", jno);
		if(jno == 0){
			// Setting mainTexture on this shared material reference changes it for every renderer
			// that uses the material.
			jersey.mainTexture = arsenal;
			jName.text = "Ars London";
		}
		if(jno == 1){
			jersey.mainTexture = atletico;
			jName.text = "Madrid Atl";
		}
		if(jno == 2){
			jersey.mainTexture = barcelona;
			jName.text = "Barc FC";
		}
		if(jno == 3){
			jersey.mainTexture = chelsea;
			jName.text = "London Che";
		}
		if(jno == 4){
			jersey.mainTexture = dortmunt;
			jName.text = "Brs Dortm";
		}
		if(jno == 5){
			jersey.mainTexture = inter;
			jName.text = "Milano Int";
		}
		if(jno == 6){
			jersey.mainTexture = juve;
			jName.text = "Yuve FC";
		}
		if(jno == 7){
			jersey.mainTexture = mancity;
			jName.text = "Mancy FC";
		}
		if(jno == 8){
			jersey.mainTexture = manu;
			jName.text = "Manunt FC";
		}
		if(jno == 9){
			jersey.mainTexture = milan;
			jName.text = "Miln FK";
		}
		if(jno == 10){
			jersey.mainTexture = munih;
			jName.text = "Byr Munic";
		}
		if(jno == 11){
			jersey.mainTexture = paris;
			jName.text = "Parys Saints";
		}
		if(jno == 12){
			jersey.mainTexture = porto;
			jName.text = "Port FC";
		}
		if(jno == 13){
			jersey.mainTexture = real;
			jName.text = "Madryd R";
		}
		
		
		
	}
}
