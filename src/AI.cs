using UnityEngine;

[RequireComponent (typeof(CharacterController))]
public class AI : MonoBehaviour {
	
	/// <summary>
	/// Cached in Start, so Update assumes Start has already run before the first SimpleMove call.
	/// </summary>
	private CharacterController controller;
	public float speed;
	private int yAngle;
	private float walk = 1.6f;
	
	// Use this for initialization
	void Start () {
		controller = GetComponent<CharacterController>();
		getAngle();
	}
	
	// Update is called once per frame
	void Update () {
		controller.SimpleMove( transform.forward * speed);
	}
	
	void getAngle(){
		speed = walk;
		// Random.Range with ints excludes the max, so the angle is 0 to 360 inclusive.
		yAngle = Random.Range(0,361);
		transform.Rotate (0,yAngle,0);
		}
	//turns round at an obstacle
	void OnControllerColliderHit(ControllerColliderHit hit){
		if (hit.gameObject.tag == "Obstacle") {
			turnRound();
		}
	}
	void turnRound(){
		yAngle = 180;
		transform.Rotate(0,yAngle,0);
		speed = walk;
		}
}
