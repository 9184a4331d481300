using UnityEngine;

public class FAllingBlocks : MonoBehaviour {

	//add parent
	public Transform target;
	public float speed;
	
	// Update is called once per frame
	void Update () {
		//Translates this method on per "speed" frame
		float stepSize = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, target.position, stepSize);
	}
}
