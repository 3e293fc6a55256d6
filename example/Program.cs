// The start: plays the engine's part through the stand-in in stubs/. It builds what the menu,
// loading and level scenes would hold, with the real scripts, sets input frame by frame and
// prints the scripts' own fields.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Runs one frame: sends Update to every enabled script of each given active object, then
	/// clears the mouse presses so a click counts as pressed-down for this frame only. Held keys
	/// and touches stay until the caller changes them.
	/// </summary>
	static void Frame(params GameObject[] objects)
	{
		foreach (GameObject o in objects) o.SendMessage("Update");
		Input.mouseButtonsDown.Clear();
	}

	/// <summary>
	/// Puts the mouse at the centre of the button's pixel inset and marks button 0 as pressed down
	/// for the next Frame. The held set is left alone, so GetMouseButton stays false. The centre is
	/// a screen point only while the button's transform sits at the origin, because HitTest adds
	/// position times screen size to the inset; for example, inset (600, 50, 100, 100) gives (650,
	/// 100).
	/// </summary>
	static void ClickOn(GUITexture button)
	{
		Rect r = button.pixelInset;
		Input.mousePosition = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		Input.mouseButtonsDown.Add(0);
	}

	/// <summary>
	/// Replaces all touches with a single Began touch at the centre of the button's inset. It stays
	/// in Input.touches through later frames until it is overwritten.
	/// </summary>
	static void TouchOn(GUITexture button)
	{
		Rect r = button.pixelInset;
		Input.touches = new[] { new Touch { position = new Vector2(r.x + r.width / 2, r.y + r.height / 2), phase = TouchPhase.Began } };
	}

	/// <summary>
	/// Creates a named object with a GUITexture whose inset is a 100-pixel square starting at (x,
	/// y).
	/// </summary>
	static GUITexture Gui(string name, float x, float y)
	{
		GUITexture texture = new GameObject(name).AddComponent<GUITexture>();
		texture.pixelInset = new Rect(x, y, 100, 100);
		return texture;
	}

	/// <summary>
	/// Builds a menu level button and its star strip, each with a GUITexture and a
	/// z_mainmenu_dizayn given its role. It sets the level number and the names levelToLoad_name
	/// and levelToLoad_star; for level 2 these are level2 and level2_star, the keys Main stores in
	/// PlayerPrefs. It then runs Start and one frame and prints both insets and texture names.
	/// </summary>
	static k_LoadLevelButton LevelButton(int number, level role, level strip)
	{
		GameObject button = new GameObject("level" + number);
		button.AddComponent<GUITexture>();
		button.AddComponent<z_mainmenu_dizayn>().tipoBoton = role;
		GameObject stars = new GameObject("stars" + number);
		// Parenting adds the strip to the button's children, so GetComponentsInChildren on the
		// button reaches the strip's components.
		stars.transform.parent = button.transform;
		stars.AddComponent<GUITexture>();
		stars.AddComponent<z_mainmenu_dizayn>().tipoBoton = strip;
		k_LoadLevelButton script = button.AddComponent<k_LoadLevelButton>();
		script.levelToLoad = number;
		script.levelToLoad_name = "level" + number;
		script.levelToLoad_star = "level" + number + "_star";
		// Only the button receives Start before the frame; the strip never does.
		button.SendMessage("Start");
		Frame(button, stars);
		// Reading texture.name throws NullReferenceException if neither Start nor the frame gave
		// the button or the strip a texture.
		Console.WriteLine("level " + number + ": inset " + button.GetComponent<GUITexture>().pixelInset + ", texture " + button.GetComponent<GUITexture>().texture.name
			+ "; stars inset " + stars.GetComponent<GUITexture>().pixelInset + ", texture " + stars.GetComponent<GUITexture>().texture.name);
		return script;
	}

	static void Main()
	{
		// These are set before any script runs, because GUIElement.HitTest multiplies transform
		// positions by these sizes.
		Screen.width = 1300;
		Screen.height = 800;
		Console.WriteLine("== Menu scene at " + Screen.width + " by " + Screen.height);
		// Only level 2 gets keys. GetString for the level3 keys returns the empty default, and the
		// two clicks below are made on these two buttons.
		PlayerPrefs.SetString("level2", "unlocked");
		PlayerPrefs.SetString("level2_star", "2");
		LevelButton(1, level.l1, level.y1);
		k_LoadLevelButton level2 = LevelButton(2, level.l2, level.y2);
		k_LoadLevelButton level3 = LevelButton(3, level.l3, level.y3);
		// The next-page button gets the lsonraki role and a k_digersayfa set to menu2. Unlike the
		// level buttons, it never receives Start.
		GameObject next = new GameObject("sonraki");
		next.AddComponent<GUITexture>();
		next.AddComponent<z_mainmenu_dizayn>().tipoBoton = level.lsonraki;
		next.AddComponent<k_digersayfa>().hangisi = "menu2";
		Frame(next);
		Console.WriteLine("next page: inset " + next.GetComponent<GUITexture>().pixelInset);
		Console.WriteLine("click on level 3 (locked):");
		// The click is seen only by the Update in the Frame that follows, because Frame clears
		// mouseButtonsDown afterwards.
		ClickOn(level3.GetComponent<GUITexture>());
		Frame(level3.gameObject);
		// loadedLevelName stays null unless a script has called Application.LoadLevel, hence the
		// "none" fallback.
		Console.WriteLine("  loaded scene: " + (Application.loadedLevelName ?? "none"));
		Console.WriteLine("click on level 2:");
		ClickOn(level2.GetComponent<GUITexture>());
		Frame(level2.gameObject);
		// levelToLoad is static, so its value outlives the menu objects and can still be read in
		// the loading scene.
		Console.WriteLine("  k_GameManager.levelToLoad = " + k_GameManager.levelToLoad);
		Console.WriteLine("== Loading scene");
		// AddComponent returns the script, and its gameObject receives Start. No frame is run for
		// the loading object.
		new GameObject("loading").AddComponent<k_LoadLevel>().gameObject.SendMessage("Start");
		Console.WriteLine("click on the next-page button (back in the menu):");
		ClickOn(next.GetComponent<GUITexture>());
		Frame(next);

		Console.WriteLine("== Level scene");
		// No mouse button is ever added to the held set in this program, so here only the W and S
		// keys reach the pedals.
		k_PedalAcelerador accelerator = Gui("acelerador", 1100, 50).gameObject.AddComponent<k_PedalAcelerador>();
		k_PedalFreno brake = Gui("freno", 950, 50).gameObject.AddComponent<k_PedalFreno>();
		// Both keys stay in keysHeld across frames until Clear. The first frame therefore sees
		// them held, and the second sees them released.
		Input.keysHeld.Add(KeyCode.W);
		Input.keysHeld.Add(KeyCode.S);
		Frame(accelerator.gameObject, brake.gameObject);
		Console.WriteLine("W and S held: forward " + accelerator.forward + " alpha " + accelerator.GetComponent<GUITexture>().color.a + ", brake " + brake.brake + " alpha " + brake.GetComponent<GUITexture>().color.a);
		Input.keysHeld.Clear();
		Frame(accelerator.gameObject, brake.gameObject);
		Console.WriteLine("released: forward " + accelerator.forward + " alpha " + accelerator.GetComponent<GUITexture>().color.a + ", brake " + brake.brake + " alpha " + brake.GetComponent<GUITexture>().color.a);

		// The lever reads a button that lives on another object. The click targets lever.gTexture,
		// while Update goes to the lever's own object.
		k_PalancaCambios lever = new GameObject("palanca").AddComponent<k_PalancaCambios>();
		lever.gTexture = Gui("palancaBoton", 50, 50);
		lever.texturaReverse = new Texture2D { name = "PalancaReversa" };
		lever.texturaForward = new Texture2D { name = "PalancaAdelante" };
		ClickOn(lever.gTexture);
		Frame(lever.gameObject);
		Console.WriteLine("gear lever clicked: palancaReversa " + lever.palancaReversa + ", texture " + lever.gTexture.texture.name);

		// The truck coupling carries the tag, a Collider and a Rigidbody. The Rigidbody becomes
		// engancheCamion, and the joint sits on a separate acoplado object.
		GameObject truckCoupling = new GameObject("EngancheCamion");
		truckCoupling.tag = "EngancheCamion";
		truckCoupling.AddComponent<Collider>();
		k_EngancheCamion hitch = truckCoupling.AddComponent<k_EngancheCamion>();
		hitch.guiEnganche = Gui("botonEnganche", 600, 50);
		hitch.texturaEnganchar = new Texture2D { name = "Enganchar" };
		hitch.texturatDesenganchar = new Texture2D { name = "Desenganchar" };
		hitch.engancheCamion = truckCoupling.AddComponent<Rigidbody>();
		hitch.cfgJoint = new GameObject("acoplado").AddComponent<ConfigurableJoint>();
		GameObject trailerCoupling = new GameObject("EngancheAcoplado");
		trailerCoupling.tag = "EngancheAcoplado";
		truckCoupling.SendMessage("Start");
		// OnTriggerStay is sent with the Collider of an object tagged EngancheAcoplado, as the
		// engine would do while the two couplings overlap.
		truckCoupling.SendMessage("OnTriggerStay", trailerCoupling.AddComponent<Collider>());
		Console.WriteLine("couplings touch: hitch button shown " + hitch.guiEnganche.enabled + ", texture " + hitch.guiEnganche.texture.name);
		ClickOn(hitch.guiEnganche);
		Frame(truckCoupling);
		// connectedBody.name throws NullReferenceException if the tap left the joint without a
		// connected body.
		Console.WriteLine("hitch button tapped: enganchado " + hitch.enganchado + ", joint connected to " + hitch.cfgJoint.connectedBody.name + ", texture " + hitch.guiEnganche.texture.name);

		// Each collider sits at height 0.7 with radius 0.5 and suspension 0.3. GetGroundHit's
		// downward ray, 0.8 long from y 0.7, therefore meets the ground plane after 0.7 and hits
		// at (x, 0, 0).
		WheelCollider truckCollider = new GameObject("truckWheelCollider").AddComponent<WheelCollider>();
		WheelCollider trailerCollider = new GameObject("trailerWheelCollider").AddComponent<WheelCollider>();
		foreach (WheelCollider c in new[] { truckCollider, trailerCollider })
		{
			c.transform.position = new Vector3(c == truckCollider ? 0 : -8, 0.7f, 0);
			c.radius = 0.5f;
			c.suspensionDistance = 0.3f;
		}
		// rpm is set once by hand, 120 for the truck and 40 for the trailer, and stays fixed for
		// all 50 frames.
		truckCollider.rpm = 120;
		trailerCollider.rpm = 40;
		k_WheelAlignment truckWheel = new GameObject("truckWheel").AddComponent<k_WheelAlignment>();
		truckWheel.CorrespondingCollider = truckCollider;
		k_WheelAlignment trailerWheel = new GameObject("trailerWheel").AddComponent<k_WheelAlignment>();
		trailerWheel.CorrespondingCollider = trailerCollider;
		// The trailer wheel also gets the truck's collider for rotation, the acoplado flag, the
		// hitch and its own ConfigurableJoint, whose zMotion is printed afterwards.
		trailerWheel.CorrespondingColliderRotation = truckCollider;
		trailerWheel.acoplado = true;
		trailerWheel.engancheAcoplado = hitch;
		trailerWheel.cfgJoint = trailerWheel.gameObject.AddComponent<ConfigurableJoint>();
		truckWheel.gameObject.SendMessage("Start");
		trailerWheel.gameObject.SendMessage("Start");
		// Fifty frames at the fixed deltaTime of 0.02 s make one simulated second.
		for (int i = 0; i < 50; i++) Frame(truckWheel.gameObject, trailerWheel.gameObject);
		Console.WriteLine("after 50 frames of " + Time.deltaTime + " s: truck wheel at " + truckWheel.transform.position + " turned " + truckWheel.RotationValue
			+ " degrees; trailer wheel at " + trailerWheel.transform.position + " turned " + trailerWheel.RotationValue + " degrees, joint " + trailerWheel.cfgJoint.zMotion);

		GameObject chase = new GameObject("chaseCamera");
		SmoothFollow follow = chase.AddComponent<SmoothFollow>();
		GameObject top = new GameObject("topCamera");
		// While inactive, the top camera is skipped by SendMessage and cannot be returned by
		// GameObject.Find.
		top.active = false;
		k_CameraControlyeni cameras = new GameObject("kamera").AddComponent<k_CameraControlyeni>();
		cameras.cameramain = chase;
		cameras.camerayukari = top;
		cameras.guitexture_camera = Gui("kameraBoton", 1150, 650);
		// Each pass places a fresh Began touch on the camera button, so the two printed lines show
		// the state after each touch.
		for (int i = 1; i <= 2; i++)
		{
			TouchOn(cameras.guitexture_camera);
			Frame(cameras.gameObject);
			Console.WriteLine("camera button touched: chase camera active " + chase.active + ", top camera active " + top.active + ", chase height " + follow.height + " distance " + follow.distance);
		}
		// Clears the touch left by the loop; otherwise it would stay in Input.touches for every
		// later frame.
		Input.touches = new Touch[0];

		// The three waypoints become children of one parent in creation order, and the parent's
		// transform enumerates them in that order.
		Transform spawnPoints = new GameObject("waypoints").transform;
		spawnPoints.gameObject.AddComponent<waypointManager>();
		foreach (Vector3 p in new[] { new Vector3(0, 0, 40), new Vector3(40, 0, 40), new Vector3(40, 0, 0) })
		{
			Transform waypoint = new GameObject("waypoint").transform;
			waypoint.position = p;
			waypoint.parent = spawnPoints;
		}
		takip car = new GameObject("trafficCar").AddComponent<takip>();
		car.gameObject.AddComponent<durdur>();
		car.spawnPoints = spawnPoints;
		Collider stopZone = new GameObject("durdur").AddComponent<Collider>();
		// (40, 0, 20) lies halfway between the second waypoint, (40, 0, 40), and the third, (40,
		// 0, 0).
		stopZone.transform.position = new Vector3(40, 0, 20);
		car.gameObject.SendMessage("Start");
		// The loop stops after 400 frames, or as soon as the car's takip is disabled. Within 2
		// units of the stop zone it sends OnCollisionEnter, as the engine would on contact.
		for (int i = 1; i <= 400 && car.enabled; i++)
		{
			Frame(car.gameObject);
			// Printing every 50 frames gives one line per simulated second.
			if (i % 50 == 0) Console.WriteLine("traffic car at " + car.transform.position + " after " + i + " frames");
			if (Vector3.Distance(car.transform.position, stopZone.transform.position) < 2)
			{
				car.gameObject.SendMessage("OnCollisionEnter", new Collision(stopZone));
				Console.WriteLine("traffic car reached the stop zone at " + car.transform.position + ": takip enabled " + car.enabled);
			}
		}
		Console.WriteLine("waypoint gizmos:");
		// OnDrawGizmos is sent by hand, and Gizmos.DrawSphere writes each sphere to the console.
		spawnPoints.gameObject.SendMessage("OnDrawGizmos");

		GameObject levelManager = new GameObject("levelManager");
		levelManager.AddComponent<akro_LevelManager>();
		// Start clears akro_LevelManager.gameEnded, which is static and shared by every manager.
		levelManager.SendMessage("Start");
		k_yeredustu load = new GameObject("load").AddComponent<k_yeredustu>();
		load.levelManager = levelManager.GetComponent<akro_LevelManager>();
		Console.WriteLine("the load falls onto the Terrain:");
		// The collision wraps the Collider of an object named Terrain and reaches k_yeredustu
		// through SendMessage.
		load.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Terrain").AddComponent<Collider>()));
		Console.WriteLine("  gameEnded " + akro_LevelManager.gameEnded);
	}
}
