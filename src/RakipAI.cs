/*
 * Drives an opponent rigidbody that jumps at the ball and pushes it on contact. Start picks the
 * jump period frekans and shoot from the texture name of rakipF's material, then schedules
 * PeriodicJump at that period. Each physics step, FixedUpdate measures the offset to the ball and
 * calls Jump when the ball is in reach overhead. It also offsets the centre of mass toward the
 * ball and overwrites the rotation. The jumped flag, set by either jump method, blocks further
 * jumps until OnCollisionEnter sees a landing contact.
 */
using System;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

[Serializable]
public class RakipAI : MonoBehaviour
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
    public Rigidbody rb2;
    public float dist;
    public float dist2;
    public float dist3;
    public Vector3 velo;
    public float distx;
    public float disty;
    public float shoot;
    public bool jumped;
    public GameObject rakipF;
    public GameObject Leg;
    
    public virtual void Start()
    {
        jumped = false;
        SkinnedMeshRenderer rakip = rakipF.GetComponent<SkinnedMeshRenderer>();
        // Fourteen texture names are tested independently. Across them shoot drops by 2 per name
        // from 76 to 50, while frekans mostly rises from 2.7 to 3.22. If no name matches, both
        // keep their serialized values.
        if(rakip.material.mainTexture.name == "real")
        {
            frekans = 2.7F;
            shoot = 76;
        }
        if(rakip.material.mainTexture.name == "munih")
        {
            frekans = 2.74F;
            shoot = 74;
        }
        if(rakip.material.mainTexture.name == "barcelona")
        {
            frekans = 2.78F;
            shoot = 72;
        }
        if(rakip.material.mainTexture.name == "atletico")
        {
            frekans = 2.86F;
            shoot = 70;
        }
        if(rakip.material.mainTexture.name == "juve")
        {
            frekans = 2.82F;
            shoot = 68;
        }
        if(rakip.material.mainTexture.name == "paris")
        {
            frekans = 2.9F;
            shoot = 66;
        }
        if(rakip.material.mainTexture.name == "chelsea")
        {
            frekans = 2.98F;
            shoot = 64;
        }
        if(rakip.material.mainTexture.name == "dortmunt")
        {
            frekans = 3.02F;
            shoot = 62;
        }
        if(rakip.material.mainTexture.name == "arsenal")
        {
            frekans = 3.06F;
            shoot = 60;
        }
        if(rakip.material.mainTexture.name == "porto")
        {
            frekans = 3.1F;
            shoot = 58;
        }
        if(rakip.material.mainTexture.name == "mancity")
        {
            frekans = 2.94F;
            shoot = 56;
        }
        if(rakip.material.mainTexture.name == "manu")
        {
            frekans = 3.14F;
            shoot = 54;
        }
        if(rakip.material.mainTexture.name == "milan")
        {
            frekans = 3.18F;
            shoot = 52;
        }
        if(rakip.material.mainTexture.name == "inter")
        {
            frekans = 3.22F;
            shoot = 50;
        }
        rb = GetComponent<Rigidbody>();
        // PeriodicJump first runs one second after Start and then every frekans seconds; the rate
        // is read at this call, so frekans has to be set above.
        InvokeRepeating("PeriodicJump", 1, frekans);
        rot = 0;
    }
    
    public virtual void Jump()
    {
        // The force is added before the kinematic check, so only the leg animation and the jumped
        // flag depend on the body being non-kinematic.
        rb.AddForce(rb.transform.up * 4000);
        if(!rb.isKinematic)
        {
            Leg.GetComponent<Animation>().Play();
            jumped = true;
        }
    }
    
    public virtual void PeriodicJump()
    {
        if(!jumped)
        {
            // Unlike Jump, this timed jump checks jumped first and uses a larger force of 5000.
            rb.AddForce(rb.transform.up * 5000);
            if(!rb.isKinematic)
            {
                Leg.GetComponent<Animation>().Play();
                jumped = true;
            }
        }
    }
    
    public virtual void FixedUpdate()
    {
        distx = rb.position.x - ball.position.x;
        disty = rb.position.y - ball.position.y;
        // The ball must be within 3 on x and between 6 and 9 above the body: body y 2 and ball y
        // 10 give disty -8, which passes.
        if(distx > -3F && distx < 3F && disty > -9F && disty < -6F)
        {
            if(!jumped)
            {
                Jump();
            }
        }
        // Massx moves the centre of mass 0.2 toward the ball's side on x, while the -2.2 on y
        // keeps it below the body's origin.
        if(distx > 0)
        {
            Massx = -0.2F;
        }
        else
        {
            Massx = 0.2F;
        }
        dist = Vector3.Distance(ball.position, rb.position);
        dist2 = Vector3.Distance(ball.position, rb2.position);
        velo = rb.velocity;
        rb.centerOfMass = new Vector3(Massx, -2.2F, 0);
        Quaternion rotation = rb.rotation;
        // This writes the raw quaternion component, not an angle in degrees, with rot set to 0 in
        // Start.
        rotation.y = rot;
        rb.rotation = rotation;
    }
    
    public virtual void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.name == "top")
        {
            //----------------------------------topa sekme///////////////////
            if(rb.position.y > 2.25F)
            {
                // Touching the ball pushes it only when the body is above 2.25. The push is 0.5
                // up, 2 along the ball's right axis, and along its forward axis by -4 times its z,
                // so z = 1.5 gives a factor of -6.
                ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.up * 0.5F);
                ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right * 2);
                ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.forward * - ball.position.z * 4);
                KickSound.GetComponent<AudioSource>().Play();
            }
        }
        // Landing resets jumped only below height 5 and only on the floor or one of the four named
        // player objects, which lets both jump methods fire again.
        if(rb.position.y < 5)
        {
            if(col.gameObject.name == "floor" || col.gameObject.name == "Player1" || col.gameObject.name == "Player2" || col.gameObject.name == "Rakip1" || col.gameObject.name == "Rakip2")
            {
                jumped = false;
            }
        }
    }
}
