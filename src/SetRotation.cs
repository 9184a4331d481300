/*
 * When the player enters, this object's own tag, Front, Back, Right or Left, sets the slide-tagged
 * object's yaw to 180, 0, 90 or 270 degrees.
 */
using UnityEngine;

public class SetRotation : MonoBehaviour {
	
	void OnTriggerEnter(Collider Col){
		if (Col.gameObject.tag == "Player") {
			Debug.Log("rotate");
			// Any other tag leaves the rotation unchanged.
			if (tag == "Front") {
				GameObject.FindWithTag("slide").GetComponent<Transform>().eulerAngles = new Vector3(0,180,0);
			}
			else if (tag == "Back"){
				GameObject.FindWithTag("slide").GetComponent<Transform>().eulerAngles = new Vector3(0,0,0);

			}
			else if (tag == "Right"){
				GameObject.FindWithTag("slide").GetComponent<Transform>().eulerAngles = new Vector3(0,90,0);
				
			}
			else if (tag == "Left"){
				GameObject.FindWithTag("slide").GetComponent<Transform>().eulerAngles = new Vector3(0,270,0);
				
			}
		}
	}
}
