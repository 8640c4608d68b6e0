// The scenes of the game, built in code: what the Unity scenes held (objects, components, inspector
// values, prefabs, placeholder art and silent sound), and the console commands that drive them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Builds the intro and the game scenes in code and runs console commands against them. The static
/// fields blank, prefabs, buttons and own describe only the scene built last, because Common resets
/// them at the start of each build.
/// </summary>
public static class Scene
{
	// name=value pairs for DungeonMaster's public fields, applied each time scene 1 is built, before Awake.
	static readonly List<KeyValuePair<FieldInfo, object>> settings = new List<KeyValuePair<FieldInfo, object>>();

	/// <summary>
	/// One 1x1 sprite, remade by Common, shared by every sprite field and slot that needs one.
	/// </summary>
	static Sprite blank;
	/// <summary>
	/// The splash buttons made by BuildMenu wait here until BuildGame has a DungeonMaster to hand
	/// them.
	/// </summary>
	static readonly List<buttonScript> buttons = new List<buttonScript>();
	/// <summary>
	/// An inactive holder that Prefab parents every template under; it is remade for each build.
	/// </summary>
	static Transform prefabs;

	/// <summary>
	/// Keeps the unhandled-exception handler to a single installation even when Start and Register
	/// run many times in one process.
	/// </summary>
	static bool workersGuarded;

	/// <summary>Exceptions thrown on the game's pool threads (kept apart from Host.Exceptions, which holds the callbacks').</summary>
	public static readonly List<Exception> WorkerExceptions = new List<Exception>();

	/// <summary>Registers scenes 0 (intro) and 1 (game) with the host; settings are "name=value" for DungeonMaster.</summary>
	public static void Register(params string[] dmSettings)
	{
		// The game updates effects on pool threads that race the main thread (EffectsPool.launchUp).
		// Unity's runtime logs an exception thrown there and plays on; .NET would end the process.
		if (!workersGuarded)
		{
			// This is set before the handler is installed, so a nested Register cannot install a
			// second one.
			workersGuarded = true;
			ExceptionHandling.SetUnhandledExceptionHandler(e =>
			{
				// Returning false leaves exceptions from any thread other than a pool thread to
				// the default handling.
				if (!Thread.CurrentThread.IsThreadPoolThread) return false;
				Console.Error.WriteLine(e);
				// Several pool threads can fail at once, so the list is only touched under its own
				// lock.
				lock (WorkerExceptions) WorkerExceptions.Add(e);
				return true;
			});
		}
		// The list is cleared so that a second Start does not stack the pairs of an earlier one.
		// Pairs are applied in order, so when a name is given twice the last value wins.
		settings.Clear();
		foreach (var s in dmSettings)
		{
			// eq must be above 0, so the name cannot be empty. Both "=5" (eq 0) and "speed" (eq
			// -1) leave f null and throw the ArgumentException below.
			int eq = s.IndexOf('=');
			// The lookup is case-sensitive and finds only public instance fields; static fields
			// are not found.
			var f = eq > 0 ? typeof(DungeonMaster).GetField(s.Substring(0, eq), BindingFlags.Public | BindingFlags.Instance) : null;
			if (f == null) throw new ArgumentException("not a public field of DungeonMaster: " + s);
			// The value is everything after the first '=', so "name=a=b" sets the string "a=b".
			string v = s.Substring(eq + 1);
			object value;
			// A bad value throws FormatException or OverflowException. Program.Main catches these,
			// together with ArgumentException, prints the message and exits with 2.
			if (f.FieldType == typeof(bool)) value = bool.Parse(v);
			else if (f.FieldType == typeof(int)) value = int.Parse(v, CultureInfo.InvariantCulture);
			else if (f.FieldType == typeof(float)) value = float.Parse(v, CultureInfo.InvariantCulture);
			else if (f.FieldType == typeof(string)) value = v;
			else throw new ArgumentException("field " + f.Name + " is not bool/int/float/string");
			// Every pair is parsed before either scene is registered, so one bad setting stops
			// Start before LoadScene is reached.
			settings.Add(new KeyValuePair<FieldInfo, object>(f, value));
		}
		// The builders are passed rather than run. BuildGame reads settings only when it runs, so
		// it sees the list left by the latest Register.
		Host.RegisterScene(0, BuildIntro);
		Host.RegisterScene(1, BuildGame);
	}

	/// <summary>A fresh start: resets the host, registers the scenes and loads the intro (scene 0).</summary>
	public static void Start(params string[] dmSettings)
	{
		Host.Reset();
		Register(dmSettings);
		// Only the intro is loaded here; BuildGame runs only when something loads scene 1.
		Host.LoadScene(0);
	}

	// ---------------------------------------------------------------- building blocks

	static GameObject Obj(string name, Transform parent = null, bool active = true)
	{
		var go = new GameObject(name);
		// worldPositionStays is false, so the child keeps its local position, rotation and scale
		// under the new parent.
		if (parent != null) go.transform.SetParent(parent, false);
		// The object is switched off only after it is made, so components added to it later are
		// added to an inactive object.
		if (!active) go.SetActive(false);
		return go;
	}

