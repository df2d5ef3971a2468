/*
 * Pushes the object named "top" upward once it has stayed inside this trigger for seven seconds.
 * Entering sets sayi to 1 and starts Wait, which later sets TopKosede. Leaving clears both flags
 * and cancels the wait. Update reads the two flags each frame, either stopping the steam particles
 * or pushing the ball and playing them.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BallRescue : MonoBehaviour
{
    public int sayi;
    public bool TopKosede;
    public GameObject buhar;
    public Rigidbody ball;
    
    /// <summary>
    /// Each entry starts a seven second wait; leaving stops it, so only seven seconds inside lift
    /// the ball.
    /// </summary>
    public virtual void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.name == "top")
        {
            StartCoroutine(Wait());
            sayi = 1;
        }
    }
    
    public virtual void OnTriggerExit(Collider col)
    {
        if(col.gameObject.name == "top")
        {
            TopKosede = false;
            sayi = 0;
            StopAllCoroutines();
        }
    }
    
    public virtual void Update()
    {
        if(sayi == 0)
        {
            TopKosede = false;
            buhar.GetComponent<ParticleSystem>().Stop();
        }
        if(TopKosede)
        {
            // The force of 3 is added once per rendered frame, so the lift per second follows the
            // frame rate.
            ball.AddForce(Vector3.up * 3);
            buhar.GetComponent<ParticleSystem>().Play();
        }
    }
    
    public virtual IEnumerator Wait()
    {
        yield return new WaitForSeconds(7);
        TopKosede = true;
    }
}
