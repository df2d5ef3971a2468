/*
 * Stops physics contact between the Foot and Player colliders, once, at startup.
 */
using UnityEngine;

[System.Serializable]
public class ignoreCollider : MonoBehaviour {

	public Transform Foot;
	public Transform Player;


	public void Start()
	{
		Physics.IgnoreCollision(Foot.GetComponent<Collider>(),Player.GetComponent<Collider>());

	}

}