	// A GameObject carrying one component of type t (a TextMesh comes with its MeshRenderer, as in Unity).
	static Component Make(Type t, string name, Transform parent, bool active = true)
	{
		var go = Obj(name, parent, active);
		// Every GameObject already has its Transform, so that Transform is returned and nothing is
		// added.
		if (t == typeof(Transform)) return go.transform;
		// Renderer is abstract and cannot be added, so a MeshRenderer is used in its place.
		if (t == typeof(Renderer)) t = typeof(MeshRenderer);
		// Keep records the component if it is one of the game's own types, so Serialized fills it
		// when the build ends.
		var c = Keep(go.AddComponent(t));
		// The TextMesh gets a MeshRenderer so that GetComponent<Renderer>() finds one. Show checks
		// that renderer's enabled flag, and BuildGame hides the timer through it.
		if (t == typeof(TextMesh)) go.AddComponent<MeshRenderer>();
		return c;
	}

	static T Make<T>(string name, Transform parent, bool active = true) where T : Component
	{
		// A Renderer request gets a MeshRenderer back, which still casts to Renderer.
		return (T)Make(typeof(T), name, parent, active);
	}

	static TextMesh Text(string name, Transform parent, string text = "")
	{
		var t = Make<TextMesh>(name, parent);
		t.text = text;
		return t;
	}

	/// <summary>
	/// Every material uses the shader found under the one name "Placeholder"; only the material
	/// names differ.
	/// </summary>
	static Material Mat(string name) { return new Material(Shader.Find("Placeholder")) { name = name }; }

