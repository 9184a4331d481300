/*
 * Button handlers: StartGame loads the Maze scene, CloseGame quits the application.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	public void StartGame () {
		Application.LoadLevel("Maze");

	}

	public void CloseGame(){
		Application.Quit();
	}
}
