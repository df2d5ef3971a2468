/*
 * Keeps a physics-driven player in play and lets it jump and head the ball. FixedUpdate puts the
 * ball or the player back up when either falls below the field, shifts the centre of mass toward
 * the ball and zeroes the y component of the rotation; jump and the collision handler add forces.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class secondPlayer : MonoBehaviour {
	
	public Vector3 com;
	public Rigidbody rb;
	public Transform ball;
	public Transform KickSound;
	public Rigidbody rb2;
	public float dist;
	public float dist2;
	public float dist3;
	public GameObject PlayerText;
	
	
	public float distx;
	public float distz;
	public float velox;
	public float Massx;
	public float Massz;
	public float veloz;
	
	public Vector3 velo;
	public CrossPlatformInputManager joystick;
	
	
	void  Start (){
		
		Application.targetFrameRate = 30;
		
		
		
	}
	
	
	void  FixedUpdate (){
		
		distx = rb.position.x - ball.position.x;
		distz = rb.position.z - ball.position.z;

		velo = rb.velocity;
		
		
		
		// A centre of mass 2.2 below the body, with an x offset of 0.2 toward the side the ball is
		// on, tips the body toward the ball. Massz is not assigned here.
		if(distx<0){
			Massx = 0.2f;
		} else {Massx = -0.2f;}
		
		
		
		
		
		if(ball.position.y < -3){
			Vector3 ballPosition = ball.position;
			ballPosition.y = 20;
			ball.position = ballPosition;
		}

		if(rb.position.y < -2){
			Vector3 rbPosition = rb.position;
			rbPosition.y = 3;
			rb.position = rbPosition;
		}
		
		
		dist = Vector3.Distance(ball.position, rb.position);
		dist2 = Vector3.Distance(ball.position, rb2.position);
		
		
		rb.centerOfMass = new Vector3(Massx,-2.2f,Massz);
		
		
		
		
		
		Quaternion rotation = rb.rotation;
		rotation.y = 0;
		rb.rotation = rotation;
		
		
		
	}
	void  jump (){
		
		// Jumps only below height 5, and only when both horizontal speeds are within -3 to 3.
		if(rb.position.y < 5 && rb.velocity.x < 3 && rb.velocity.x > -3 && rb.velocity.z < 3 && rb.velocity.z > -3){
			rb.AddForce(rb.transform.up * 5000);
		}
		
		
	}
	
	
	void  OnCollisionEnter ( Collision col ){
		
		if(col.gameObject.name=="top"){
			
			if(rb.position.y > 2.25f){
				ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.up * 0.5f);
				ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right*-2);
				// The push along the ball's forward axis is -4 times its z, so a ball at z 3 gets
				// -12 and one at z -3 gets 12.
				ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.forward*-ball.position.z * 4);
				KickSound.GetComponent<AudioSource>().Play();
			}}
		
		
		
		
		
	}

}
