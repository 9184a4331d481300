using UnityEngine;

public class Push : MonoBehaviour {

	//slide speed, HitObstacle sets it to 0
	public float speed;
	
	// Update is called once per frame
	void Update () {
		//Moves the slide along its heading on per "speed" frame
		transform.position = transform.position + transform.forward * speed * Time.deltaTime;
	}
}
