using UnityEngine;

public class ColorCheck : MonoBehaviour {

	//cube is the columnar object that put on "check". 
	private int cube1;
	private int cube2;
	
	//Materials.
	public Material Red;
	public Material Blue;
	public Material Yellow;
	public Material Orange;
	public Material Violet;
	public Material Green;

	// Update is called once per frame
	void Update () {
		
		//Find the cube has "cube" tag, and get the value of last one's color.
		cube1 = GameObject.FindGameObjectWithTag ("Cube1").GetComponent<ChangeColor> ().cubeColor;
		cube2 = GameObject.FindGameObjectWithTag ("Cube2").GetComponent<ChangeColor> ().cubeColor;
		
		
		//three benefits
		if (cube1 == 0 && cube2 == 1) {
			GetComponent<MeshRenderer> ().material = Violet;
		} else if (cube1 == 1 && cube2 == 0) {
			GetComponent<MeshRenderer> ().material = Violet;
		} 
		
		if (cube1 == 1 && cube2 == 2) {
			GetComponent<MeshRenderer> ().material = Orange;
		} else if (cube1 == 2 && cube2 == 1) {
			GetComponent<MeshRenderer> ().material = Orange;
		}
		
		if (cube1 == 2 && cube2 == 0) {
			GetComponent<MeshRenderer> ().material = Green;
		} else if (cube1 == 0 && cube2 == 2) {
			GetComponent<MeshRenderer> ().material = Green;
		} 
		
		//three losses
		if (cube1 == 0 && cube2 == 0) {
			GetComponent<MeshRenderer> ().material = Blue;
		} else if (cube1 == 1 && cube2 == 1) {
			GetComponent<MeshRenderer> ().material = Red;
		}else if (cube1 == 2 && cube2 == 2) {
			GetComponent<MeshRenderer> ().material = Yellow;
		}

		
	}
}
