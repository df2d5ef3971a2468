/*
 * Kick plays the default clip of this object's Animation component.
 */
using UnityEngine;

[System.Serializable]
public class AnimationKick : MonoBehaviour {
	virtual public void  Kick (){
		GetComponent<Animation>().Play();
	}
}
