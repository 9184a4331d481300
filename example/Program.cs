// Does the engine's part: builds the scenes, runs frames of one second and delivers the player's
// contacts along a short walk.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Creates an object that joins the scene at once. Tag and parent stay null unless given, and a
// parent-less object is a root that GameObject.Find matches by its plain name.
GameObject New(string name, string tag = null, GameObject parent = null) {
	var go = new GameObject(name) { tag = tag };
	go.transform.parent = parent?.transform;
	return go;
}
Material Mat(string name) => new Material { name = name };
// Frame prints a renderer's material by name, so these names are what the output shows.
Material blue = Mat("Blue"), red = Mat("Red"), yellow = Mat("Yellow");

// The menu scene; Start's click calls StartGame.
New("Menu").AddComponent<Menu>().StartGame();
// Prints whichever level StartGame loaded.
Console.WriteLine($"Loaded {Application.loadedLevelName}");

// The Maze scene.
var player = New("Player", "Player");
player.AddComponent<Death>();
// This collider is what Enter and Leave hand to each trigger as the touching object.
var playerCollider = player.AddComponent<Collider>();
var ui = New("InventoryUI");
ui.AddComponent<Inventory>();
for (int i = 1; i <= 4; i++) {
	// Slots start hidden as children of InventoryUI, and Frame reports their enabled flag as
	// shown.
	New("VialTexture" + i, null, ui).AddComponent<RawImage>().enabled = false;
	New("Vial" + i).AddComponent<PickUp>().pick = new AudioClip { name = "pick" };
}
foreach (var name in new[] { "Cube1", "Cube2" }) {
	var cube = New(name, name);
	cube.AddComponent<MeshRenderer>();
	var color = cube.AddComponent<ChangeColor>();
	(color.Blue, color.Red, color.Yellow) = (blue, red, yellow);
}
var check = New("Check");
check.AddComponent<MeshRenderer>();
var mix = check.AddComponent<ColorCheck>();
(mix.Blue, mix.Red, mix.Yellow) = (blue, red, yellow);
(mix.Orange, mix.Violet, mix.Green) = (Mat("Orange"), Mat("Violet"), Mat("Green"));
// Gravity starts off on both floors, so Frame shows the moment a script switches it on.
New("PitfallFloor", null, New("Pitfall")).AddComponent<Rigidbody>().useGravity = false;
GameObject.Find("Pitfall").AddComponent<Pitfall>();
var selectFloor = New("SelectFloor");
selectFloor.AddComponent<Rigidbody>().useGravity = false;
selectFloor.AddComponent<SelectFloor>();
var exit = New("TeleportExit");
exit.transform.position = new Vector3(20, 0, 5);
New("Teleport").AddComponent<Teleports>().goTo = exit;
New("Spinner").AddComponent<Spinning>();
var block = New("FallingBlock").AddComponent<FAllingBlocks>();
// BlockTarget stays at the origin, six units below the block.
block.transform.position = new Vector3(0, 6, 0);
(block.target, block.speed) = (New("BlockTarget").transform, 2);
var npc = New("NPC");
npc.AddComponent<AI>();
var slide = New("Slide", "slide");
// At speed 1 and one-second frames, Push moves the slide one unit along its heading per frame,
// which is +z while the heading is 0.
slide.AddComponent<Push>().speed = 1;
slide.AddComponent<HitObstacle>();
string[] pads = { "Front", "Back", "Right", "Left" };
// Each pad's name is also its tag.
foreach (var pad in pads)
	New(pad, pad).AddComponent<SetRotation>();
var obstacle = New("Obstacle", "Obstacle");
var trap = New("Trap", "Death").AddComponent<Collider>();

// Each frame prints what changed in it.
var before = new Dictionary<string, string>();
// Prints the label, delivers the contact and steps one second; the first step runs every Start
// before any Update. It then prints each listed object whose position, heading, material, gravity
// or shown flag differs from the last frame. The first call prints them all, and a destroyed
// object shows as removed.
void Frame(string what, Action contact) {
	Console.WriteLine(what);
	contact();
	Engine.Step(1);
	foreach (var name in "Player VialTexture1 VialTexture2 VialTexture3 VialTexture4 Vial1 Vial2 Vial3 Vial4 Cube1 Cube2 Check PitfallFloor SelectFloor Spinner FallingBlock NPC Slide".Split(' ')) {
		var go = GameObject.Find(name);
		string now = go == null ? "removed" : $"{go.transform.position} {go.transform.eulerAngles.y:F0}°"
			+ (go.GetComponent<Renderer>() is Renderer r ? " " + r.material?.name : "")
			+ (go.GetComponent<Rigidbody>() is Rigidbody b ? " gravity " + b.useGravity : "")
			+ (go.GetComponent<RawImage>() is RawImage image ? " shown " + image.enabled : "");
		if (!before.TryGetValue(name, out var was) || was != now)
			Console.WriteLine($"\t{name} {now}");
		before[name] = now;
	}
}
void Enter(string name) => Frame("The player enters " + name, () => GameObject.Find(name).SendMessage("OnTriggerEnter", playerCollider));
void Leave(string name) => Frame("The player leaves " + name, () => GameObject.Find(name).SendMessage("OnTriggerExit", playerCollider));

Frame("The Maze starts", () => { });
Enter("Vial1");
Enter("Vial2");
Leave("Cube1");
Enter("Pitfall");
Frame("The player steps on SelectFloor", () => selectFloor.SendMessage("OnCollisionEnter", new Collision { gameObject = player }));
Leave("Cube2");
foreach (var pad in pads)
	Enter(pad);
Frame("The slide hits the Obstacle", () => slide.SendMessage("OnCollisionEnter", new Collision { gameObject = obstacle }));
Frame("The NPC walks into the Obstacle", () => npc.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = obstacle }));
Enter("Teleport");
Enter("Vial3");
Enter("Vial4");
Console.WriteLine("The player enters the Trap");
// The message goes to the player's Death, with the trap as the touching collider, and no frame
// follows before the level name is printed again.
player.SendMessage("OnTriggerEnter", trap);
Console.WriteLine($"Loaded {Application.loadedLevelName}");
// The GameOver scene; Quit's click calls CloseGame.
New("Menu").AddComponent<Menu>().CloseGame();
