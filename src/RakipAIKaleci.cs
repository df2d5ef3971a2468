/*
 * Moves an opponent rigidbody that hops on a fixed timer, leans its centre of mass by position and
 * knocks the ball away. Jump adds an upward force only when the body is below 2.8 and its x and z
 * speeds are each strictly between -3 and 3. FixedUpdate returns a fallen body to y = 3 and sets
 * the centre of mass each physics step. When the body is above 2.7 and touches the ball, the
 * ball's rotation is reset before it is pushed 30 up and 100 against its right axis.
 */
using System;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

[Serializable]
public class RakipAIKaleci : MonoBehaviour
{
    public Transform KickSound;
    public float rot;
    public Vector3 com;
    public float frekans;
    public Transform ball;
    public float velox;
    public float Massx;
    public float Massz;
    public float veloz;
    public Rigidbody rb;
    public float dist;
    public Vector3 velo;
    public float distx;
    public float distz;
    
    public virtual void Start()
    {
        rb = GetComponent<Rigidbody>();
        rot = 0;
        // Jump repeats every 2 seconds after 1 second.
        InvokeRepeating("Jump", 1.0F, 2.0F);
    }
    
    public virtual void Jump()
    {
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
    
    public virtual void FixedUpdate()
    {
        distx = rb.position.x - ball.position.x;
        distz = rb.position.z - ball.position.z;
        dist = Vector3.Distance(ball.position, rb.position);
        velo = rb.velocity;
        // A body that falls below y = -2 is put back at y = 3, keeping its x and z.
        if(rb.position.y < -2)
        {
            Vector3 position = rb.position;
            position.y = 3;
            rb.position = position;
        }
        if(dist < 5)
        {
            frekans = 1;
        }
        else
        {
            frekans = 10;
        }
        // Below x = 9 the offset is fixed at 1 on x and 0.3 toward z = 0. From x = 9 up it points
        // toward the ball at a tenth of the distance: body x 12, z 2 and ball x 2, z -1 give Massx
        // -1 and Massz -0.3.
        if(rb.position.x < 9)
        {
            Massx = 1;
            if(rb.position.z < 0)
            {
                Massz = 0.3F;
            }
            else
            {
                Massz = -0.3F;
            }
        }
        else
        {
            Massx = distx / -10;
            Massz = distz / -10;
        }
        rb.centerOfMass = new Vector3(Massx, -2.2F, Massz);
        Quaternion rotation = rb.rotation;
        rotation.y = rot;
        rb.rotation = rotation;
    }
    
    public virtual void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.name == "top")
        {
            //----------------------------------topa sekme///////////////////
            if(rb.position.y > 2.7F)
            {
                // The quaternion's x, y and z are zeroed in turn, so the up and right axes used
                // below come from the rotation left after this reset, not from how the ball was
                // spinning.
                Quaternion rotation = ball.rotation;
                rotation.x = 0;
                ball.rotation = rotation;
                rotation = ball.rotation;
                rotation.y = 0;
                ball.rotation = rotation;
                rotation = ball.rotation;
                rotation.z = 0;
                ball.rotation = rotation;
                ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.up * 30);
                ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right *  - 100);
                KickSound.GetComponent<AudioSource>().Play();
            }
        }
    }
}
