// The start. It plays Unity's part: builds the objects that the game's scenes hold, named as the
// scripts look them up, runs frames, and reports the contacts that physics would by calling the
// scripts' handlers. The menu runs first, then one level.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program {
	/// <summary>
	/// Creates a named object under parent, or at the root when parent is null; scripts find it
	/// later by that name through GameObject.Find.
	/// </summary>
	static Transform Child (string name, Transform parent) {
		var t = new GameObject(name).transform;
		t.parent = parent;
		return t;
	}

	/// <summary>
	/// Returns the new component so the caller can wire its fields.
	/// </summary>
	static T Add<T> (string name, Transform parent = null) where T : Component, new() { return Child(name, parent).gameObject.AddComponent<T>(); }

	/// <summary>
	/// Steps fixed 0.02 s frames: 0.5 gives about 25, and float rounding of t can add or drop one.
	/// </summary>
	static void Run (float seconds) { for (float t = 0; t < seconds; t += 0.02f) Host.Frame(0.02f); }

	/// <summary>
	/// Find returns null when InfoText is missing or inactive, and the cast then throws.
	/// </summary>
	static string Info () { return ((Text)GameObject.Find("InfoText").GetComponent(typeof(Text))).text; }

	static void Main () {
		// Menu scene; the loop below prints each label by the name it is created under.
		var language = new GameObject("Language");
		language.AddComponent<LangCheck>().Diller = new[] { "English", "Turkish" };
		language.AddComponent<MainLang>();
		var labels = new[] { "Tutorial", "Career", "FreeRun", "Options", "QUIT" };
		foreach (var label in labels) Add<Text>(label);
		Add<PrefCheck>("Prefs");
		// Half a second of frames runs Start on each script, then their coroutines and Updates,
		// before the labels are read.
		Run(0.5f);
		foreach (var label in labels) Console.WriteLine(label + ": " + ((Text)GameObject.Find(label).GetComponent(typeof(Text))).text);
		Console.WriteLine("First run: " + Career.Tuto);

		// The stub's LoadLevel empties the scene and coroutines but only records the name, so the
		// index is set by hand and every level object, Language included, is built again.
		Application.LoadLevel("Level1");
		Application.loadedLevel = 2;
		var manager = Add<LevelManage>("LevelManager");
		manager.ShowTarget = new GameObject("ShowTarget").transform;
		manager.ShowTarget.position = new Vector3(20, 0, 60);
		language = new GameObject("Language");
		language.AddComponent<LangCheck>().Diller = new[] { "English", "Turkish" };
		language.AddComponent<L1Lang>();
		Add<Text>("InfoText");
		// WinPanel is LevelState's first child, the one LevelState.Win activates; it starts
		// hidden.
		var winPanel = Child("WinPanel", Add<LevelState>("LevelState").transform).gameObject;
		winPanel.SetActive(false);
		var camera = Add<CamChanger>("Main Camera").transform;
		camera.position = new Vector3(0, 10, -10);

		// The Player and myJoint tags are what the handlers called below receive; with the truck
		// at the origin, the hitch sits at (0, 1, -4) in the world.
		var truck = Add<Rigidbody>("Truck");
		truck.gameObject.tag = "Player";
		var truckBody = truck.gameObject.AddComponent<Collider>();
		var hitch = Add<Collider>("Hitch", truck.transform);
		hitch.gameObject.tag = "myJoint";
		hitch.transform.localPosition = new Vector3(0, 1, -4);
		// From (1, 0.5, 2) a downward ray meets the ground after 0.5, within the default 0.1
		// suspension plus 0.5 radius, so GetGroundHit reports contact.
		var wheel = Add<WheelCollider>("WheelFL", truck.transform);
		wheel.transform.localPosition = new Vector3(1, 0.5f, 2);
		wheel.rpm = 60;
		wheel.steerAngle = 15;
		wheel.gameObject.AddComponent<AudioSource>();
		wheel.gameObject.AddComponent<TekerSesi>();
		// The mesh is a separate root object, linked to the wheel through CorrespondingCollider
		// rather than by parenting.
		var wheelMesh = Add<WheelAlignment>("WheelMesh");
		wheelMesh.CorrespondingCollider = wheel;

		var trailer = Add<TrailerMain>("Trailer");
		trailer.gameObject.tag = "Trailer";
		trailer.transform.position = new Vector3(0, 1, -8);
		trailer.gameObject.AddComponent<Rigidbody>();
		trailer.gameObject.AddComponent<AudioSource>();
		trailer.COM = Child("COM", trailer.transform);
		trailer.COM.localPosition = new Vector3(0, -0.5f, 0);
		trailer.Rampa = Add<HingeJoint>("Ramp", trailer.transform);
		trailer.YakalaSes = new AudioClip { name = "YakalaSes" };

		var trucks = Add<TruckManager>("TruckManager");
		trucks.Trucks = new[] { truck.gameObject, Add<Rigidbody>("Car").gameObject };
		trucks.Distanc = 10;
		// ChangeButton sits under a Buttons root; Find sees it only while both are active, which
		// the printouts below show.
		Child("ChangeButton", new GameObject("Buttons").transform);
		var finish = Add<Finish>("Finish");
		finish.transform.position = new Vector3(0, 0, 100);

		Run(0.5f);
		Console.WriteLine("Info: " + Info());
		Console.WriteLine("Wheel mesh at " + wheelMesh.transform.position + ", sound volume " + wheel.audio.volume + ", pitch " + wheel.audio.pitch);
		Console.WriteLine("Change button shown: " + (GameObject.Find("ChangeButton") != null));

		// No physics runs here, so each contact is delivered by calling the handler with the
		// collider that would touch.
		trailer.OnTriggerEnter(hitch);
		var joint = trailer.GetComponent<ConfigurableJoint>();
		Console.WriteLine("Hitched at " + trailer.transform.position + " to " + joint.connectedBody.gameObject.name + ": linear " + joint.xMotion + " within " + joint.linearLimit.limit
			+ ", angular " + joint.angularXMotion + " x " + joint.lowAngularXLimit.limit + ".." + joint.highAngularXLimit.limit + ", y " + joint.angularYLimit.limit + ", z " + joint.angularZLimit.limit);
		Console.WriteLine("Info: " + Info());
		trailer.OpenClose();
		Console.WriteLine("Ramp open: " + trailer.Rampa.useSpring);

		// The stub's SendMessage prints a line when LevelManager has no OnTrailer method.
		GameObject.Find("LevelManager").SendMessage("OnTrailer");
		Run(0.1f);
		Console.WriteLine("Change button shown: " + (GameObject.Find("ChangeButton") != null));

		// truckBody is the collider on the Player-tagged truck itself, not the hitch.
		finish.OnTriggerEnter(truckBody);
		Console.WriteLine("Done: " + LevelManage.Done + ", LastLevel: " + PlayerPrefs.GetInt("LastLevel") + ", win panel shown: " + winPanel.activeSelf);
		// The forward direction is the rotation applied to the z axis.
		Console.WriteLine("Camera looks along " + camera.rotation * new Vector3(0, 0, 1));
	}
}
