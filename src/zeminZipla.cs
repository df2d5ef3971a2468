/*
 * Raises bounciness to 0.95 on one of six ball objects when an object with the matching name
 * enters this trigger; Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class zeminZipla : MonoBehaviour {
	
	public GameObject ball;
	public GameObject rugby;
	public GameObject basket;
	public GameObject tennis;
	public GameObject beach;
	public GameObject box;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	public void OnTriggerEnter (Collider col) {
		// Names are compared exactly and case-sensitively, and any other name changes nothing; the
		// bounciness is set on the collider of the referenced field, not on the collider that
		// entered.
		if(col.gameObject.name=="football")ball.GetComponent<Collider>().material.bounciness=.95f;
		if(col.gameObject.name=="cartoonbox")box.GetComponent<Collider>().material.bounciness=.95f;
		if(col.gameObject.name=="Basketball")basket.GetComponent<Collider>().material.bounciness=.95f;
		if(col.gameObject.name=="rugbyball")rugby.GetComponent<Collider>().material.bounciness=.95f;
		if(col.gameObject.name=="beachball")beach.GetComponent<Collider>().material.bounciness=.95f;
		if(col.gameObject.name=="tennisball")tennis.GetComponent<Collider>().material.bounciness=.95f;
	}
}
