using UnityEngine;

public class Spinning : MonoBehaviour {
	//Action value.
	public float rotationSpeed = 10.0f;
	public float yAxis = 1.0f;
	
	// Update is called once per frame
	void Update () {
		
		//Repeat!! On per frame (frame is synchonizing. on floor "deltatime" value)
		transform.Rotate(new Vector3(0, yAxis * rotationSpeed * Time.deltaTime, 0));
	}
}
