/*
 * Moves the player to goTo's position on entering this trigger.
 */
using UnityEngine;

public class Teleports : MonoBehaviour {

	
	public GameObject goTo;
	
	//(Will move position data) Global variable
	private GameObject destination;
	private Vector3    dest;
	
	
	
	void OnTriggerEnter(Collider Col) {
		if (Col.tag == "Player") {
			destination = goTo;
			// The target position is read again on each entry.
			dest = destination.transform.position;
			Col.transform.position = dest;
		}
	}
}
