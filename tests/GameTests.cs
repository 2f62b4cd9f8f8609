/*
 * Drives the game only through Host.Do command lines and then asserts on objects, stored prefs,
 * timeScale and the scene index. Play starts each test from Host.Start, with an optional stored
 * OpenLevels. Do flattens single lines and line sequences into commands, so helpers such as Level
 * and Patches can build whole runs. Get, Driven, Texture and CameraTarget read the scene back
 * through Host.Get, so inactive objects count too. The first facts follow the game's jobs from the
 * menu to a win; the later tests pin the rules those jobs rest on, such as unlock limits, patch
 * counting and the day clock.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using Xunit;

// The engine stand-in keeps static state, so the tests run one at a time; Host.Start resets it.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each job of the game started through the host as a player starts it, then the rules they rest on.
/// </summary>
public class GameTests {

	/// <summary>
	/// A fresh start with that many levels open (none stored when 0), then the commands, each a line
	/// or a list of lines.
	/// </summary>
	static void Play (int openLevels, params object[] commands) {
		// Host.Start clears Prefs, so the seed must follow it; it is then in place before any
		// command loads the level select.
		Host.Start ();
		if (openLevels > 0)
			PlayerPrefs.SetInt ("OpenLevels", openLevels);
		Do (commands);
	}

	static void Do (params object[] commands) {
		// A plain string is IEnumerable<char>, not IEnumerable<string>, so the as-cast yields null
		// and it is wrapped as one command; arrays and sequences of lines are expanded in order.
		foreach (var command in commands.SelectMany (c => c as IEnumerable<string> ?? new[] { (string)c }))
			Host.Do (command);
	}

	static string[] Level (int n) {
		// Two commands: the menu's play button, then GamePlay with n as its int argument, loading
		// gameplay for level n.
		return new[] { "click PlayButtonPressed", "click GamePlay " + n };
	}

	static IEnumerable<string> Patches (string vehicle, int from = 1, int to = 16) {
		// Inclusive bounds give to − from + 1 commands; the defaults cover all sixteen patches in
		// order.
		return Enumerable.Range (from, to - from + 1).Select (i => "enter " + vehicle + " Patch" + i);
	}

	static GameObject Get (string name) {
		return Host.Get (name);
	}

	static bool Driven (string vehicle) {
		// A vehicle counts as driven when its controller component is enabled.
		return Get (vehicle).GetComponent<RCCCarControllerV2> ().enabled;
	}

	static int Scene {
		get { return SceneManager.GetActiveScene ().buildIndex; }
	}

	static string Texture (string patch) {
		return Get (patch).GetComponent<Renderer> ().material.mainTexture.name;
	}

	/// <summary>
	/// The physics reports the patch twice in one frame, as two colliders of the vehicle touch it.
	/// </summary>
	static void TwoContacts (string vehicle, string patch) {
		// Sends directly, skipping Host.Enter's checks and its frame, so both reports land before
		// the single frame that follows.
		for (int i = 0; i < 2; i++)
			Get (vehicle).SendMessage ("OnTriggerEnter", Get (patch).GetComponent<Collider> ());
		Do ("wait 0.02");
	}

	static Transform CameraTarget {
		get { return Get ("MainCam").GetComponent<SmoothFollow> ().target; }
	}

	[Fact]
	public void PlayShowsLoadingAndLoadsTheLevelSelect () {
		Play (0);
		// The reference is taken before the click, so the assertion reads the menu's own Loading
		// object even though scene 1 makes another of that name.
		var loading = Get ("Loading");
		Do ("click PlayButtonPressed");
		Assert.True (loading.activeSelf);
		Assert.Equal (1, Scene);
	}

	[Fact]
	public void LevelSelectHidesTheLocksOfOpenLevelsAndLivesOn () {
		// Three open levels: Lock2 and Lock3 are hidden, while Lock4 onward stay shown.
		Play (3, "click PlayButtonPressed");
		Assert.False (Get ("Lock2").activeSelf);
		Assert.False (Get ("Lock3").activeSelf);
		Assert.True (Get ("Lock4").activeSelf);
		var levelManager = Get ("LevelManager");
		Do ("click GamePlay 1");
		// The level select's manager is expected to survive the load into gameplay as the same
		// object.
		Assert.Same (levelManager, GameObject.Find ("LevelManager"));
		// A second visit keeps only its own controller.
		Do ("click SelectLevel", "click GamePlay 1");
		Assert.Single (Engine.Objects, o => o.GetComponent<LevelController> ());
		// The one left is expected to be a different object from the first visit's manager.
		Assert.NotSame (levelManager, GameObject.Find ("LevelManager"));
	}

	[Fact]
	public void PanelsShowOneAtATimeWithItsButtonDisabled () {
		// Moving right shows the second panel and disables the right button while the left one is
		// enabled; moving left is expected to mirror it.
		Play (0, "click PlayButtonPressed", "click OnClickMoveRight");
		Assert.False (Get ("Panel1").activeSelf);
		Assert.True (Get ("Panel2").activeSelf);
		Assert.False (Get ("RightMovebtn").GetComponent<Button> ().enabled);
		Assert.True (Get ("LeftMoveBtn").GetComponent<Button> ().enabled);
		Do ("click oNcLICKMoveleft");
		Assert.True (Get ("Panel1").activeSelf);
		Assert.False (Get ("Panel2").activeSelf);
		Assert.False (Get ("LeftMoveBtn").GetComponent<Button> ().enabled);
		Assert.True (Get ("RightMovebtn").GetComponent<Button> ().enabled);
	}

	[Fact]
	public void ChoosingALevelLoadsGameplayAndBackOrEscapeLoadsTheMenu () {
		Play (0, Level (3));
		Assert.Equal (2, Scene);
		Assert.Equal (3, LevelManager.Instance.currentLevel.LevelNumber);
		Assert.Equal (HorsePaths.path3, LevelManager.Instance.currentLevel.path);
		// Back and Escape on the level select both return to the menu.
		Play (0, "click PlayButtonPressed", "click Back");
		Assert.Equal (0, Scene);
		Play (0, "click PlayButtonPressed", "key Escape");
		Assert.Equal (0, Scene);
	}

	[Fact]
	public void TruckPathStartsWithSandInTheTruckAndItsArrow () {
		Play (0, Level (2));
		// Level 2 starts on the truck's path: only the truck is driven, its sand, marker and arrow
		// are shown and the camera follows it.
		Assert.True (Driven ("Truck"));
		Assert.False (Driven ("Excavator") || Driven ("Roller") || Driven ("Painter"));
		Assert.True (Get ("SandInTruck").activeSelf && Get ("RoadMarker").activeSelf && Get ("TruckArrow").activeSelf);
		Assert.Same (Get ("Truck").transform, CameraTarget);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ClockCountsDownAndTimeOutShowsDefeat () {
		Play (0, Level (1));
		// 180 − 55 leaves 125 s; the gameplay frames run before the wait already took a little, so
		// 02 : 04 is expected.
		Do ("wait 55");
		Assert.Equal ("02 : 04", Get ("TimeText").GetComponent<Text> ().text);
		// 125 s more makes 180 in all: defeat, timeScale 0 and the excavator switched off.
		Do ("wait 125");
		Assert.True (Get ("DefeatDialogue").activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.False (Driven ("Excavator"));
	}

	[Fact]
	public void PauseStopsTheClockAndResumeDrivesTheSameVehicle () {
		// Level 3 drives the roller; pausing is expected to switch it off and to freeze the shown
		// time.
		Play (0, Level (3), "click paused");
		var shown = Get ("TimeText").GetComponent<Text> ().text;
		Assert.True (Get ("PauseDialog").activeSelf);
		Assert.False (Driven ("Roller"));
		Do ("wait 5");
		Assert.Equal (shown, Get ("TimeText").GetComponent<Text> ().text);
		Do ("click Resume");
		Assert.True (Driven ("Roller"));
		Assert.False (Get ("PauseDialog").activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void RestartMainMenuExitAndSelectLevelLoadTheirScene () {
		// Restart from pause reloads gameplay with timeScale back at 1.
		Play (0, Level (1), "click paused", "click Restart");
		Assert.Equal (2, Scene);
		Assert.Equal (1, Time.timeScale);
		Do ("click SelectLevel");
		Assert.Equal (1, Scene);
		Do ("click GamePlay 1", "click MainMenu");
		Assert.Equal (0, Scene);
		// Exit from gameplay also lands on the menu.
		Do (Level (1).Append ("click Exit"));
		Assert.Equal (0, Scene);
	}

	[Fact]
	public void NextLoadsTheNextLevelWithItsPath () {
		// Next from level 2 is expected to load level 3, which starts on the roller.
		Play (0, Level (2), "click Next");
		Assert.Equal (2, Scene);
		Assert.Equal (3, LevelManager.Instance.currentLevel.LevelNumber);
		Assert.True (Driven ("Roller"));
		Assert.False (Driven ("Truck"));
	}

	[Fact]
	public void ExcavatorLoadsSandAndHandsOverToTheTruck () {
		// Level 5 starts on the excavator; the jaw touching the beach fills the bucket and points
		// the excavator's arrow at the truck.
		Play (0, Level (5), "enter Jaw Beach");
		Assert.True (Get ("SandInBucket").activeSelf);
		Assert.Same (Get ("Truck").transform, Get ("ExcavatorArrow").GetComponent<AbstractTargetFollower> ().target);
		Do ("enter Jaw Truck");
		var excavator = Get ("Excavator").transform;
		// The handover is expected to park the excavator at (432, 169) facing 270 degrees, make
		// its body kinematic and pass control and the camera to the truck.
		Assert.Equal ((432f, 169f), (excavator.position.x, excavator.position.z));
		Assert.Equal (270f, excavator.eulerAngles.y, 2);
		Assert.True (Get ("Excavator").GetComponent<Rigidbody> ().isKinematic);
		Assert.True (Driven ("Truck"));
		Assert.Same (Get ("Truck").transform, CameraTarget);
		Assert.True (Get ("TruckArrow").activeSelf && Get ("RoadMarker").activeSelf && Get ("SandInTruck").activeSelf);
	}

	[Fact]
	public void DeliveringSandWinsLevelOneAndUnlocksLevelTwo () {
		// Level 1 is won once the sand is in the truck, raising OpenLevels from 1 to 2.
		Play (0, Level (1), "enter Jaw Beach", "enter Jaw Truck");
		Assert.True (Get ("WinDialogue").activeSelf && Get ("SandInTruck").activeSelf);
		Assert.False (Driven ("Excavator") || Driven ("Truck"));
		Assert.Equal (2, PlayerPrefs.GetInt ("OpenLevels"));
	}

	[Fact]
	public void TruckCountsEachPatchOnceAndWinsLevelTwo () {
		Play (2, Level (2));
		// Patch1 twice, then Patch1 to Patch15: fifteen different patches plus a road mark, which
		// must not yet win.
		Do (Patches ("Truck", 1, 1).Concat (Patches ("Truck", 1, 15)).Append ("enter Truck RoadMark1"));
		Assert.Equal ("Sand", Texture ("Patch1"));
		// 330 degrees on x is a tilt of −30 read back into the 0 to 360 range.
		Assert.Equal (330f, Get ("Platform").transform.eulerAngles.x, 2);
		Assert.False (Get ("RoadMark1").activeSelf);
		Assert.False (Get ("WinDialogue").activeSelf);
		// The sixteenth different patch wins and raises OpenLevels from 2 to 3.
		Do (Patches ("Truck", 16, 16));
		Assert.True (Get ("WinDialogue").activeSelf);
		Assert.False (Driven ("Truck"));
		Assert.Equal (3, PlayerPrefs.GetInt ("OpenLevels"));
		// Second run: fifteen patches, then the sixteenth reported twice in one frame must still
		// win.
		Play (2, Level (2), Patches ("Truck", 1, 15));
		TwoContacts ("Truck", "Patch16");
		Assert.True (Get ("WinDialogue").activeSelf);
	}

	[Fact]
	public void RollerWinsLevelThreeAndUnlocksTheNext () {
		Play (3, Level (3));
		// Patch1 sixteen times and then Patch2 to Patch15 make 30 contacts but only fifteen
		// different patches, so no win is expected yet.
		Do (Enumerable.Repeat ("enter Roller Patch1", 16).Concat (Patches ("Roller", 2, 15)));
		Assert.Equal ("Rolled", Texture ("Patch1"));
		Assert.False (Get ("WinDialogue").activeSelf);
		Do (Patches ("Roller", 16, 16));
		Assert.True (Get ("WinDialogue").activeSelf);
		Assert.False (Driven ("Roller"));
		Assert.Equal (4, PlayerPrefs.GetInt ("OpenLevels"));
		Play (3, Level (3), Patches ("Roller", 1, 15));
		TwoContacts ("Roller", "Patch16");
		Assert.True (Get ("WinDialogue").activeSelf);
	}

	[Fact]
	public void PainterPaintsEachPatchOnceAndUnlocksOneLevel () {
		Play (4, Level (4));
		Do (Patches ("Painter", 1, 1).Concat (Patches ("Painter", 1, 15)));
		Assert.Equal ("Painted", Texture ("Patch1"));
		Assert.False (Get ("WinDialogue").activeSelf);
		// The painter's win is expected only after a further second of frames.
		Do (Patches ("Painter", 16, 16).Append ("wait 1"));
		Assert.True (Get ("WinDialogue").activeSelf);
		Assert.False (Driven ("Painter"));
		Assert.Equal (5, PlayerPrefs.GetInt ("OpenLevels"));
		Play (4, Level (4), Patches ("Painter", 1, 15));
		TwoContacts ("Painter", "Patch16");
		Assert.True (Get ("WinDialogue").activeSelf);
	}

	[Fact]
	public void SlidersMoveTheArmAndZonesSnapTheLoader () {
		// Joint2Slider set to 10 twice still reads 10 degrees, so a value sets the angle rather
		// than adding to it; using an arm slider switches the camera's drag-to-turn off.
		Play (0, Level (1), "set Joint1Slider 30", "set Joint2Slider 10", "set Joint2Slider 10", "set LeftRightSlider 5");
		Assert.Equal (30f, Get ("Joint1").transform.eulerAngles.x, 2);
		Assert.Equal (10f, Get ("Joint2").transform.eulerAngles.x, 2);
		Assert.Equal (5f, Get ("LeftRight").transform.position.x);
		Assert.False (Get ("ParentCam").GetComponent<CameraController> ().enabled);
		// A drag of 40 does nothing while the controller is disabled; after EnableCamRotation the
		// same drag turns the camera parent 40 degrees.
		Do ("drag 40");
		Assert.Equal (0f, Get ("ParentCam").transform.eulerAngles.y);
		Do ("click EnableCamRotation", "drag 40");
		Assert.Equal (40f, Get ("ParentCam").transform.eulerAngles.y, 2);
		// The sand zone snaps the excavator to x 288.7 and makes it kinematic; the front camera
		// takes over only after a further second.
		Do ("enter Excavator SandZone");
		Assert.Equal (288.7f, Get ("Excavator").transform.position.x);
		Assert.True (Get ("Excavator").GetComponent<Rigidbody> ().isKinematic);
		Assert.True (Get ("EnableOnHydraulic").activeSelf);
		Assert.False (Get ("FrontCam").activeSelf);
		Do ("wait 1");
		Assert.True (Get ("FrontCam").activeSelf);
		Assert.False (Get ("MainCam").activeSelf);
	}

	[Fact]
	public void PauseMenuStoresTheControlModeAndTogglesSound () {
		Play (0, Level (1), "click OnClickSteering");
		Assert.Equal ((0, 1), (PlayerPrefs.GetInt ("isOnTilt"), PlayerPrefs.GetInt ("isOnSteering")));
		Do ("click OnClickTilit");
		Assert.Equal ((1, 0), (PlayerPrefs.GetInt ("isOnTilt"), PlayerPrefs.GetInt ("isOnSteering")));
		Assert.Equal ("Check", Get ("TiltBtn").GetComponent<Image> ().sprite.name);
		Assert.Equal ("Cross", Get ("TouchBtn").GetComponent<Image> ().sprite.name);
		// Touch, pressed first while touch counts as chosen, stores touch.
		Do ("click OnClickTouch");
		Assert.Equal ((0, 0), (PlayerPrefs.GetInt ("isOnTilt"), PlayerPrefs.GetInt ("isOnSteering")));
		Assert.Equal ("Check", Get ("TouchBtn").GetComponent<Image> ().sprite.name);
		// Steering, pressed again after other modes were chosen, chooses steering.
		Do ("click OnClickSteering");
		Assert.Equal ((0, 1), (PlayerPrefs.GetInt ("isOnTilt"), PlayerPrefs.GetInt ("isOnSteering")));
		// Sound off sets the listener volume to 0 and shows the cross.
		Do ("click OnclickSound");
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal ("Cross", Get ("SoundBtn").GetComponent<Image> ().sprite.name);
		// Pause from the settings stops time and shows the settings canvas; resume undoes both,
		// and home loads the menu.
		Do ("click PauseButtonPressed");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Get ("SettingCanvas").activeSelf);
		Do ("click ResumeButtonPressed");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Get ("SettingCanvas").activeSelf);
		Do ("click HomeButtonPressed");
		Assert.Equal (0, Scene);
	}

	[Fact]
	public void CameraFollowsItsTargetFromBehindAndAbove () {
		// After three seconds the camera is expected 10 behind the excavator's start (300, 282) on
		// z, about 5 up, sharing its 0 heading.
		Play (0, Level (1), "wait 3");
		var camera = Get ("MainCam").transform;
		Assert.Equal ((300f, 272f), (camera.position.x, camera.position.z));
		Assert.Equal (5f, camera.position.y, 1);
		Assert.Equal (0f, camera.eulerAngles.y, 2);
		// With the CameraTarget pref at 1 and target2 set, one frame is enough for the camera to
		// switch to target2.
		PlayerPrefs.SetInt ("CameraTarget", 1);
		Get ("MainCam").GetComponent<SmoothFollow> ().target2 = Get ("Truck").transform;
		Do ("wait 0.02");
		Assert.Same (Get ("Truck").transform, CameraTarget);
	}

	[Fact]
	public void DayClockRaisesTheSunAtSix () {
		// 35 s after the 5:30 start the clock is expected past six, with the light part way up and
		// its green between the starting 0.1 and the sunrise 0.6.
		Play (0, Level (1), "wait 35");
		var sun = Get ("Sun").GetComponent<DayCicleTime> ();
		var light = Get ("Sun").GetComponent<Light> ();
		Assert.Equal (6, sun.hours);
		Assert.StartsWith ("h:m:s = 6:", sun.getTimeString ());
		Assert.InRange (light.intensity, 0.01f, 0.99f);
		Assert.InRange (light.color.g, 0.11f, 0.6f);
		// The sun's x rotation is expected to trail its angle by 90 degrees.
		Assert.Equal (sun.sunAngle - 90, Get ("Sun").transform.eulerAngles.x, 2);
	}

	// The rules the jobs rest on.

	[Theory]
	[InlineData (0, 1, "Lock2")]
	[InlineData (12, 9, "Lock9")]
	public void OpenLevelsStartsAtOneAndIsCappedAtNine (int stored, int open, string lastLock) {
		// Nothing stored gives 1 open level with Lock2 shown; 12 stored is capped at 9, so even
		// Lock9 is hidden.
		Play (stored, "click PlayButtonPressed");
		Assert.Equal (open, PlayerPrefs.GetInt ("OpenLevels"));
		Assert.Equal (open == 1, Get (lastLock).activeSelf);
	}

	[Fact]
	public void ReplayingAnEarlierLevelUnlocksNothing () {
		// Six levels are open already, so winning level 4 leaves OpenLevels at 6.
		Play (6, Level (4));
		Do (Patches ("Painter").Append ("wait 1"));
		Assert.True (Get ("WinDialogue").activeSelf);
		Assert.Equal (6, PlayerPrefs.GetInt ("OpenLevels"));
	}

	[Fact]
	public void TheWholeRoadOnTheLastLevelHandsOverAndUnlocksPastNineNever () {
		// Level 10 runs all four jobs in turn, each handing control, camera and arrow to the next
		// vehicle; its win keeps OpenLevels at 9.
		Play (9, Level (10));
		Do ("enter Jaw Beach", "enter Jaw Truck", Patches ("Truck"));
		Assert.True (Driven ("Roller"));
		Assert.False (Driven ("Truck"));
		Assert.True (Get ("Truck").GetComponent<Rigidbody> ().isKinematic && Get ("RollerArrow").activeSelf);
		Assert.Same (Get ("Roller").transform, CameraTarget);
		Do (Patches ("Roller"));
		Assert.True (Driven ("Painter"));
		Assert.True (Get ("PainterArrow").activeSelf);
		Assert.Same (Get ("Painter").transform, CameraTarget);
		Do (Patches ("Painter").Append ("wait 1"));
		Assert.True (Get ("WinDialogue").activeSelf);
		Assert.Equal (9, PlayerPrefs.GetInt ("OpenLevels"));
	}

	[Fact]
	public void ClockPadsOneDigitAndTimesOutEveryController () {
		// 174 s after the handover a single-digit remainder is expected with a leading zero; both
		// vehicles stay driven until the time out turns every controller off.
		Play (0, Level (5), "enter Jaw Beach", "enter Jaw Truck", "wait 174");
		Assert.Equal ("00 : 05", Get ("TimeText").GetComponent<Text> ().text);
		Assert.True (Driven ("Excavator") && Driven ("Truck"));
		Do ("wait 6");
		Assert.False (Driven ("Excavator") || Driven ("Truck"));
		Assert.True (Get ("DefeatDialogue").activeSelf);
	}

	[Theory]
	[InlineData (1, 300, 282, 0)]
	[InlineData (5, 231, 375, 90)]
	[InlineData (6, 326, 430, 270)]
	[InlineData (7, 145, 384, 90)]
	[InlineData (8, 202, 260, 0)]
	[InlineData (9, 344, 348, 320)]
	[InlineData (10, 382, 380, 340)]
	public void ExcavatorPathsPlaceAndHeadTheExcavator (int level, float x, float z, float heading) {
		// Each excavator level is expected to place it at its own x, z and heading, with the
		// camera on it and the road marker hidden.
		Play (0, Level (level));
		var excavator = Get ("Excavator").transform;
		Assert.Equal ((x, z), (excavator.position.x, excavator.position.z));
		Assert.Equal (heading, excavator.eulerAngles.y, 2);
		Assert.True (Driven ("Excavator"));
		Assert.Same (excavator, CameraTarget);
		Assert.False (Get ("RoadMarker").activeSelf);
	}

	[Theory]
	[InlineData (3, "Roller", "RollerArrow")]
	[InlineData (4, "Painter", "PainterArrow")]
	public void RollerAndPainterPathsShowTheMarkerAndTheirArrow (int level, string vehicle, string arrow) {
		// Roller and painter paths show the road marker and their own arrow, but not the truck's
		// sand.
		Play (0, Level (level));
		Assert.True (Driven (vehicle));
		Assert.False (Driven ("Excavator") || Driven ("Truck"));
		Assert.True (Get (arrow).activeSelf && Get ("RoadMarker").activeSelf);
		Assert.False (Get ("SandInTruck").activeSelf);
		Assert.Same (Get (vehicle).transform, CameraTarget);
	}

	[Fact]
	public void ResumeTurnsOnTheLastVehicleCheckedWhenTwoWereOn () {
		// After the handover both the excavator and the truck are driven; resuming from pause is
		// expected to switch on only the truck.
		Play (0, Level (5), "enter Jaw Beach", "enter Jaw Truck", "click paused", "click Resume");
		Assert.True (Driven ("Truck"));
		Assert.False (Driven ("Excavator"));
	}

	[Fact]
	public void SandZoneSnapsOnceAndTruckZoneEveryTime () {
		// The first sand zone contact snaps x to 288.7, then the truck zone snaps it to 436.33 and
		// turns the camera drag back on.
		Play (0, Level (1), "enter Excavator SandZone", "enter Excavator TruckZone");
		var excavator = Get ("Excavator").transform;
		Assert.Equal (436.33f, excavator.position.x);
		Assert.True (Get ("ParentCam").GetComponent<CameraController> ().enabled);
		// A second sand zone contact leaves x at 436.33, yet the truck zone snaps again even from
		// the origin.
		Do ("enter Excavator SandZone");
		Assert.Equal (436.33f, excavator.position.x);
		excavator.position = new Vector3 (0, 0, 0);
		Do ("enter Excavator TruckZone");
		Assert.Equal (436.33f, excavator.position.x);
	}

	[Theory]
	[InlineData (89999, 2, 1, 0f)]
	[InlineData (21599, 1, 6, 0f)]
	[InlineData (23999, 1, 6, 1f)]
	[InlineData (62399, 1, 17, 1f)]
	[InlineData (64799, 1, 18, 0f)]
	public void DayClockCarriesDaysAndFadesTheSunAtItsEdges (int seconds, int days, int hours, float intensity) {
		// 21599 and 64799 are one second before 6:00 and 18:00, where intensity 0 is expected;
		// 23999 (6:39:59) and 62399 (17:19:59) expect full light; 89999 is one second before 25
		// hours, so one frame carries it into day 2 at 1:00.
		Play (0, Level (1));
		var sun = Get ("Sun").GetComponent<DayCicleTime> ();
		sun.totalSeconds = seconds;
		sun._counter = 0;
		Do ("wait 0.02");
		Assert.Equal ((days, hours), (sun.days, sun.hours));
		Assert.Equal (intensity, Get ("Sun").GetComponent<Light> ().intensity, 3);
	}
}
