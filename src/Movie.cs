using UnityEngine;

/// <summary>
/// Start has no body, so this component currently has no behaviour.
/// </summary>
public class Movie : MonoBehaviour {

	// Use this for initialization
	void Start () {
		

	}

}
