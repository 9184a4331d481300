using UnityEngine;

public class ChangeColor : MonoBehaviour {

	//action value
	public int cubeColor;

	//Materials. Color set value.		
	public Material Red;
	public Material Blue;
	public Material Yellow;
	
	// Use this for initialization
	void Start () {
		// The integer maximum is exclusive, so the starting colour is 0, 1 or 2.
		cubeColor = Random.Range (0,3);
	}
	
	//below object are changed color
	void OnTriggerExit(Collider Col){
		if (Col.gameObject.tag == "Player") {
			//Color number is “0,1,2” below 3.
			cubeColor = (cubeColor + 1) % 3;

		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//When "CubeColor" change, the Color of Renderer is changed
		if (cubeColor == 0) {
			GetComponent<MeshRenderer> ().material = Blue;
		} else if (cubeColor == 1) {
			GetComponent<MeshRenderer> ().material = Red;
		} else if (cubeColor == 2) {
			GetComponent<MeshRenderer> ().material = Yellow;
		} 
	}
}
