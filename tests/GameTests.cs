using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// Hints in order: index 0 is expected once a text script has started, and a MsgN message is
	/// expected to show index N - 1.
	/// </summary>
	static readonly string[] Hints = { "Back up slowly to the trailer to hitch it.", "Trailer hitched. Open the ramp.", "Drive the vehicle onto the trailer.", "Switch to the truck and drive to the finish." };

	// Each test starts on an empty scene at time 0 with no prefs.
	public GameTests () { Application.LoadLevel(""); Time.time = 0; Time.timeScale = 1; PlayerPrefs.DeleteAll(); }

	static Transform Child (string name, Transform parent) {
		var t = new GameObject(name).transform;
		t.parent = parent;
		return t;
	}

	static T Add<T> (string name, Transform parent = null) where T : Component, new() { return Child(name, parent).gameObject.AddComponent<T>(); }

	/// <summary>
	/// Fixed 0.02 s frames, so 0.2 s is about ten frames; float rounding of t can add or drop one.
	/// </summary>
	static void Run (float seconds) { for (float t = 0; t < seconds; t += 0.02f) Host.Frame(0.02f); }

	/// <summary>
	/// Throws when the object is missing or inactive, because Find then returns null.
	/// </summary>
	static string TextOf (string name) { return ((Text)GameObject.Find(name).GetComponent(typeof(Text))).text; }

	static Vector3 Forward (Transform t) { return t.rotation * new Vector3(0, 0, 1); }

	/// <summary>
	/// The language object lists only English in Diller and carries the script the caller adds;
	/// InfoText is the label the hints are read from.
	/// </summary>
	static GameObject Language (Func<GameObject, Component> addScript) {
		var language = new GameObject("Language");
		language.AddComponent<LangCheck>().Diller = new[] { "English" };
		addScript(language);
		Add<Text>("InfoText");
		return language;
	}

	/// <summary>
	/// Captures console output, such as the stub's PlayOneShot and Vibrate lines; the finally
	/// restores the console even when the action throws.
	/// </summary>
	static string Printed (Action action) {
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	[Theory]
	[InlineData("tr-TR", "Eğitim|Kariyer|Serbest Sürüş|Ayarlar|Çıkış")]
	[InlineData("de-DE", "Tutorial|Career|Free Run|Options|Quit")]
	public void MenuLabelsFollowTheSystemLanguageOrFallBackToEnglish (string culture, string labels) {
		// The stub reads the language from the UI culture: tr-TR gives Turkish, and de-DE gives
		// German, which Diller lacks, so English labels are expected.
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		var language = new GameObject("Language");
		language.AddComponent<LangCheck>().Diller = new[] { "English", "Turkish" };
		language.AddComponent<MainLang>();
		var names = new[] { "Tutorial", "Career", "FreeRun", "Options", "QUIT" };
		foreach (var name in names) Add<Text>(name);
		Host.Frame(0.02f);
		// One frame in, the labels are still unset; they are expected only after the later frames.
		Assert.Null(TextOf("Tutorial"));
		Run(0.2f);
		Assert.Equal(labels, string.Join("|", Array.ConvertAll(names, TextOf)));
	}

	[Fact]
	public void LevelHintsFollowTheLevel () {
		var levels = new Func<GameObject, Component>[] { g => g.AddComponent<L1Lang>(), g => g.AddComponent<L2Lang>(), g => g.AddComponent<L3Lang>(), g => g.AddComponent<L4Lang>() };
		for (int level = 1; level <= 4; level++) {
			Application.LoadLevel("Level" + level);
			var language = Language(levels[level - 1]);
			// One frame runs Start, after which the first hint is expected with the level's
			// prefix.
			Host.Frame(0.02f);
			Assert.Equal("Level " + level + ": " + Hints[0], TextOf("InfoText"));
			for (int msg = 2; msg <= 4; msg++) {
				language.SendMessage("Msg" + msg);
				Assert.Equal("Level " + level + ": " + Hints[msg - 1], TextOf("InfoText"));
			}
		}
	}

	[Fact]
	public void TutorialTextsFillHeadingCloseLabelAndHints () {
		var language = Language(g => g.AddComponent<TutorialLang>());
		Add<Text>("TutoText");
		Add<Text>("CloseTab");
		Host.Frame(0.02f);
		Assert.Equal("Tutorial|Close|" + Hints[0], TextOf("TutoText") + "|" + TextOf("CloseTab") + "|" + TextOf("InfoText"));
		for (int msg = 2; msg <= 4; msg++) {
			language.SendMessage("Msg" + msg);
			Assert.Equal(Hints[msg - 1], TextOf("InfoText"));
		}
	}

	[Fact]
	public void FirstRunWritesDefaultsAndOffersTheTutorial () {
		// A stale Timer of 7 is expected to be overwritten with 0, along with the other defaults,
		// on a first run.
		PlayerPrefs.SetFloat("Timer", 7);
		Add<PrefCheck>("Prefs");
		Host.Frame(0.02f);
		Assert.True(Career.Tuto);
		Assert.Equal("0 0.5 1 0 1 2", string.Join(" ", PlayerPrefs.GetFloat("Timer"), PlayerPrefs.GetFloat("Sensivity"), PlayerPrefs.GetInt("Sound"),
			PlayerPrefs.GetInt("Vibrate"), PlayerPrefs.GetInt("Steer"), PlayerPrefs.GetInt("LastLevel")));

		// A later run, after the first 5 seconds, keeps the prefs.
		PlayerPrefs.SetInt("LastLevel", 4);
		PlayerPrefs.SetFloat("Timer", 7);
		// Setting the clock to 6 makes this second PrefCheck start outside the first-run window,
		// so the stored 4 and 7 are expected to survive.
		Time.time = 6;
		Add<PrefCheck>("Prefs");
		Host.Frame(0.02f);
		Assert.False(Career.Tuto);
		Assert.Equal(4, PlayerPrefs.GetInt("LastLevel"));
		Assert.Equal(7, PlayerPrefs.GetFloat("Timer"));
	}

	[Fact]
	public void TutorialChoiceSetsTheLevelAndLoads () {
		var choice = Add<YESNO>("YesNo");
		// yes is expected to set Level 1 and LastLevel 2 and to load Loading; the stub's LoadLevel
		// clears the scene at once, so YesNo can no longer be found.
		choice.yes();
		Assert.Equal("1 2 Loading", PlayerPrefs.GetInt("Level") + " " + PlayerPrefs.GetInt("LastLevel") + " " + Application.loadedLevelName);
		Assert.Null(GameObject.Find("YesNo"));
		choice.no();
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void LevelStartResetsTheState () {
		// Leftover flags and a half time scale are set first, so the frame shows that Start resets
		// them.
		LevelManage.Done = LevelManage.TrailerTaked = true;
		Time.timeScale = 0.5f;
		Add<LevelManage>("LevelManager");
		Host.Frame(0.02f);
		Assert.False(LevelManage.Done || LevelManage.TrailerTaked);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void FinishWinsOnlyForThePlayerWithTrailerTakenAndTruckOnIt () {
		// Level index 3 is expected to be stored as LastLevel 4 on a win.
		Application.loadedLevel = 3;
		var manager = Add<LevelManage>("LevelManager");
		manager.ShowTarget = new GameObject("ShowTarget").transform;
		manager.ShowTarget.position = new Vector3(10, 0, 0);
		var panel = Child("WinPanel", Add<LevelState>("LevelState").transform).gameObject;
		panel.SetActive(false);
		var camera = Add<CamChanger>("Main Camera").transform;
		var finish = Add<Finish>("Finish");
		var truck = Add<Collider>("Truck");
		truck.gameObject.tag = "Player";
		Host.Frame(0.02f);
		manager.gameObject.SendMessage("Picked");
		manager.gameObject.SendMessage("OnTrailer");
		// Each of these three contacts lacks one condition: a car without the Player tag, the
		// trailer dropped, then the truck off the trailer.
		finish.OnTriggerEnter(Add<Collider>("Car"));
		manager.gameObject.SendMessage("Drop");
		finish.OnTriggerEnter(truck);
		manager.gameObject.SendMessage("Picked");
		manager.gameObject.SendMessage("OffTrailer");
		finish.OnTriggerEnter(truck);
		Assert.False(LevelManage.Done || panel.activeSelf || PlayerPrefs.HasKey("LastLevel"));
		// No win yet, so the camera still faces +z.
		Assert.Equal(1, Forward(camera).z);

		manager.gameObject.SendMessage("OnTrailer");
		finish.OnTriggerEnter(truck);
		Assert.True(LevelManage.Done && panel.activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt("LastLevel"));
		// After the win the camera faces ShowTarget, which lies along +x from the camera at the
		// origin.
		Assert.Equal(1, Forward(camera).x, 3);
	}

	[Fact]
	public void HitchingJoinsTheTrailerToTheTruck () {
		Add<LevelManage>("LevelManager");
		Language(g => g.AddComponent<L1Lang>());
		var trailer = Add<TrailerMain>("Trailer");
		trailer.gameObject.AddComponent<AudioSource>();
		trailer.gameObject.AddComponent<Rigidbody>();
		trailer.YakalaSes = new AudioClip { name = "YakalaSes" };
		trailer.COM = Child("COM", trailer.transform);
		trailer.COM.localPosition = new Vector3(0, -0.5f, 1);
		var truck = Add<Rigidbody>("Truck");
		// With the truck at (3, 0, 0), the hitch's local (0, 1, -4) lands at (3, 1, -4) in the
		// world, where the trailer is expected to move on hitching.
		truck.transform.position = new Vector3(3, 0, 0);
		var hitch = Add<Collider>("Hitch", truck.transform);
		hitch.transform.localPosition = new Vector3(0, 1, -4);
		Run(0.2f);
		Assert.Equal(trailer.COM.localPosition, trailer.GetComponent<Rigidbody>().centerOfMass);

		// The hitch is still Untagged here, so this contact must leave the trailer unjoined.
		trailer.OnTriggerEnter(hitch);
		Assert.Null(trailer.GetComponent<ConfigurableJoint>());
		Assert.False(LevelManage.TrailerTaked);

		hitch.gameObject.tag = "myJoint";
		PlayerPrefs.SetInt("Vibrate", 1);
		// With the myJoint tag and Vibrate set to 1, the contact is expected to join, play the
		// catch sound and vibrate.
		var printed = Printed(() => trailer.OnTriggerEnter(hitch));
		var joint = trailer.GetComponent<ConfigurableJoint>();
		Assert.Same(truck, joint.connectedBody);
		Assert.Equal(new Vector3(3, 1, -4), trailer.transform.position);
		// Expected: all three linear axes locked within 5; angular axes limited, x from -20 to 20,
		// y 100 and z 4.
		Assert.Equal("Locked Locked Locked Limited Limited Limited 5 -20 20 100 4", string.Join(" ", joint.xMotion, joint.yMotion, joint.zMotion, joint.angularXMotion, joint.angularYMotion,
			joint.angularZMotion, joint.linearLimit.limit, joint.lowAngularXLimit.limit, joint.highAngularXLimit.limit, joint.angularYLimit.limit, joint.angularZLimit.limit));
		Assert.True(LevelManage.TrailerTaked);
		Assert.Equal("Level 1: " + Hints[1], TextOf("InfoText"));
		Assert.Contains("PlayOneShot YakalaSes", printed);
		Assert.Contains("Handheld.Vibrate", printed);
		// A second contact with the same hitch prints nothing, so neither the sound nor the
		// vibration repeats.
		Assert.Equal("", Printed(() => trailer.OnTriggerEnter(hitch)));
	}

	[Fact]
	public void RampToggles () {
		var trailer = Add<TrailerMain>("Trailer");
		trailer.Rampa = trailer.gameObject.AddComponent<HingeJoint>();
		trailer.OpenClose();
		Assert.True(trailer.Rampa.useSpring);
		trailer.OpenClose();
		Assert.False(trailer.Rampa.useSpring);
	}

	[Fact]
	public void ChangeButtonShowsNearWithTrailerTakenOrOnFree () {
		var trucks = Add<TruckManager>("TruckManager");
		var other = new GameObject("Car");
		trucks.Trucks = new[] { new GameObject("Truck"), other };
		trucks.Distanc = 10;
		// The Car is 5 from the truck at the origin, inside Distanc 10.
		other.transform.position = new Vector3(5, 0, 0);
		var button = Child("ChangeButton", new GameObject("Buttons").transform).gameObject;
		Host.Frame(0.02f);
		// Current is forced to 1 and is expected back at 0 after the frames.
		TruckManager.Current = 1;
		Run(0.2f);
		Assert.Equal(0, TruckManager.Current);
		// In range but without the trailer taken, the button stays hidden.
		Assert.False(button.activeSelf);
		LevelManage.TrailerTaked = true;
		Host.Frame(0.02f);
		Assert.True(button.activeSelf);

		// Paused, the button stays as it was.
		Time.timeScale = 0;
		// At 50 the car is outside Distanc 10, which is expected to take effect only once time
		// runs again.
		other.transform.position = new Vector3(50, 0, 0);
		Host.Frame(0.02f);
		Assert.True(button.activeSelf);
		Time.timeScale = 1;
		Host.Frame(0.02f);
		Assert.False(button.activeSelf);
		// The level name Free is expected to show the button even with the car out of range.
		Application.loadedLevelName = "Free";
		Host.Frame(0.02f);
		Assert.True(button.activeSelf);
	}

	[Fact]
	public void WheelMeshStandsOnTheGroundOrHangsTurnsAndLeavesSlipMarks () {
		var wheel = Add<WheelCollider>("Wheel");
		// From y 0.5 the downward ray meets the ground after 0.5, within radius 0.5 plus
		// suspension 0.1, so the wheel is grounded and the mesh is expected at the wheel.
		wheel.transform.position = new Vector3(0, 0.5f, 0);
		wheel.rpm = 100;
		wheel.steerAngle = 30;
		var mesh = Add<WheelAlignment>("WheelMesh");
		mesh.CorrespondingCollider = wheel;
		mesh.SlipPrefab = new GameObject("Slip");
		wheel.groundHit = new WheelHit { point = new Vector3(0, 0, 2), sidewaysSlip = 10 };
		Host.Frame(0.02f);
		Assert.Equal(new Vector3(0, 0.5f, 0), mesh.transform.position);
		// The 30 degree steer angle gives a forward x of sin 30 = 0.5.
		Assert.Equal(0.5f, Forward(mesh.transform).x, 3);
		Assert.Null(GameObject.Find("Slip(Clone)"));

		// From y 2 the ground is 2 away, beyond the 0.6 reach, so the wheel hangs; the mesh is
		// expected at 1.9, the 0.1 suspension distance below it, and slip -11 is expected to leave
		// a mark at the hit point (0, 0, 2).
		wheel.transform.position = new Vector3(0, 2, 0);
		wheel.groundHit.sidewaysSlip = -11;
		Host.Frame(0.02f);
		Assert.Equal(new Vector3(0, 1.9f, 0), mesh.transform.position);
		Assert.Equal(-Math.Sin(12 * Math.PI / 180), Forward(mesh.transform).y, 3);
		Assert.Equal(new Vector3(0, 0, 2), GameObject.Find("Slip(Clone)").transform.position);
	}

	[Fact]
	public void WheelSoundFollowsRpmWithPitchCapped () {
		var wheel = Add<WheelCollider>("Wheel");
		var source = wheel.gameObject.AddComponent<AudioSource>();
		wheel.gameObject.AddComponent<TekerSesi>();
		wheel.rpm = 50;
		Host.Frame(0.02f);
		// The expected values match volume rpm / 200 and pitch rpm / 100: 50 gives 0.25 and 0.5,
		// while 300 gives 1.5 and 3, with the pitch held at 1.
		Assert.Equal((0.25f, 0.5f), (source.volume, source.pitch));
		wheel.rpm = 300;
		Host.Frame(0.02f);
		Assert.Equal((1.5f, 1f), (source.volume, source.pitch));
	}

	[Fact]
	public void CargoScalesItsCentreOfMassAndFallsOffOnAnyContactButTheTrailer () {
		var cargo = Add<Yuk>("Cargo");
		cargo.gameObject.AddComponent<Rigidbody>();
		cargo.transform.localScale = new Vector3(2, 3, 4);
		cargo.COM = Child("COM", cargo.transform);
		cargo.COM.localPosition = new Vector3(1, 1, 1);
		Host.Frame(0.02f);
		// COM's local (1, 1, 1) times the scale (2, 3, 4) gives the expected centre of mass.
		Assert.Equal(new Vector3(2, 3, 4), cargo.GetComponent<Rigidbody>().centerOfMass);
		cargo.gameObject.tag = "Cargo";
		var trailer = new GameObject("Trailer") { tag = "Trailer" };
		// Touching the Trailer-tagged object keeps the tag; the untagged Road is expected to make
		// it Fallen.
		cargo.OnCollisionEnter(new Collision { gameObject = trailer });
		Assert.Equal("Cargo", cargo.gameObject.tag);
		cargo.OnCollisionEnter(new Collision { gameObject = new GameObject("Road") });
		Assert.Equal("Fallen", cargo.gameObject.tag);
	}

	[Fact]
	public void AdShowsOneOfThreeAndCloses () {
		var ad = Add<ReklamAcili>("Ad");
		var children = new GameObject[3];
		for (int i = 0; i < 3; i++) children[i] = Child("Ad" + i, ad.transform).gameObject;
		var close = Add<ReklamKapa>("Close", ad.transform);
		Host.Frame(0.02f);
		// Exactly one of the three ad children is expected to be active after Start.
		Assert.Single(children, c => c.activeSelf);
		close.close();
		Assert.False(ad.gameObject.activeSelf);
	}

	[Fact]
	public void CamerasFacePlayerAndRunAlongThePath () {
		var player = new GameObject("Truck") { tag = "Player" };
		player.transform.position = new Vector3(10, 0, 0);
		var look = Add<LookAt>("Camera");
		var cast = Add<CamCast>("CastCamera");
		cast.L = player.transform;
		cast.Path = new Transform[3];
		for (int i = 0; i < 3; i++) (cast.Path[i] = new GameObject("Point" + i).transform).position = new Vector3(0, 0, 10 * i - 20);
		Run(1);
		// The LookAt camera at the origin faces the player along +x.
		Assert.Equal(1, Forward(look.transform).x, 3);
		// Until T is set, the cast camera is expected to stay at the first path point.
		Assert.Equal(new Vector3(0, 0, -20), cast.transform.position);
		cast.T = true;
		Run(2.5f);
		// Path points lie at z -20, -10 and 0; 2.5 s after T is set the camera is expected near
		// the middle one, and 3 s later at the last.
		Assert.Equal(-10, cast.transform.position.z, 0);
		Run(3);
		Assert.Equal(new Vector3(0, 0, 0), cast.transform.position);
		// The player at (10, 0, 0), seen from the end point at the origin, gives forward x 1.
		Assert.Equal(1, Forward(cast.transform).x, 3);
	}

	[Fact]
	public void DeltaTimerSamplesAfterATenthOfASecond () {
		Add<DeltaTimer>("Timer");
		DeltaTimer.DeltaTime = null;
		// The first 0.05 s frame is under a tenth of a second, so nothing is sampled; later 0.02 s
		// frames pass the mark, and the sample is their length.
		Host.Frame(0.05f);
		Assert.Null(DeltaTimer.DeltaTime);
		Run(0.1f);
		Assert.Equal(0.02f, DeltaTimer.DeltaTime);
	}

	[Fact]
	public void HudScalesWithScreenHeight () {
		Screen.height = 720;
		var icon = Add<GUITexture>("Icon");
		icon.gameObject.AddComponent<_GuiDuzen>();
		var label = Add<GUIText>("Label");
		label.gameObject.AddComponent<_YaziDuzen>();
		Host.Frame(0.02f);
		// With height 720: 720 / 20 = 36 for each icon side and 720 / 40 = 18 for the font size.
		Assert.Equal((36f, 36f, 18), (icon.pixelInset.width, icon.pixelInset.height, label.fontSize));
	}
}
