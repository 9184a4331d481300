using UnityEngine;

public class Death : MonoBehaviour {


	void OnTriggerEnter(Collider Col){
		// Only the "Death" tag sends the player to the GameOver scene.
		if (Col.gameObject.tag == "Death") {
			Debug.Log("GAME OVER!!!");
			Application.LoadLevel ("GameOver");
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
