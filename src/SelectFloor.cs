using UnityEngine;
using System.Collections;

public class SelectFloor : MonoBehaviour {
	//how late to drop from when player stepping
	public float byeFloor = 3.0f;

	/// <summary>
	/// Unlike Pitfall this uses a physical collision, so the floor needs a non-trigger collider.
	/// </summary>
	void OnCollisionEnter (Collision Col) {
		if (Col.gameObject.tag == "Player") {
			StartCoroutine(pitfallActivation());
		}
		
	}
	//this define is lates of "byeFloor".
	IEnumerator pitfallActivation() {
		// Each new contact starts another timer, and the earliest one drops the floor.
		yield return new WaitForSeconds(byeFloor);

		
		//floor is drop down with gravity.
		GetComponent<Rigidbody>().useGravity = true;
		yield return new WaitForSeconds(6);

		//floor "Destroy!!!!"
		Destroy(gameObject);
		}

}
