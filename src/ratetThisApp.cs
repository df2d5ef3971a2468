/*
 * Opens the app's store page through a market link.
 */
using UnityEngine;

public class ratetThisApp : MonoBehaviour {


	void  Rate (){
		
		Application.OpenURL("market://details?id=com.dorderia.football.evo");
		
		
	}
}
