/*
 * Steers a second player rigidbody from the "Horizontal2" and "Vertical2" input axes by moving its
 * centre of mass, and kicks the ball on contact. Each physics step, FixedUpdate returns a body
 * fallen below y = -2 to y = 3, records distances to the ball, shows PlayerText and zeroes the
 * rotation's y component. jump adds an upward force only when the body is low and slow. When the
 * body is above 2.25 and touches the ball, the ball's rotation is reset and then the ball is
 * pushed.
 */
using System;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

[Serializable]
public class centreOfMass2 : MonoBehaviour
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
    public Rigidbody rb3;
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
        Application.targetFrameRate = 30;
    }
    
    public virtual void FixedUpdate()
    {
        distx = rb.position.x - ball.position.x;
        distz = rb.position.z - ball.position.z;
        velo = rb.velocity;
        if(rb.position.y < -2)
        {
            Vector3 position = rb.position;
            position.y = 3;
            rb.position = position;
        }
        dist = Vector3.Distance(ball.position, rb.position);
        dist2 = Vector3.Distance(ball.position, rb2.position);
        dist3 = Vector3.Distance(ball.position, rb3.position);
        // Each axis is scaled by 2, so full deflection gives an offset of 2 and an axis value of
        // 0.5 gives 1.
        Massx = CrossPlatformInputManager.GetAxis("Horizontal2") * 2;
        Massz = CrossPlatformInputManager.GetAxis("Vertical2") * 2;
        // PlayerText is activated on every physics step, so deactivating it elsewhere lasts at
        // most until the next step.
        PlayerText.SetActive(true);
        rb.centerOfMass = new Vector3(Massx, -2.2F, Massz);
        Quaternion rotation = rb.rotation;
        rotation.y = 0;
        rb.rotation = rotation;
    }
    
    public virtual void jump()
    {
        // This is stricter than centreOfMass1: the body must be below 2.8, the force is 4000, and
        // x and z speeds must each be strictly between -3 and 3.
        if(rb.position.y < 2.8F)
        {
            if(rb.velocity.x < 3)
            {
                if(rb.velocity.x > -3)
                {
                    if(rb.velocity.z < 3)
                    {
                        if(rb.velocity.z > -3)
                        {
                            rb.AddForce(rb.transform.up * 4000);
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
            //----------------------------------topa sekme///////////////////
            
            if(rb.position.y > 2.25F)
            {
                // Zeroing x, y and z leaves only w, so the right and forward axes used for the
                // push come from the reset rotation.
                Quaternion rotation = ball.rotation;
                rotation.x = 0;
                ball.rotation = rotation;
                rotation = ball.rotation;
                rotation.y = 0;
                ball.rotation = rotation;
                rotation = ball.rotation;
                rotation.z = 0;
                ball.rotation = rotation;
                ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.up * 10);
                ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right *  - 50);
                // The forward push is -4 times the ball's z, so z = -2 gives a factor of 8.
                ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.forward * - ball.position.z * 4);
                KickSound.GetComponent<AudioSource>().Play();
            }
        }
    }
}
