/*
 * Activates this object at start and deactivates it whenever Close is called.
 */
using System;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

[Serializable]
public class closeButton : MonoBehaviour
{
    public virtual void Start()
    {
        gameObject.SetActive(true);
    }
    
    public virtual void Close()
    {
        gameObject.SetActive(false);
    }
}
