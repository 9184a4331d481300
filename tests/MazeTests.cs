/*
 * Exercises each game script against the stub engine. The constructor calls Application.LoadLevel,
 * which clears the shared static scene, then adds a Player-tagged collider and an untagged Crate
 * collider, so every test begins in the Menu level with just those two objects. A test builds the
 * objects a script needs, sends contacts through SendMessage and advances time with Engine.Step,
 * whose first call runs each Start before any Update. Several tests send the Crate first, to show
 * it changes nothing, before sending the player. The scene is one static list, so tests cannot run
 * in parallel.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the scripts as the engine would.
public class MazeTests {
	readonly Collider player, other;

	public MazeTests() {
		// Clears whatever an earlier test left and sets the level to Menu, which
		// DeathLoadsGameOverOnlyInTheTrap checks before the trap.
		Application.LoadLevel("Menu");
		player = New("Player", "Player").AddComponent<Collider>();
		other = New("Crate").AddComponent<Collider>();
	}

	static GameObject New(string name, string tag = null) => new GameObject(name) { tag = tag };
	static Material Mat(string name) => new Material { name = name };

	[Fact]
	public void MenuStartsTheMazeAndQuits() {
		var menu = New("Menu").AddComponent<Menu>();
		menu.StartGame();
		Assert.Equal("Maze", Application.loadedLevelName);
		menu.CloseGame();
		Assert.True(Application.quit);
	}

	[Fact]
	public void AIWalksAlongItsHeadingAndTurnsRoundAtObstacles() {
		var npc = New("NPC").AddComponent<AI>();
		// Start and the first Update both run here. The asserts below show the NPC covering 0.8
		// units in half a second along whatever heading it took, between 0 and 360.
		Engine.Step(0.5f);
		var t = npc.transform;
		float heading = t.eulerAngles.y;
		Assert.InRange(heading, 0, 360);
		Assert.Equal(0.8f * MathF.Sin(heading * MathF.PI / 180), t.position.x, 3);
		Assert.Equal(0.8f * MathF.Cos(heading * MathF.PI / 180), t.position.z, 3);
		npc.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = other.gameObject });
		// An untagged object leaves the heading alone.
		Assert.Equal(heading, t.eulerAngles.y);
		npc.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = New("Obstacle", "Obstacle") });
		// The modulo keeps the value in range. For example, a heading of 250 turns to 70.
		Assert.Equal((heading + 180) % 360, t.eulerAngles.y, 3);
		Engine.Step(0.5f);
		// Walking back 0.8 units along the reversed heading returns it to the origin.
		Assert.Equal(0, t.position.x, 3);
		Assert.Equal(0, t.position.z, 3);
	}

	[Fact]
	public void LeavingACubeTurnsItBlueRedYellowBlue() {
		var cube = New("Cube1", "Cube1");
		var renderer = cube.AddComponent<MeshRenderer>();
		var color = cube.AddComponent<ChangeColor>();
		(color.Blue, color.Red, color.Yellow) = (Mat("Blue"), Mat("Red"), Mat("Yellow"));
		// Runs Start once, so Start cannot overwrite the colour set on the next line.
		Engine.Step(1);
		color.cubeColor = 0;
		// Only the player's exit advances the colour, 0 to 1 to 2 and back to 0. The material
		// changes on the next Update, so it is checked after a step.
		foreach (var (value, name) in new[] { (1, "Red"), (2, "Yellow"), (0, "Blue") }) {
			cube.SendMessage("OnTriggerExit", other);
			cube.SendMessage("OnTriggerExit", player);
			Assert.Equal(value, color.cubeColor);
			Engine.Step(1);
			Assert.Equal(name, renderer.material.name);
		}
	}

	[Fact]
	public void ColorCheckMixesTheCubesColours() {
		var cubes = new[] { "Cube1", "Cube2" }.Select(name => New(name, name).AddComponent<ChangeColor>()).ToArray();
		var check = New("Check");
		var renderer = check.AddComponent<MeshRenderer>();
		var mix = check.AddComponent<ColorCheck>();
		(mix.Blue, mix.Red, mix.Yellow, mix.Violet, mix.Orange, mix.Green) = (Mat("Blue"), Mat("Red"), Mat("Yellow"), Mat("Violet"), Mat("Orange"), Mat("Green"));
		foreach (var cube in cubes)
			cube.gameObject.AddComponent<MeshRenderer>();
		// Runs every Start before the loop sets colours.
		Engine.Step(1);
		// Cube1 0, 1, 2 against Cube2 0, 1, 2 (Blue, Red, Yellow).
		string[] mixes = { "Blue", "Violet", "Green", "Violet", "Red", "Orange", "Green", "Orange", "Yellow" };
		for (int i = 0; i < 9; i++) {
			(cubes[0].cubeColor, cubes[1].cubeColor) = (i / 3, i % 3);
			Engine.Step(1);
			Assert.Equal(mixes[i], renderer.material.name);
		}
	}

	[Fact]
	public void DeathLoadsGameOverOnlyInTheTrap() {
		player.gameObject.AddComponent<Death>();
		// The untagged Crate is not the trap, so the level stays Menu.
		player.gameObject.SendMessage("OnTriggerEnter", other);
		Assert.Equal("Menu", Application.loadedLevelName);
		player.gameObject.SendMessage("OnTriggerEnter", New("Trap", "Death").AddComponent<Collider>());
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void FallingBlockStopsAtItsTarget() {
		var block = New("Block").AddComponent<FAllingBlocks>();
		// BlockTarget is at the origin, three units below the block.
		block.transform.position = new Vector3(0, 3, 0);
		(block.target, block.speed) = (New("Target").transform, 2);
		Engine.Step(1);
		// At speed 2 one second moves it from 3 to 1. The next second ends exactly on the target
		// at 0 instead of passing below it.
		Assert.Equal(1, block.transform.position.y, 3);
		Engine.Step(1);
		Assert.Equal(0, block.transform.position.y);
	}

	[Fact]
	public void PushMovesTheSlideUntilItHitsAnObstacle() {
		var slide = New("Slide", "slide");
		slide.AddComponent<Push>().speed = 2;
		slide.AddComponent<HitObstacle>();
		// Speed 2 for half a second moves the slide 1 unit along forward, which is +z at heading
		// 0.
		Engine.Step(0.5f);
		Assert.Equal(1, slide.transform.position.z, 3);
		slide.SendMessage("OnCollisionEnter", new Collision { gameObject = New("Obstacle", "Obstacle") });
		// After the obstacle, a full second adds nothing.
		Engine.Step(1);
		Assert.Equal(1, slide.transform.position.z, 3);
	}

	[Fact]
	public void PadsTurnTheSlideByTheirHeadings() {
		var slide = New("Slide", "slide").transform;
		// Headings are set, not added: Back gives 0 right after Front's 180, and Left gives 270
		// after Right's 90.
		foreach (var (pad, turn) in new[] { ("Front", 180), ("Back", 0), ("Right", 90), ("Left", 270) }) {
			var go = New(pad, pad);
			go.AddComponent<SetRotation>();
			float heading = slide.eulerAngles.y;
			go.SendMessage("OnTriggerEnter", other);
			Assert.Equal(heading, slide.eulerAngles.y);
			go.SendMessage("OnTriggerEnter", player);
			Assert.Equal(turn, slide.eulerAngles.y);
		}
	}

	[Fact]
	public void PickUpShowsItsVialsSlotAndRemovesTheVial() {
		var ui = New("InventoryUI");
		ui.AddComponent<Inventory>();
		var slots = Enumerable.Range(1, 4).Select(i => New("VialTexture" + i).AddComponent<RawImage>()).ToArray();
		foreach (var slot in slots)
			(slot.transform.parent, slot.enabled) = (ui.transform, false);
		for (int i = 1; i <= 4; i++) {
			var vial = New("Vial" + i);
			vial.AddComponent<PickUp>().pick = new AudioClip { name = "pick" };
			vial.SendMessage("OnTriggerEnter", other);
			// Before vial i is touched by the player, only the i - 1 earlier slots show.
			Assert.Equal(i - 1, slots.Count(slot => slot.enabled));
			vial.SendMessage("OnTriggerEnter", player);
			// Find gives null once Destroy has taken the vial out of the scene.
			Assert.Null(GameObject.Find("Vial" + i));
			Assert.True(slots[i - 1].enabled);
		}
	}

	[Fact]
	public void FloorsFallAfterByeFloorAndGoSixSecondsLater() {
		var pitfall = New("Pitfall");
		var pitFloor = New("PitfallFloor").AddComponent<Rigidbody>();
		pitFloor.transform.parent = pitfall.transform;
		pitfall.AddComponent<Pitfall>();
		var selectFloor = New("SelectFloor").AddComponent<Rigidbody>();
		selectFloor.gameObject.AddComponent<SelectFloor>();
		// Gravity starts off so that the test can see when the scripts switch it on.
		pitFloor.useGravity = selectFloor.useGravity = false;
		pitfall.SendMessage("OnTriggerEnter", player);
		selectFloor.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = player.gameObject });
		for (int t = 1; t <= 9; t++) {
			Engine.Step(1);
			// Both floors fall from the third second on.
			Assert.Equal(t >= 3, pitFloor.useGravity && selectFloor.useGravity);
			// Each floor stays until the ninth step, when it is gone.
			Assert.Equal(t < 9, GameObject.Find("PitfallFloor") != null);
			Assert.Equal(t < 9, GameObject.Find("SelectFloor") != null);
		}
	}

	[Fact]
	public void SpinningTurnsWithTime() {
		var spinner = New("Spinner").AddComponent<Spinning>();
		Engine.Step(0.5f);
		// Half a second gives 5 degrees, that is 10 degrees per second.
		Assert.Equal(5, spinner.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void TeleportsMoveThePlayerToGoTo() {
		var exit = New("Exit");
		exit.transform.position = new Vector3(4, 1, 2);
		var teleport = New("Teleport");
		teleport.AddComponent<Teleports>().goTo = exit;
		teleport.SendMessage("OnTriggerEnter", player);
		Assert.Equal(exit.transform.position, player.transform.position);
	}
}
