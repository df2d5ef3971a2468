/*
 * Hides this object at start; popUpExitMenu shows it again, BackToMain loads the scene named
 * "mainMenu" and AppQuit asks the application to quit.
 */
using System;
using UnityEngine;

[Serializable]
public class exitCanvas : MonoBehaviour
{
    public virtual void Start()
    {
        gameObject.SetActive(false);
    }
    
    public virtual void popUpExitMenu()
    {
        gameObject.SetActive(true);
    }
    
    public virtual void BackToMain()
    {
        Application.LoadLevel("mainMenu");
    }
    
    public virtual void AppQuit()
    {
        Application.Quit();
    }
}
