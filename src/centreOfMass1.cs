/*
 * Steers a player rigidbody toward the ball by shifting its centre of mass, and kicks the ball on
 * contact. Each physics step, FixedUpdate offsets the centre of mass 0.2 toward the ball on x and
 * overwrites the rotation's y component with 0. It also returns a ball below y = -3 to y = 20 and
 * a body below y = -2 to y = 3. jump is public and adds an upward force only within set height and
 * speed limits.
 */
using System;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

[Serializable]
public class centreOfMass1 : MonoBehaviour
{
    public Transform KickSound;
    public Vector3 com;
    public Transform ball;
    public float velox;
    public float Massx;
    public float Massz;
    public float veloz;
    public Rigidbody rb;
    public Rigidbody rb2;
    public float dist;
    public float dist2;
    public float dist3;
    public GameObject PlayerText;
    public Vector3 velo;
    public CrossPlatformInputManager joystick;
    public float distx;
    public float distz;
    
    public virtual void Start()
    {
        // This target frame rate applies to the whole application, not just this object.
        Application.targetFrameRate = 30;
    }
    
    public virtual void FixedUpdate()
    {
        distx = rb.position.x - ball.position.x;
        distz = rb.position.z - ball.position.z;
        velo = rb.velocity;
        if(distx > 0)
        {
            Massx = -0.2F;
        }
        else
        {
            Massx = 0.2F;
        }
        if(ball.position.y < -3)
        {
            Vector3 ballPosition = ball.position;
            ballPosition.y = 20;
            ball.position = ballPosition;
        }
        if(rb.position.y < -2)
        {
            Vector3 position = rb.position;
            position.y = 3;
            rb.position = position;
        }
        dist = Vector3.Distance(ball.position, rb.position);
        dist2 = Vector3.Distance(ball.position, rb2.position);
        // Massz is not assigned in this class, so the z offset is its serialized value.
        rb.centerOfMass = new Vector3(Massx, -2.2F, Massz);
        Quaternion rotation = rb.rotation;
        rotation.y = 0;
        rb.rotation = rotation;
    }
    
    public virtual void jump()
    {
        // The body must be below 5 and its x and z speeds must each be strictly between -3 and 3;
        // a speed of exactly 3 blocks the jump.
        if(rb.position.y < 5)
        {
            if(rb.velocity.x < 3)
            {
                if(rb.velocity.x > -3)
                {
                    if(rb.velocity.z < 3)
                    {
                        if(rb.velocity.z > -3)
                        {
                            rb.AddForce(rb.transform.up * 5000);
                        }
                    }
                }
            }
        }
    }
    
    public virtual void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.name == "top")
        {
            if(rb.position.y > 2.25F)
            {
                // This is the same push as in RakipAI: 0.5 up, 2 along the ball's right axis and
                // -4 times its z along its forward axis, applied only above height 2.25.
                ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.up * 0.5F);
                ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right * 2);
                ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.forward * - ball.position.z * 4);
                KickSound.GetComponent<AudioSource>().Play();
            }
        }
    }
}
