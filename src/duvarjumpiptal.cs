/*
 * Zeroes the bounciness of one of six ball objects when an object with the matching name enters
 * this trigger. Every frame it copies the football collider's current bounciness into bounce.
 */
using System;
using UnityEngine;

[Serializable]
public class duvarjumpiptal : MonoBehaviour
{
    public GameObject ball;
    public GameObject rugby;
    public GameObject basket;
    public GameObject tennis;
    public GameObject beach;
    public GameObject box;
    public float bounce;
    
    public virtual void Start()
    {
    
    }
    
    public virtual void Update()
    {
        bounce = ball.GetComponent<Collider>().material.bounciness;
    }
    
    public virtual void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.name == "football")
        {
            // The matched name selects which field's collider changes, not col itself.
            // Collider.material gives that collider its own copy, so other colliders sharing the
            // physics material keep their bounciness.
            ball.GetComponent<Collider>().material.bounciness = 0;
        }
        if(col.gameObject.name == "cartoonbox")
        {
            box.GetComponent<Collider>().material.bounciness = 0;
        }
        if(col.gameObject.name == "Basketball")
        {
            basket.GetComponent<Collider>().material.bounciness = 0;
        }
        if(col.gameObject.name == "rugbyball")
        {
            rugby.GetComponent<Collider>().material.bounciness = 0;
        }
        if(col.gameObject.name == "beachball")
        {
            beach.GetComponent<Collider>().material.bounciness = 0;
        }
        if(col.gameObject.name == "tennisball")
        {
            tennis.GetComponent<Collider>().material.bounciness = 0;
        }
    }
}
