/*
 * Counts goals for one trigger volume. When a collider named "top" enters, it adds a point,
 * updates a UI text, plays a crowd sound and starts the Wait coroutine. The isGoal flag ties
 * OnTriggerEnter, Update and Wait together. While it is set, Update makes the six character
 * rigidbodies kinematic, damps every ball's bounce and slides each character toward a fixed spot.
 * Wait then respawns and relaunches the ball, releases the characters, restores bounce, picks one
 * of six ball kinds and clears isGoal.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

[System.Serializable]
public class goalDedectAway : MonoBehaviour
{

	/// <summary>
	/// Wait repositions and relaunches this ball, and Update copies its collider's bounciness into
	/// bounce every frame.
	/// </summary>
	public GameObject ball;


	
	/// <summary>
	/// The six ball variants, with matching floors below. Update lowers each collider's bounciness
	/// during a goal, and Wait restores it and leaves only the chosen variant active.
	/// </summary>
	public GameObject football;
	public GameObject cartoonbox;
	public GameObject basketball;
	public GameObject rugbyball;
	public GameObject tennisball;
	public GameObject beachball;
	
	public GameObject floorfootball;
	public GameObject floorcartoonbox;
	public GameObject floorbasketball;
	public GameObject floorrugbyball;
	public GameObject floortennisball;
	public GameObject floorbeachball;
	public Text scoreText;

	public int score;
	public Rigidbody player1;
	public Rigidbody player2;
	public Rigidbody player3;
	//------RAKİPLER------
	public Rigidbody rakip1;
	public Rigidbody rakip2;
	public Rigidbody rakip3;


	/// <summary>
	/// Glide speed in units per second, set to 10 in Start. At 60 frames per second that is about
	/// 0.167 units per frame.
	/// </summary>
	public float speed;
	public float speedTop;
	/// <summary>
	/// Stays set from the scoring trigger to the end of Wait, about six seconds. During that time
	/// further triggers are ignored.
	/// </summary>
	public bool isGoal;


	public float bounce;//ball rigidboady den gelecek
	public int ballselect;

	public Transform CrowdSound;
	public Transform whistlleSound;


	/// <summary>
	/// Overrides inspector values and shows 0 so the text matches the counter from the first frame.
	/// </summary>
	public void Start () {
		speed=10;
		speedTop=5;
		score = 0;
		UpdateScore ();

	}

	/// <summary>
	/// The !isGoal check keeps a ball that lingers in or re-enters the trigger during the reset
	/// from scoring twice.
	/// </summary>
	public void OnTriggerEnter (Collider col) {
		if (col.gameObject.name == "top" && !isGoal) {
			isGoal = true;
			AddScore (1);
			UpdateScore ();
			CrowdSound.GetComponent<AudioSource>().Play();//KALABALIK SESİ
			StartCoroutine (Wait ());



		}
			
	}

	

	// Update is called once per frame
	public void Update () {
		

		// The score is written to PlayerPrefs under "rakipScore" every frame, so the stored value
		// always tracks the counter.
		PlayerPrefs.SetInt ("rakipScore", score);
		bounce=ball.GetComponent<Collider>().material.bounciness;


		//-------------------------------------OPTİMİZASYON---------------------------
		if (isGoal==true) {//GOL  YEDIKTEN SONRA CHARACTERLER KOIDNOLACAK
			// Kinematic bodies ignore forces and collisions, so the MoveTowards steps below place
			// the characters without physics pushing back.
			player1.isKinematic = true;
			player2.isKinematic = true;
			player3.isKinematic = true;
			rakip1.isKinematic = true;
			rakip2.isKinematic = true;
			rakip3.isKinematic = true;
			//TOPUN DURMASI İCİN     
			football.GetComponent<Collider>().material.bounciness=0.001f;
			cartoonbox.GetComponent<Collider>().material.bounciness=0.001f;
			basketball.GetComponent<Collider>().material.bounciness=0.001f;
			rugbyball.GetComponent<Collider>().material.bounciness=0.001f;
			tennisball.GetComponent<Collider>().material.bounciness=0.001f;
			beachball.GetComponent<Collider>().material.bounciness=0.001f;
			//----------------------------------------------------------
			
			var step = speed * Time.deltaTime; // calculate distance to move (sabit gitmesi icin)
			
			player1.transform.position = Vector3.MoveTowards(player1.transform.position, new Vector3(-7, 2.5f, 0), step);
			player2.transform.position = Vector3.MoveTowards(player2.transform.position, new Vector3(-14,2.5f, 0), step);
			player3.transform.position = Vector3.MoveTowards(player3.transform.position, new Vector3(-20, 2.5f, 0), step);

			rakip1.transform.position = Vector3.MoveTowards(rakip1.transform.position, new Vector3(1.2f, 2.5f, 0), step);
			rakip2.transform.position = Vector3.MoveTowards(rakip2.transform.position, new Vector3(7.2f, 2.5f, 0), step);
			rakip3.transform.position = Vector3.MoveTowards(rakip3.transform.position, new Vector3(14.1f, 2.5f, 0), step);
			
			
			//tarafsız
			
			Quaternion rot1 = player1.transform.rotation;		
			// Zeroing the x component here and the z component below removes tilt, leaving only
			// the y and w parts of each rotation.
			rot1.x = 0;
			player1.transform.rotation = rot1;
			
			Quaternion rot2 = player2.transform.rotation;		
			rot2.x = 0;
			player2.transform.rotation = rot2;
			
			Quaternion rot3 = player3.transform.rotation;		
			rot3.x = 0;
			player3.transform.rotation = rot3;
			
			
			Quaternion rot4 = rakip1.transform.rotation;		
			rot4.x = 0;
			rakip1.transform.rotation = rot4;
			
			Quaternion rot5 = rakip2.transform.rotation;		
			rot5.x = 0;
			rakip2.transform.rotation = rot5;
			
			Quaternion rot6 = rakip3.transform.rotation;		
			rot6.x = 0;
			rakip3.transform.rotation = rot6;
			
			
			
			Quaternion rot7 = player1.transform.rotation;		
			rot7.z = 0;
			player1.transform.rotation = rot7;
			
			Quaternion rot8 = player2.transform.rotation;		
			rot8.z = 0;
			player2.transform.rotation = rot8;
			
			Quaternion rot9 = player3.transform.rotation;		
			rot9.z = 0;
			player3.transform.rotation = rot9;
			
			Quaternion rot10 = rakip1.transform.rotation;		
			rot10.z = 0;
			rakip1.transform.rotation = rot10;
			
			Quaternion rot11 = rakip2.transform.rotation;		
			rot11.z = 0;
			rakip2.transform.rotation = rot11;
			
			Quaternion rot12 = rakip3.transform.rotation;		
			rot12.z = 0;
			rakip3.transform.rotation = rot12;
			
	
			
	
		}//-------------------------------------OPTİMİZASYON---------------------------
		
		
	}
	
	/// <summary>
	/// A negative value lowers the score; there is no floor.
	/// </summary>
	public void AddScore(int newScoreValue){
		score += newScoreValue;
		UpdateScore();
	}

	public void UpdateScore(){
		scoreText.text = string.Empty + score;
	}




	/// <summary>
	/// The crowd sound gets four seconds before the ball is lifted to (-3, 12, 0). The ball is then
	/// held kinematic for two more seconds so it cannot fall early.
	/// </summary>
	IEnumerator  Wait(){
		//----------------TOP RESETLENME------------------------
		yield return new WaitForSeconds(4);
		ball.GetComponent<Rigidbody>().isKinematic = true;
		ball.transform.position = new Vector3 (-3, 12, 0);

		//-------------------------------------------------------
		yield return new WaitForSeconds(2);

		// Physics is re-enabled first so that the random velocity assigned below takes effect.
		ball.GetComponent<Rigidbody>().isKinematic = false;

		//------KARAKTER KONTROLÜ-------
		player1.isKinematic = false;
		player2.isKinematic = false;
		player3.isKinematic = false;
		rakip1.isKinematic = false;
		rakip2.isKinematic = false;
		rakip3.isKinematic = false;
		//----------------------------WHİSTLLE SES



		whistlleSound.GetComponent<AudioSource>().Play();


		//-------BALL ESNEK NESNESİ-------------
		ball.GetComponent<Rigidbody>().velocity = new Vector3(Random.Range(-4, 5),5,Random.Range(-4, 5));
			// The integer Random.Range above excludes its upper bound, so the launch uses x and z
			// from -4 to 4 with an upward 5. No yield separates this restore from clearing isGoal,
			// so the next Update no longer overwrites these values with 0.001.
			football.GetComponent<Collider>().material.bounciness=0.9f;
			cartoonbox.GetComponent<Collider>().material.bounciness=0.2f;
			basketball.GetComponent<Collider>().material.bounciness=0.95f;
			rugbyball.GetComponent<Collider>().material.bounciness=0.85f;
			tennisball.GetComponent<Collider>().material.bounciness=0.95f;
			beachball.GetComponent<Collider>().material.bounciness=0.8f;
		
		

		//------TOP RANDOM---------
		ballselect = Random.Range(0, 6);
		// Random.Range(0, 6) yields 0 to 5, so exactly one case runs. It activates one ball and
		// its floor and deactivates the other ten objects.
		switch (ballselect) {	//TOPLARI AKTİF DEAKTİF YAPIYOR    
		case 0:
			football.SetActive (true);
			cartoonbox.SetActive (false);
			basketball.SetActive (false);
			rugbyball.SetActive (false);
			tennisball.SetActive (false);
			beachball.SetActive (false);
			
			floorfootball.SetActive (true);
			floorcartoonbox.SetActive (false);
			floorbasketball.SetActive (false);
			floorrugbyball.SetActive (false);
			floortennisball.SetActive (false);
			floorbeachball.SetActive (false);
			
			break;
		case 1:
			football.SetActive (false);
			cartoonbox.SetActive (true);
			basketball.SetActive (false);
			rugbyball.SetActive (false);
			tennisball.SetActive (false);
			beachball.SetActive (false);
			
			floorfootball.SetActive (false);
			floorcartoonbox.SetActive (true);
			floorbasketball.SetActive (false);
			floorrugbyball.SetActive (false);
			floortennisball.SetActive (false);
			floorbeachball.SetActive (false);
			
			break;
		case 2:
			football.SetActive (false);
			cartoonbox.SetActive (false);
			basketball.SetActive (true);
			rugbyball.SetActive (false);
			tennisball.SetActive (false);
			beachball.SetActive (false);
			
			floorfootball.SetActive (false);
			floorcartoonbox.SetActive (false);
			floorbasketball.SetActive (true);
			floorrugbyball.SetActive (false);
			floortennisball.SetActive (false);
			floorbeachball.SetActive (false);
			
			break;
		case 3:
			football.SetActive (false);
			cartoonbox.SetActive (false);
			basketball.SetActive (false);
			rugbyball.SetActive (true);
			tennisball.SetActive (false);
			beachball.SetActive (false);
			
			floorfootball.SetActive (false);
			floorcartoonbox.SetActive (false);
			floorbasketball.SetActive (false);
			floorrugbyball.SetActive (true);
			floortennisball.SetActive (false);
			floorbeachball.SetActive (false);
			
			break;
		case 4:
			football.SetActive (false);
			cartoonbox.SetActive (false);
			basketball.SetActive (false);
			rugbyball.SetActive (false);
			tennisball.SetActive (true);
			beachball.SetActive (false);
			
			floorfootball.SetActive (false);
			floorcartoonbox.SetActive (false);
			floorbasketball.SetActive (false);
			floorrugbyball.SetActive (false);
			floortennisball.SetActive (true);
			floorbeachball.SetActive (false);
			
			break;
		case 5:
			football.SetActive (false);
			cartoonbox.SetActive (false);
			basketball.SetActive (false);
			rugbyball.SetActive (false);
			tennisball.SetActive (false);
			beachball.SetActive (true);
			
			floorfootball.SetActive (false);
			floorcartoonbox.SetActive (false);
			floorbasketball.SetActive (false);
			floorrugbyball.SetActive (false);
			floortennisball.SetActive (false);
			floorbeachball.SetActive (true);
			
			break;
		}
		// Cleared last so Update stops pinning the scene and new goals count only once the new
		// ball is live.
		isGoal = false;
	}

}
