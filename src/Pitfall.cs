/*
 * After the player enters, waits byeFloor seconds, turns on gravity for a child Rigidbody, then
 * destroys this object six seconds later.
 */
using UnityEngine;
using System.Collections;

public class Pitfall : MonoBehaviour {
	public float byeFloor = 3.0f;
	void OnTriggerEnter(Collider Col) {
		if (Col.gameObject.tag == "Player") {
			Debug.Log ("work");
			StartCoroutine(pitfallActivation());
		}
	}
	IEnumerator pitfallActivation() {
		yield return new WaitForSeconds(byeFloor);
		
		GetComponentInChildren<Rigidbody>().useGravity = true;
		yield return new WaitForSeconds(6);
		
		Destroy(gameObject);
	}
}