	/// <summary>
	/// The clip has seconds * 44100 samples on one channel at 44100 Hz, so its length is the given
	/// seconds. For example, 64 seconds gives 2,822,400 samples.
	/// </summary>
	static AudioClip Silent(string name, float seconds = 1f) { return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false); }

	// Unity keeps prefab assets outside the scene: here they hang under an inactive holder, so they
	// never run, are not found by name, and their copies come out active like those of an asset.
	static Transform Prefab(string name, string tag, params Type[] components)
	{
		// The constructor adds each listed component, and the tag is set in the same expression.
		var go = new GameObject(name, components) { tag = tag };
		// The holder is inactive, so the template is inactive in the hierarchy even though its own
		// active flag stays on.
		go.transform.SetParent(prefabs, false);
		// Each component is kept, so the game's own ones on the template get serialized defaults
		// like scene objects.
		foreach (var t in components) Keep(go.GetComponent(t));
		return go.transform;
	}

	/// <summary>
	/// True for types compiled with DungeonMaster, meaning the game's own behaviours, and false for
	/// engine types.
	/// </summary>
	static bool Own(Type t) { return t.Assembly == typeof(DungeonMaster).Assembly; }

	// The game's behaviours built for the scene; each gets the serialized defaults when the build ends.
	static readonly List<Component> own = new List<Component>();

	/// <summary>
	/// AddComponent goes through Keep, so behaviours added this way are filled by Serialized.
	/// </summary>
	static T Add<T>(GameObject go) where T : Component { return (T)Keep(go.AddComponent(typeof(T))); }

	static Component Keep(Component c)
	{
		// Keep returns its argument, so a call can wrap an AddComponent inline.
		if (Own(c.GetType())) own.Add(c);
		return c;
	}

	// What a serialized Unity scene gives the public fields of the game's behaviours: a string is "",
	// an array or list is empty (an array of the size given here, its elements made as below), never
	// null. With place, each reference still empty gets a placeholder as the scene's author would
	// set it: a child object named after the field (with the component the field's type asks for), a
	// blank sprite, a plain material, a silent clip. The game's own behaviours are never made here:
	// they are wired by hand or stay empty.
	static void Fill(Component target, Transform parent, bool place, Dictionary<string, int> sizes = null, Dictionary<string, Transform> parents = null)
	{
		foreach (var f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Only public fields declared by the game's own types are touched; inherited engine
			// fields and readonly fields are skipped.
			if (!Own(f.DeclaringType) || f.IsInitOnly) continue;
			var ft = f.FieldType;
			object v = f.GetValue(target);
			// A string is only ever defaulted to "", never given an object, and a string already
			// set is left alone.
			if (ft == typeof(string)) { if (v == null) f.SetValue(target, ""); continue; }
			// Any value set by hand before Fill is kept. A later Fill therefore changes nothing
			// already filled. Value-type fields box to non-null and are always skipped here.
			if (v != null) continue;
			// A field listed in parents hangs its objects under that transform; every other field
			// uses parent.
			Transform where = parents != null && parents.TryGetValue(f.Name, out var p) ? p : parent;
			// Only one-dimensional arrays of non-array elements are made here. Jagged and
			// multi-dimensional arrays reach Placeholder, which returns null for them, so they
			// stay null.
			if (ft.IsArray && ft.GetArrayRank() == 1 && !ft.GetElementType().IsArray)
			{
				var et = ft.GetElementType();
				// A field missing from sizes gets an empty array. With Sizes("faces", 6) the array
				// has six elements, named faces[0] to faces[5].
				int n = sizes != null && sizes.TryGetValue(f.Name, out var k) ? k : 0;
				var arr = Array.CreateInstance(et, n);
				for (int i = 0; i < n; i++)
					arr.SetValue(et == typeof(string) ? "" : Placeholder(et, f.Name + "[" + i + "]", where), i);
				f.SetValue(target, arr);
			}
			else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(target, Activator.CreateInstance(ft));
			else if (place)
			{
				var made = Placeholder(ft, f.Name, where);
				// When Placeholder returns null, the field is left null rather than overwritten.
				if (made != null) f.SetValue(target, made);
			}
		}
	}

	static object Placeholder(Type t, string name, Transform parent)
	{
		if (t == typeof(GameObject)) return Obj(name, parent);
		// Components of the game's own types, and abstract components other than Renderer, get
		// null. Renderer goes through Make, which turns it into a MeshRenderer.
		if (typeof(Component).IsAssignableFrom(t)) return Own(t) || t.IsAbstract && t != typeof(Renderer) ? null : Make(t, name, parent);
		if (t == typeof(Material)) return Mat(name);
		// Every sprite is the one shared blank, so all sprite fields point at the same object.
		if (t == typeof(Sprite)) return blank;
		if (t == typeof(AudioClip)) return Silent(name);
		if (t == typeof(Mesh)) return new Mesh { name = name };
		if (t == typeof(Texture2D)) return new Texture2D(1, 1) { name = name };
		if (t == typeof(AudioMixer)) return new AudioMixer { name = name };
		if (t == typeof(AudioMixerSnapshot)) return new AudioMixerSnapshot { name = name };
		// A value type gets its default, for example Color (0,0,0,0). This is reached only for
		// array elements; any other type gives null.
		return t.IsValueType ? Activator.CreateInstance(t) : null;
	}

	static Dictionary<string, int> Sizes(params object[] pairs)
	{
		var d = new Dictionary<string, int>();
		// Arguments must alternate a string name and an int size; a wrong type fails the cast.
		for (int i = 0; i < pairs.Length; i += 2) d[(string)pairs[i]] = (int)pairs[i + 1];
		return d;
	}

	static T[] Many<T>(int n, Func<int, T> make)
	{
		var a = new T[n];
		// make is called for indexes 0 to n-1 in order, so objects it creates appear in index
		// order.
		for (int i = 0; i < n; i++) a[i] = make(i);
		return a;
	}

	static Camera MakeCamera(string name, bool main)
	{
		var cam = Make<Camera>(name, null);
		// Only the main camera is tagged MainCamera; the GUI and intro cameras are not.
		if (main) cam.gameObject.tag = "MainCamera";
		// The camera sits at z = -10 and keeps its default rotation, looking toward +z at the
		// plane z = 0.
		cam.transform.position = new Vector3(0, 0, -10);
		return cam;
	}

	static void Common()
	{
		// Every build gets a new blank sprite and a new prefab holder.
		blank = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
		prefabs = Obj("Prefabs", null, false).transform;
		// Both lists are cleared so that buttons and behaviours from an earlier build are not
		// given dm or filled again.
		buttons.Clear();
		own.Clear();
	}

	// ---------------------------------------------------------------- scene 0: the intro

	static void BuildIntro()
	{
		Common();
		MakeCamera("Main Camera", true);
		var intro = Add<introScript>(Obj("Intro"));
		var pg = Make<Animator>("PG_intro", null);
		intro.pgIntro = pg;
		intro.grid_MeshPart0 = Make<Animator>("grid_MeshPart0", pg.transform);
		intro.gridpixels = Make<Animator>("gridpixels", pg.transform);
		// Serialized runs last, so the references wired above are kept and only empty strings and
		// collections are filled.
		Serialized();
	}

	// ---------------------------------------------------------------- scene 1: the game

	static void BuildGame()
	{
		Common();

		// cameras
		var mainCam = MakeCamera("Main Camera", true);
		var bloom = mainCam.gameObject.AddComponent<FastBloom>();
		var shake = Add<ScreenShake>(mainCam.gameObject);
		// ScreenShake is given the camera's own transform.
		shake.cam = mainCam.transform;
		var camRender = Add<cameraRender>(mainCam.gameObject);
		var guiCam = MakeCamera("GUI Camera", false);

		// materials and their quad (MaterialManager wakes first: DungeonMaster's OnEnable reads it)
		var matM = Add<MaterialManager>(Obj("MaterialManager"));
		// A unit quad centred on the origin. Both triangles wind clockwise as seen from the camera
		// at z = -10, which is Unity's front-face order, and every normal points back toward that
		// camera.
		matM.Quad = new Mesh
		{
			name = "Quad",
			vertices = new[] { new Vector3(-0.5f, -0.5f, 0), new Vector3(0.5f, -0.5f, 0), new Vector3(0.5f, 0.5f, 0), new Vector3(-0.5f, 0.5f, 0) },
			triangles = new[] { 0, 2, 1, 0, 3, 2 },
			normals = Many(4, i => Vector3.back),
			uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) },
		};
		// Seven materials, named mat0 to mat6.
		matM.mats = Many(7, i => Mat("mat" + i));
		matM.meshes = new List<Mesh>();

		var steam = Add<SteamAchivStuff>(Obj("SteamAchivStuff"));
		var dat = Add<DataCapture>(Obj("DataCapture"));

		// the pools and their prefabs
		var cm = Add<CollisionMaster>(Obj("CollisionMaster"));
		var bgod = Add<BulletGod>(Obj("BulletGod"));
		var sgod = Add<SpawnGod>(Obj("SpawnGod"));
		var egod = Add<EnemyGod>(Obj("EnemyGod"));
		var ePool = Add<EffectsPool>(Obj("EffectsPool"));

		// The prefab's references point at its own components, so each copy made from it refers to
		// its own parts.
		var bulletFab = Prefab("Bullet", "bullet", typeof(Bullet), typeof(BulletTrail));
		bulletFab.gameObject.SetActive(false); // copies wait in the pool until BulletGod switches them on
		var bullet = bulletFab.GetComponent<Bullet>();
		bullet.go = bulletFab.gameObject;
		bullet.btrail = bulletFab.GetComponent<BulletTrail>();
		bullet.btrail.b = bullet;
		var laserFab = Prefab("Laser", "Untagged", typeof(Laser));
		laserFab.GetComponent<Laser>().t = laserFab;
		laserFab.GetComponent<Laser>().go = laserFab.gameObject;
		// The pools are wired to each other here; each gets dm only after DungeonMaster exists.
		bgod.sgod = sgod; bgod.egod = egod; bgod.cm = cm;
		bgod.bulletFab = bulletFab; bgod.laserFab = laserFab;
		bgod.container = Obj("Bullets", bgod.transform).transform;
		bgod.mf = Make<MeshFilter>("BulletMesh", bgod.transform);
		bgod.mf2 = Make<MeshFilter>("BulletMesh2", bgod.transform);

		var spawnerFab = Prefab("Spawner", "Untagged", typeof(Spawner));
		spawnerFab.GetComponent<Spawner>().t = spawnerFab;
		sgod.bgod = bgod; sgod.egod = egod;
		sgod.spawnerPrefab = spawnerFab;
		sgod.container = Obj("Spawners", sgod.transform).transform;

		// Enemy, Pixel and DHBox share one object and point at each other, both ways, through the
		// assignments below.
		var enemyFab = Prefab("Enemy", "Untagged", typeof(Enemy), typeof(Pixel), typeof(DHBox));
		var enemy = enemyFab.GetComponent<Enemy>();
		enemy.go = enemyFab.gameObject;
		enemy.p = enemyFab.GetComponent<Pixel>();
		enemy.box = enemyFab.GetComponent<DHBox>();
		enemy.gridVis = Make<SpriteRenderer>("gridVis", enemyFab);
		enemy.p.t = enemyFab;
		enemy.p.me = enemy;
		enemy.box.e = enemy;
		enemy.weapons = new Spawner[5]; // four sides and the centre
		egod.bgod = bgod; egod.sgod = sgod; egod.cm = cm;
		egod.enemyPrefab = enemyFab;
		egod.container = Obj("Enemies", egod.transform).transform;
		egod.mf = Make<MeshFilter>("EnemyMesh", egod.transform);

		var effectFab = Prefab("Effect", "effect", typeof(Effect));
		ePool.effectFab = effectFab;
		ePool.container = Obj("Effects", ePool.transform).transform;
		ePool.mf = Make<MeshFilter>("EffectMesh", ePool.transform);
		ePool.mf1 = Make<MeshFilter>("EffectMeshBG", ePool.transform);
		ePool.gridContainer = Obj("GridContainer", ePool.transform).transform;
		// This is a live scene object under GridContainer rather than a prefab, given its own
		// renderer, filter and MaterialManager.
		var gridPix = Add<RenderPixel>(Obj("gridPix", ePool.gridContainer));
		gridPix.go = gridPix.gameObject;
		gridPix.t = gridPix.transform;
		gridPix.mr = gridPix.gameObject.AddComponent<MeshRenderer>();
		gridPix.mesher = gridPix.gameObject.AddComponent<MeshFilter>();
		gridPix.mm = matM;
		ePool.gridPix = gridPix;

		var gh = Add<GridHelper>(Obj("GridHelper"));
		gh.grid = Make<MeshRenderer>("Grid", gh.transform);
		gh.my_t = gh.transform;
		// All three grid sprites are the same blank.
		gh.gridSprites = Many(3, i => blank);
		var gridEffFab = Prefab("GridEff", "Untagged", typeof(GridEff), typeof(SpriteRenderer));
		var gridEff = gridEffFab.GetComponent<GridEff>();
		gridEff.rend = gridEffFab.GetComponent<SpriteRenderer>();
		gridEff.go = gridEffFab.gameObject;
		gridEff.t = gridEffFab;
		gh.prefab = gridEffFab;
		ePool.gh = gh;
		var gridRender = Add<GridRender>(mainCam.gameObject);
		gridRender.gh = gh;
		// 288 by 164 pixels, with depth 0, so it has no depth buffer.
		gridRender.cur = new RenderTexture(72 * 4, 41 * 4, 0);
		gridRender.quadMat = Mat("quadMat");

		// waves
		var wm = Add<WaveMaster>(Obj("WaveMaster"));
		// PixelPatterns and PixelMaker live on the WaveMaster's own object.
		var pix = Add<PixelPatterns>(wm.gameObject);
		var lonePix = Add<PixelMaker>(wm.gameObject);
		wm.pix = pix;
		pix.lonePix = lonePix;
		lonePix.egod = egod;

		var ih = Add<InputHandler>(Obj("InputHandler"));
		ih.db = Text("db", ih.transform);

		var howTo = Add<HowToPlayScreen>(Obj("HowToPlay"));
		howTo.pix = lonePix;
		howTo.ep = ePool;

		var tester = Add<WaveTester>(Obj("WaveTester"));
		tester.wm = wm;
		tester.len = 3;

		// The menu is built before DungeonMaster exists; menu.dm is set once dm is made.
		var menu = BuildMenu(wm);

		// found by name: DungeonMaster.SetBlackBars
		var bars = Obj("BlackBars").transform;
		// Four renderers named Top, Bottom, Left and Right hang under BlackBars.
		foreach (var side in new[] { "Top", "Bottom", "Left", "Right" }) Make<MeshRenderer>(side, bars);

		// DungeonMaster is built last: its Awake and OnEnable reach into everything above.
		var dm = Add<DungeonMaster>(Obj("DungeonMaster"));
		// Settings are applied before the hand wiring below, so a setting for a field that is also
		// assigned below is overwritten by that assignment.
		foreach (var s in settings) s.Key.SetValue(dm, s.Value);
		dm.steam = steam; dm.dat = dat;
		dm.bloom = bloom;
		dm.mainCam = mainCam; dm.guiCam = guiCam;
		dm.bgod = bgod; dm.sgod = sgod; dm.egod = egod; dm.ePool = ePool; dm.matM = matM; dm.wm = wm;
		dm.shake = shake; dm.ih = ih; dm.menu = menu;
		dm.colorTex = new Texture2D(64, 38) { name = "colorTex" }; // the colour modes' sheet: plain white
		// Each of the 64 x 38 pixels is set to white one at a time.
		for (int x = 0; x < 64; x++) for (int y = 0; y < 38; y++) dm.colorTex.SetPixel(x, y, Color.white);
		dm.sfx = Many(61, i => Silent("sfx" + i));
		dm.bossSounds = Many(33, i => Silent("bossSound" + i));
		dm.bpms = Many(10, i => 120f);
		dm.musicTracks = Many(10, i => Silent("track" + i, 64f));
		dm.musicIntros = new AudioClip[10];
		// Twenty-two boss names, "Boss 0" to "Boss 21".
		dm.bosses = Many(22, i => "Boss " + i);
		// MakeTrail is called with indexes 0 and 1, giving PlayerTrail0 and PlayerTrail1.
		dm.playerTrails = Many(2, MakeTrail);
		dm.masterMixer = new AudioMixer { name = "Master" };
		var audio = dm.transform;
		dm.sound = Make<AudioSource>("sound", audio);
		dm.bulletSound = Make<AudioSource>("bulletSound", audio);
		dm.music = Make<AudioSource>("music", audio);
		dm.music.loop = true;
		dm.mu2 = Make<AudioSource>("mu2", audio);
		dm.ambientLoop = Make<AudioSource>("ambientLoop", audio);
		dm.ambientLoop.loop = true;
		dm.timer = Text("timer", guiCam.transform);
		// With its renderer off, Show leaves the timer's text out.
		dm.timer.GetComponent<Renderer>().enabled = false;
		dm.waveDisplay = Text("waveDisplay", guiCam.transform);
		var waveText = Add<textUpdater>(dm.waveDisplay.gameObject);
		waveText.dm = dm; waveText.t = dm.waveDisplay;
		dm.bossName = Text("bossName", guiCam.transform);
		// Alpha 0 keeps the boss name out of Show, which lists only texts with alpha above 0.
		dm.bossName.color = new Color(1, 1, 1, 0);
		dm.nhsObj = Text("nhsObj", guiCam.transform, "NEW HIGH SCORE!").gameObject;
		// The object is inactive, so its text is not listed until something activates it.
		dm.nhsObj.SetActive(false);
		dm.tutText = Make<UnityEngine.UI.Text>("tutText", guiCam.transform, false).gameObject;
		dm.fCO = Obj("fCO", guiCam.transform, false);
		dm.fCPO = Obj("fCPO", guiCam.transform, false);
		dm.fPO = Obj("fPO", guiCam.transform, false);
		for (int i = 0; i < 3; i++) Text("fPO" + i, dm.fPO.transform);
		// Every dm field that is still empty gets a default here, and any new objects hang under
		// dm. Fields wired above are untouched.
		Fill(dm, dm.transform, true);

		bgod.dm = dm; egod.dm = dm; ePool.dm = dm; lonePix.dm = dm; ih.dm = dm; tester.dm = dm; camRender.dm = dm;
		menu.dm = dm;
		foreach (var b in buttons) b.dm = dm;
		// These read dm.mat and dm.bgMat, which are not set by hand above, so this must follow the
		// Fill of dm.
		camRender.mat = dm.mat; camRender.mat1 = dm.bgMat;
		gridRender.bgMat = dm.bgMat;
		// Runs after every hand assignment, so it only fills what is still empty.
		Serialized();
	}

	/// <summary>
	/// place is false: strings become "" and arrays and lists become empty, while references stay
	/// as wired or stay null.
	/// </summary>
	static void Serialized() { foreach (var c in own) Fill(c, c.transform, false); }

	static PlayerTrail MakeTrail(int i)
	{
		var trail = Add<PlayerTrail>(Obj("PlayerTrail" + i));
		trail.t = trail.transform;
		trail.trail = trail.gameObject.AddComponent<TrailRenderer>();
		// faces gets six elements, and any other empty reference on the trail gets a default under
		// the trail.
		Fill(trail, trail.transform, true, Sizes("faces", 6));
		return trail;
	}

	// ---------------------------------------------------------------- the menu and its screens

	static menuScript BuildMenu(WaveMaster wm)
	{
		var menu = Add<menuScript>(Obj("Menu"));
		var m = menu.transform;
		// Each panel is an inactive child of the menu, so nothing in it shows until code activates
		// it.
		Transform Panel(string name) { return Obj(name, m, false).transform; }

		menu.introCam = MakeCamera("introCam", false);
		menu.pgIntro = Make<Animator>("PG_intro", m);
		menu.grid_MeshPart0 = Make<Animator>("grid_MeshPart0", menu.pgIntro.transform);
		menu.gridpixels = Make<Animator>("gridpixels", menu.pgIntro.transform);
		menu.titleSpr = Make<SpriteRenderer>("title", m, false);
		menu.title = menu.titleSpr.transform;
		menu.titleY = 1.5f;
		menu.logo = Obj("logo", m, false).transform;
		menu.white = Make<MeshRenderer>("white", m).transform;
		// The white quad gets a material of its own, named white.
		menu.white.GetComponent<Renderer>().sharedMaterial = Mat("white");

		// screens the code switches on and off
		var gui = Panel("menuGUI");
		menu.menuGUI = gui.gameObject;
		var tut = Panel("tutorialButtons");
		menu.tutorialButtons = tut.gameObject;
		var options = Panel("Options");
		menu.Options = options.gameObject;
		var graphics = Panel("graphicsScreen");
		menu.graphicsScreen = graphics.gameObject;
		var high = Panel("highScores");
		menu.highScores = high.gameObject;
		var hsCol = Panel("hsColgui");
		menu.hsColgui = hsCol.gameObject;
		var colo = Panel("colosseumOther");
		menu.colosseumOther = colo.gameObject;
		Text("Title", colo);
		var scoreMenu = Panel("scoreMenu");
		menu.scoreMenu = scoreMenu.gameObject;
		// The confirm text hangs under a child object named A.
		Text("confirm", Obj("A", scoreMenu).transform, "TO CONFIRM");
		var pause = Panel("pauseScreen");
		menu.pauseScreen = pause.gameObject;
		Make<MeshRenderer>("Dark", pause).sharedMaterial = Mat("Dark");
		var tutDone = Panel("tutComplete");
		menu.tutComplete = tutDone.gameObject;
		// An empty object named NMU under tutComplete.
		Obj("NMU", tutDone);
		var lvl = Panel("lvlComplete");
		menu.lvlComplete = lvl.gameObject;
		menu.lcUnlock = Text("unlock", lvl);
		menu.lcNewMode = Text("newMode", lvl);
		menu.lcBG = Make<MeshRenderer>("BGS", lvl).gameObject;
		var unlock = Panel("unlockScreen");
		menu.unlockScreen = unlock.gameObject;
		menu.unlockSections = Many(3, i =>
		{
			// Each section is inactive and holds a heading and an UnlockText.
			var sec = Obj("unlockSections[" + i + "]", unlock, false).transform;
			Text("heading", sec);
			Text("UnlockText", sec);
			return sec.gameObject;
		});
		var totals = Panel("playerTotalsGUI");
		menu.playerTotalsGUI = totals.gameObject;
		var board = Panel("leaderboardGUI");
		menu.leaderboardGUI = board.gameObject;
		var credits = Panel("scrollText");
		menu.scrollText = credits.gameObject;
		var splash = Panel("splash2");
		menu.splash2 = splash.gameObject;
		foreach (int code in new[] { 3, 4, 5, 6 })
		{
			var b = Make<buttonScript>("button" + code, splash);
			// i carries the button's code, 3 to 6, and the object is named after it, for example
			// button4.
			b.i = code;
			buttons.Add(b);
		}
		var controls = Panel("controls");
		menu.controls = controls.gameObject;
		var rush = Panel("bossRushScore");
		menu.bossRushScore = rush.gameObject;
		var playScore = Panel("playMenuScore");
		menu.playMenuScore = playScore.gameObject;
		var playButtons = Panel("playButtonsMain");
		menu.playButtonsMain = playButtons.gameObject;

		// the difficulty arrows are shown and hidden through their renderers
		menu.left = Make<MeshRenderer>("left", gui).transform;
		menu.left2 = Make<MeshRenderer>("left2", gui).transform;
		menu.right = Make<MeshRenderer>("right", gui).transform;
		menu.right2 = Make<MeshRenderer>("right2", gui).transform;

		// the game-over screen is shown by its Animator; its headers are found by name
		var gameOver = Make<Animator>("M_GameOver", m);
		menu.gameOverScreen = gameOver;
		menu.TimeHead = Text("TIME", gameOver.transform);
		menu.PColHead = Text("PCol", gameOver.transform);
		menu.PDesHead = Text("PDest", gameOver.transform);
		menu.SizeHead = Text("ShipS", gameOver.transform);

		// the rows: main menu 0-2 (the texts leaveScoreMenu puts back), tutorials 3-4, options 5-8, graphics 9-10
		var rows = new[] { "SCORES", "OPTIONS", "QUIT", "TUTORIAL 1", "TUTORIAL 2", "MUSIC", "EFFECTS", "GRAPHICS", "CREDITS", "RESOLUTION", "DISPLAY" };
		// A row goes under a panel chosen by its index. For example, i = 7 ("GRAPHICS") is below 9
		// but not below 5, so it goes under options.
		menu.selections = Many(rows.Length, i => Text("selections[" + i + "]", i < 3 ? gui : i < 5 ? tut : i < 9 ? options : graphics, rows[i]));
		menu.play = Text("play", gui, "PLAY").gameObject; // the main menu's first row
		// Twenty-eight Pulser behaviours, each on its own object under the menu.
		menu.pulsers = Many(28, i => Add<Pulser>(Obj("pulsers[" + i + "]", m)));
		menu.pauseButtons = Many(3, i =>
		{
			// Each pause button is a text with an icon sprite under it.
			var b = Text("pauseButtons[" + i + "]", pause);
			Make<SpriteRenderer>("icon", b.transform);
			return b.gameObject;
		});

		// plain inspector data
		menu.cols = Many(9, i => Color.white);
		menu.bigCols = Many(9, i => Color.white);
		menu.diffNames = Many(9, i => "Difficulty " + i);
		menu.diffTitles = Many(9, i => blank);
		// The List constructor copies the elements. The boss name, slogan and difficulty arrays
		// below take their length from this count.
		menu.waveNumOfBosses = new List<int>(wm.getWavesArray()[19]);
		int bosses = menu.waveNumOfBosses.Count;
		menu.namesOfBosses = Many(bosses, i => "Boss " + i);
		menu.sloganOfBosses = Many(bosses, i => "Slogan " + i);
		menu.diffOfBosses = Many(bosses, i => 1);
		menu.compNames = Many(9, i => "Name " + i);
		// Colours run 1 to 8 and then wrap: i = 7 gives 8, and i = 8 gives 1.
		menu.everyonesCols = Many(9, i => 1 + i % 8);
		menu.shing = Silent("shing"); menu.start = Silent("start");
		menu.introSound = Silent("introSound"); menu.logoSound = Silent("logoSound");
		menu.miniHighScorePrefab = Prefab("miniHighScore", "Untagged", typeof(TextMesh), typeof(MeshRenderer)).gameObject;

		// the rest: placeholders, under the screen that shows them
		var on = new Dictionary<string, Transform>();
		// A field named twice keeps the parent of its last Place.
		void Place(Transform parent, params string[] fields) { foreach (var f in fields) on[f] = parent; }
		Place(gui, "diff", "menuAbutton", "lockGraphic", "normVis", "demoVis",
			"locked", "lockedC", "space", "spaceC", "menuText", "menuSprites", "littleBoxes", "littleBlackBox", "littleBlackBox2");
		Place(options, "Percents", "OptSlider");
		Place(graphics, "resolution", "windowed", "gArrows");
		Place(high, "scoreVals", "diffH");
		Place(hsCol, "hsColNameScrollBar", "hsColScoreScrollBar", "hsColCurName", "hsColCurSlogan", "hsColBestTime",
			"hsColBestCoOpTime", "hsColLowestRespawn", "hsColArrowUp", "hsColArrowDown");
		Place(colo, "colosseumNameScrollBar", "colosseumScoreScrollBar", "colosseumCurName", "colosseumCurSlogan", "colosseumCurTime");
		Place(pause, "pauseRush", "pauseTime", "pauseMainText", "pauseSubText");
		Place(tutDone, "tutDiff");
		Place(unlock, "unlockText");
		Place(totals, "ptOtherColThings", "ptArrowLeft", "ptArrowRight");
		// The object is made, stored in its menu field and used as the parent in one step. The
		// field is therefore set before Fill, which leaves it alone.
		Place((menu.ptOtherTimes = Obj("ptOtherTimes", totals)).transform, "ptVals");
		Place((menu.ptTotalTimes = Obj("ptTotalTimes", totals)).transform, "ptTotalVals");
		Place((menu.yourRankGUI = Obj("yourRankGUI", board)).transform, "miniPlayerRank", "miniPlayerName", "miniPlayerScore", "miniRankOverRank");
		Place(board, "players", "selectedPlayer", "playerRank", "playerNameLeaderboard", "playerHighscore", "selectedPlayerRank",
			"selectedPlayerName", "selectedHighscore", "leaderboardDif", "leaderboardToggle", "leaderboardGlobalName", "arrows", "PG_loading");
		Place(credits, "compNamesText", "compTitlesText", "yourName");
		Place(controls, "wasd", "arrs");
		Place(rush, "bRScoreHeaders", "bRScoreVals");
		Place(playScore, "playMenuBTScore", "bestTimepm", "clearToUnlock");
		Place(playButtons, "yButton", "xButton", "aButton", "bButton");
		Place(gameOver.transform, "GO_Time", "GO_Best", "GO_PCol", "GO_PDes", "GO_Size", "coloEndScreen", "rushEndScreen");
		// Fields in sizes but not in on, such as subCol and mainCol, hang under the menu itself.
		Fill(menu, m, true, Sizes("menuText", 4, "Percents", 2, "scoreVals", 7, "unlockText", 2, "pauseMainText", 5, "pauseSubText", 5,
			"subCol", 14, "mainCol", 4, "littleBoxes", 2, "littleBlackBox", 2, "littleBlackBox2", 2,
			"yButton", 4, "xButton", 4, "aButton", 4, "bButton", 4, "bRScoreHeaders", 2, "bRScoreVals", 2,
			"coloEndScreen", 2, "rushEndScreen", 4, "colosseumNameScrollBar", 7, "colosseumScoreScrollBar", 7,
			"hsColNameScrollBar", 7, "hsColScoreScrollBar", 7, "ptVals", 8, "ptTotalVals", 11, "ptOtherColThings", 2,
			"players", 10, "playerRank", 10, "playerNameLeaderboard", 10, "playerHighscore", 10, "arrows", 2,
			"miniPlayerRank", 3, "miniPlayerName", 3, "miniPlayerScore", 3), on);
		// These arrays hold objects made by the Fill above, so the sprite renderers can only be
		// added after it.
		foreach (var b in menu.aButton.Concat(menu.bButton).Concat(menu.xButton).Concat(menu.yButton)) b.AddComponent<SpriteRenderer>();

		// shown only by the code that opens them
		foreach (var go in new[] { menu.OptSlider, menu.lockGraphic, menu.diff.gameObject, menu.demoVis, menu.playXButton, menu.newHS,
			menu.colosseumArrowUp, menu.colosseumArrowDown, menu.hsColArrowUp, menu.hsColArrowDown, menu.PG_loading, menu.yourRankGUI })
			go.SetActive(false);
		// These objects also come from Fill and start hidden.
		foreach (var go in menu.littleBlackBox.Concat(menu.littleBlackBox2)) go.SetActive(false);
		menu.whiteForFade = null; // taken from white's renderer on first use
		return menu;
	}

	// ---------------------------------------------------------------- the console's side

	/// <summary>
	/// The screen as text: the frame and time; each active TextMesh / UI Text that shows something
	/// (non-empty, not fully transparent, its renderer on) with its object's name; the active objects counted by name, digits
	/// folded to '#' so pooled objects (grid_0.1, grid_0.2 ...) count together. The game-over panel
	/// is brought in and out by its Animator, which the stand-in does not play: its texts are listed
	/// while the menu is in its game-over state.
	/// </summary>
	public static string Show()
	{
		var sb = new StringBuilder();
		sb.AppendFormat(CultureInfo.InvariantCulture, "frame {0} time {1:0.00}\n", Time.frameCount, Time.time);
		// The DungeonMaster check uses Unity's object truth test, so a destroyed instance counts
		// as none.
		var menu = DungeonMaster.dm ? DungeonMaster.dm.menu : null;
		// gameOver stays null, so the panel's texts are listed, only when menu.gameOver is set and
		// tutDone is not. In every other state the texts under the panel are left out.
		Transform gameOver = menu && menu.gameOverScreen && !(menu.gameOver && !menu.tutDone) ? menu.gameOverScreen.transform : null;
		// Ordinal sorting keeps the count lines in a stable order from one run to the next.
		var counts = new SortedDictionary<string, int>(StringComparer.Ordinal);
		foreach (var go in Host.Objects)
		{
			// Inactive objects are neither listed nor counted.
			if (!go.activeInHierarchy) continue;
			var tm = go.GetComponent<TextMesh>();
			var r = go.GetComponent<Renderer>();
			// Under returns false when gameOver is null, so in that case no TextMesh is dropped
			// for being on the panel.
			if (tm != null && !string.IsNullOrEmpty(tm.text) && tm.color.a > 0 && (r == null || r.enabled) && !Under(go.transform, gameOver)) Line(sb, go.name, tm.text);
			var ui = go.GetComponent<UnityEngine.UI.Text>();
			// UI Text is checked for enabled, non-empty and visible, but not against the game-over
			// panel.
			if (ui != null && ui.enabled && !string.IsNullOrEmpty(ui.text) && ui.color.a > 0) Line(sb, go.name, ui.text);
			// Every run of digits becomes one '#'. For example, "pulsers[12]" becomes "pulsers[#]"
			// and "grid_0.1" becomes "grid_#.#".
			string key = Regex.Replace(go.name, "[0-9]+", "#");
			counts[key] = counts.TryGetValue(key, out var n) ? n + 1 : 1;
		}
		// The count lines come after every text line.
		foreach (var c in counts) sb.Append("objects ").Append(c.Value).Append(' ').Append(c.Key).Append('\n');
		return sb.ToString();
	}

	static bool Under(Transform t, Transform root)
	{
		// The walk starts at t itself, so the root counts as under itself.
		for (; t != null && root != null; t = t.parent) if (t == root) return true;
		return false;
	}

	static void Line(StringBuilder sb, string name, string text)
	{
		// Backslashes are doubled before newlines become "\n". In the other order, the backslash
		// added for each newline would be doubled as well.
		sb.Append("text ").Append(name).Append(": ").Append(text.Replace("\\", "\\\\").Replace("\n", "\\n")).Append('\n');
	}

	/// <summary>Runs one command line (press/hold/release KEY, type TEXT, wait SECONDS, click NAME, show, seed N); returns what it prints.</summary>
	public static string Run(string line)
	{
		line = line.Trim();
		// Blank lines and lines starting with # print nothing.
		if (line.Length == 0 || line.StartsWith("#")) return "";
		int sp = line.IndexOf(' ');
		// The command is split off at the first space, and the trimmed rest is the argument.
		string cmd = sp < 0 ? line : line.Substring(0, sp), arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
		try
		{
			switch (cmd)
			{
				// Key names are matched without regard to case; an unknown name throws
				// ArgumentException and ends as an error line.
				case "press": Host.Press(Key(arg)); return "";
				case "hold": Host.SetKey(Key(arg), true); return "";
				case "release": Host.SetKey(Key(arg), false); return "";
				case "type": Host.Type(arg); Host.Step(); return "";
				// Seconds are read with the invariant culture, so the decimal separator is always
				// a dot.
				case "wait": Host.Wait(float.Parse(arg, CultureInfo.InvariantCulture)); return "";
				case "seed": UnityEngine.Random.InitState(int.Parse(arg, CultureInfo.InvariantCulture)); return "";
				case "show": return Show();
				case "click":
					// GameObject.Find sees only active objects, so prefab templates under the
					// inactive holder cannot be clicked.
					var go = GameObject.Find(arg);
					if (go == null) return "error: no active object named " + arg + "\n";
					Host.Click(go);
					return "";
			}
		}
		catch (FormatException) { }
		catch (ArgumentException) { }
		catch (OverflowException) { }
		// An unknown command falls out of the switch and prints the same error line as an argument
		// that fails to parse. Other exception types are not caught here.
		return "error: " + line + "\n";
	}

	/// <summary>
	/// Enum.Parse also accepts a number, which becomes that KeyCode value.
	/// </summary>
	static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }
}
