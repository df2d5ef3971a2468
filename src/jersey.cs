/*
 * Each public method puts one of nine inspector-assigned materials on this object's renderer.
 * Whichever method was called last decides its look.
 */
using UnityEngine;

[System.Serializable]
public class jersey : MonoBehaviour {

	public Material atletico;
	public Material besiktas;
	public Material fener;
	public Material gs;
	public Material barca;
	public Material turkiye;
	public Material real;
	public Material grili;
	public Material giresun;

	public void Atletico(){
		
		// Setting Renderer.material changes only this renderer, not other objects that use the
		// previous material.
		transform.GetComponent<Renderer>().material = atletico;
	}
	public void Besiktas(){
		
		transform.GetComponent<Renderer>().material = besiktas;
	}
	public void Fener(){
		
		transform.GetComponent<Renderer>().material = fener;
	}
	public void Gs(){
		
		transform.GetComponent<Renderer>().material = gs;
	}
	public void Barca(){
		
		transform.GetComponent<Renderer>().material = barca;
	}

	public void Turkiye(){
		
		transform.GetComponent<Renderer>().material = turkiye;
	}

	public void Real(){
		
		transform.GetComponent<Renderer>().material = real;
	}

	public void Grili(){
		
		transform.GetComponent<Renderer>().material = grili;
	}

	public void Giresun(){
		
		transform.GetComponent<Renderer>().material = giresun;
	}
}
