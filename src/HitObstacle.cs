/*
 * On hitting an Obstacle-tagged collider, sets speed on the slide-tagged object's Push to zero.
 */
using UnityEngine;

public class HitObstacle : MonoBehaviour {


	void OnCollisionEnter(Collision Col) {
		if (Col.gameObject.tag == "Obstacle") {
			Debug.Log ("Obstacle");
			GameObject.FindWithTag("slide").GetComponent<Push>().speed = 0.0f;
						
		}
	}
}
