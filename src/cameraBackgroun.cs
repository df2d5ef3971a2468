/*
 * Gives this object's camera a random background colour at start, with red, green and blue each
 * drawn from 0 to 1 and alpha fixed at 0.
 */
using System;
using UnityEngine;

[Serializable]
public class cameraBackgroun : MonoBehaviour
{
    public float Red;
    public float Green;
    public float Blue;
    public float Alfa;
    
    public virtual void Start()
    {
        Red = UnityEngine.Random.Range(0.0F, 1.0F);
        Green = UnityEngine.Random.Range(0.0F, 1.0F);
        Blue = UnityEngine.Random.Range(0.0F, 1.0F);
        Alfa = 0;
        // backgroundColor is a struct copy, so the changed colour is written back.
        Color color = gameObject.GetComponent<Camera>().backgroundColor;
        color.r = Red;
        color.g = Green;
        color.b = Blue;
        color.a = Alfa;
        gameObject.GetComponent<Camera>().backgroundColor = color;
    }
}
