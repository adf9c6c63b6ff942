/*
 * Builds each scene in code, fills the scripts' empty public art fields with named blanks, then
 * drives frames. Each frame runs Start once per newly active object, then Update, then OnGUI, then
 * a visibility pass against every camera, and last any level load asked for during the frame. Text
 * commands become loads, waits, clicks on recorded controls, taps, a key press, writes to Global
 * statics and a printed dump. Click searches the controls recorded in the last frame, so it acts
 * on the screen as last drawn.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Does Unity's part for the scripts: builds the scenes in code, runs their frames and takes typed
// clicks, keys and waits.
public class Host
{
	/// <summary>
	/// Wait turns seconds into frames with this value: 0.1 s is Math.Round(3.0), which gives 3
	/// frames.
	/// </summary>
	public const float frame = 1f / 30;

	public string scene;
	public List<GUIControl> controls = new List<GUIControl>();
	/// <summary>
	/// Add returns false for an object already here, so Start reaches each object only on its first
	/// active frame.
	/// </summary>
	HashSet<GameObject> started = new HashSet<GameObject>();
	/// <summary>
	/// Each object gets OnBecameVisible at most once per scene load, even if it later leaves the
	/// view.
	/// </summary>
	HashSet<GameObject> visible = new HashSet<GameObject>();
	/// <summary>
	/// Maps each placeholder to its owner, so Show prints placeholders under their owner and not at
	/// top level.
	/// </summary>
	Dictionary<GameObject, GameObject> parent = new Dictionary<GameObject, GameObject>();

	public Host()
	{
		Load("logo");
	}

	public void Load(string name)
	{
		// A fresh list drops every object of the old scene, so GameObject.Find sees only the new
		// ones.
		GameObject.scene = new List<GameObject>();
		started.Clear();
		visible.Clear();
		parent.Clear();
		controls = new List<GUIControl>();
		// Cleared so that a load asked for in the old scene does not fire again after this one.
		Application.levelToLoad = null;
		scene = name;
		if (name == "logo")
		{
			new GameObject("Logo").AddComponent<Logo>().next_lvl = "menu";
		}
		else if (name == "menu")
		{
			// The puzzle text is read from zadachi.txt beside the executable, and a missing file
			// throws here.
			string puzzles = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "zadachi.txt"));
			new GameObject("Menu").AddComponent<Menu>().zadachi = new TextAsset(puzzles);
		}
		else if (name == "preloud")
		{
			Logo logo = new GameObject("Logo").AddComponent<Logo>();
			logo.Flag_preload = true;
			logo.next_lvl = "game";
		}
		else if (name == "game")
		{
			new GameObject("Option_game").AddComponent<Option_game>();
			new GameObject("Pers_on_off").AddComponent<Pers_on_off>();
			GameObject board = new GameObject("Board");
			board.transform.position = new Vector3(0, 3, 0);
			board.AddComponent<Renderer>().material.name = "board";
			board.AddComponent<Skinn>();
			board.AddComponent<Camera>();
			GameObject side = new GameObject("CameraSide");
			side.transform.position = new Vector3(0, 0, -10);
			side.AddComponent<UnityEngine.Camera>().orthographicSize = 1;
			// Each piece is placed 2.5 in x and 0.5 in z away from its anchor, which is the offset
			// Position_figura reports before moves are on.
			Piece("piece_e2", "wood_ash_clear (Instance) (Instance)", new Vector3(4, 0, 1), new Vector3(1.5f, 0, 0.5f));
			Piece("piece_e7", "wood_mahogany (Instance) (Instance)", new Vector3(4, 0, 6), new Vector3(1.5f, 0, 5.5f));
		}
		else
		{
			Console.WriteLine("no scene " + name);
		}
		// The loop walks a snapshot, because each placeholder is a new GameObject that joins the
		// scene list while the loop runs.
		foreach (GameObject o in GameObject.scene.ToArray())
		{
			foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToArray())
				Placeholders(o, script);
		}
		// Awake comes only after every empty field is filled, so Awake can read those fields.
		// Inactive placeholders get no Awake.
		foreach (GameObject o in GameObject.scene.ToArray())
		{
			if (o.active)
				o.transform.SendMessage("Awake");
		}
	}

	void Piece(string name, string material, Vector3 at, Vector3 anchorAt)
	{
		GameObject anchor = new GameObject(name + "_anchor");
		anchor.transform.position = anchorAt;
		GameObject piece = new GameObject(name);
		piece.transform.position = at;
		piece.AddComponent<Renderer>().material.name = material;
		piece.AddComponent<Podmena>();
		piece.AddComponent<Podmena_2>().point_prevazka = anchor.transform;
		piece.AddComponent<Position_figura>().point_prevazka = anchor.transform;
	}

	// Missing art: a blank placeholder named after each field that the scene leaves empty;
	// objects as hidden children of the script's object.
	void Placeholders(GameObject owner, MonoBehaviour script)
	{
		// GetFields() gives public fields only. Static fields, and fields already set by the scene
		// or by an initializer, are left as they are.
		foreach (FieldInfo f in script.GetType().GetFields())
		{
			if (f.IsStatic || f.GetValue(script) != null)
				continue;
			if (f.FieldType == typeof(GUIStyle))
			{
				f.SetValue(script, new GUIStyle { name = f.Name });
			}
			else if (typeof(Texture).IsAssignableFrom(f.FieldType))
			{
				f.SetValue(script, new Texture2D { name = f.Name });
			}
			else if (f.FieldType == typeof(GameObject) || f.FieldType == typeof(Transform))
			{
				GameObject child = new GameObject(f.Name);
				// Kept inactive, so the frame loop skips the placeholder until a script turns it
				// on.
				child.active = false;
				parent[child] = owner;
				f.SetValue(script, f.FieldType == typeof(Transform) ? (object) child.transform : child);
			}
		}
	}

	public void Frame()
	{
		Time.deltaTime = frame;
		GUI.NewFrame();
		// Objects made during this frame join the scene list but get no call until the next frame.
		GameObject[] objects = GameObject.scene.ToArray();
		foreach (GameObject o in objects)
		{
			if (o.active && started.Add(o))
				o.transform.SendMessage("Start");
		}
		foreach (GameObject o in objects)
		{
			if (o.active)
				o.transform.SendMessage("Update");
		}
		foreach (GameObject o in objects)
		{
			if (o.active)
				o.transform.SendMessage("OnGUI");
		}
		// Taken before the input is cleared, so Click and Show see the controls of the frame just
		// run.
		controls = GUI.controls;
		foreach (GameObject cam in objects)
		{
			if (!cam.active || cam.camera == null)
				continue;
			float size = cam.camera.orthographicSize;
			foreach (GameObject o in objects)
			{
				Renderer r = o.renderer;
				if (r == null || !r.enabled || visible.Contains(o))
					continue;
				float dx = o.transform.position.x - cam.transform.position.x;
				float dy = o.transform.position.y - cam.transform.position.y;
				// With the side camera at y 0 and size 1, the board at y 3 fails the test |dy| <=
				// 1. It passes once the size reaches 3. On the 720 x 1280 screen the x limit is
				// size * 0.5625.
				if (Math.Abs(dy) <= size && Math.Abs(dx) <= size * Screen.width / Screen.height)
				{
					visible.Add(o);
					o.transform.SendMessage("OnBecameVisible");
				}
			}
		}
		// A key or press set before Frame lasts exactly one frame.
		Input.anyKey = false;
		Input.mouseDown = false;
		// A LoadLevel call takes effect only here, after every object has had its calls for the
		// frame.
		if (Application.levelToLoad != null)
			Load(Application.levelToLoad);
	}

	public void Command(string line)
	{
		// A null separator splits on any whitespace, and RemoveEmptyEntries makes repeated spaces
		// count once.
		string[] w = line.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		if (w[0] == "load" && w.Length == 2)
			Load(w[1]);
		else if (w[0] == "wait" && w.Length == 2)
			Wait(float.Parse(w[1], CultureInfo.InvariantCulture));
		else if (w[0] == "click" && w.Length == 2)
			Click(w[1]);
		else if (w[0] == "tap" && w.Length == 3)
			Press(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture));
		else if (w[0] == "key" && w.Length == 1)
		{
			Input.anyKey = true;
			Frame();
		}
		else if (w[0] == "set" && w.Length == 3)
			Set(w[1], w[2]);
		else if (w[0] == "show" && w.Length == 1)
			Show();
		else
			Console.WriteLine("unknown command: " + line);
	}

	public void Wait(float seconds)
	{
		// 0.033 s gives Math.Round(0.99), which is 1 frame, and 2.9 s gives 87 frames. A positive
		// time too short to round up still runs one frame. Zero or a negative time runs none.
		int frames = (int) Math.Round(seconds / frame);
		for (int i = 0; i < Math.Max(frames, seconds > 0 ? 1 : 0); i++)
			Frame();
	}

	// Presses the mouse for one frame at a pixel counted from the top left, then lets it go for
	// one more frame, so that the controls drawn last are those of the screen the press led to.
	public void Press(float x, float y)
	{
		Input.mouseDown = true;
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Frame();
		Frame();
	}

	public void Click(string name)
	{
		// Takes the first recorded control whose style name or text matches, in drawing order, so
		// a label can match as well as a button.
		GUIControl c = controls.Find(k => k.style == name || k.text == name);
		if (c == null)
		{
			Console.WriteLine("no control " + name);
			return;
		}
		float x = c.rect.x + c.rect.width / 2;
		float y = c.rect.y + c.rect.height / 2;
		// A control whose centre lies outside the 720 x 1280 screen is reported and not pressed.
		if (x < 0 || x >= Screen.width || y < 0 || y >= Screen.height)
		{
			Console.WriteLine(name + " is off the screen");
			return;
		}
		Press(x, y);
	}

	public void Set(string field, string value)
	{
		// The text is converted to the field's own type, so "set anim_off true" stores a bool and
		// "set hod_zadacha -1" stores an int. A value that does not convert throws.
		FieldInfo f = typeof(Global).GetField(field, BindingFlags.Public | BindingFlags.Static);
		if (f == null)
			Console.WriteLine("no field Global." + field);
		else
			f.SetValue(null, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
	}

	public void Show()
	{
		Console.WriteLine("controls:");
		foreach (GUIControl c in controls)
			Console.WriteLine("  " + c.kind + " " + c.style + (c.text == "" ? "" : " \"" + c.text + "\"") + " at " + c.rect.x + ", " + c.rect.y + " size " + c.rect.width + " x " + c.rect.height);
		Console.WriteLine("objects of scene " + scene + ":");
		foreach (GameObject o in GameObject.scene)
		{
			if (parent.ContainsKey(o))
				continue;
			ShowObject(o, "  ");
			foreach (GameObject child in GameObject.scene)
			{
				if (parent.ContainsKey(child) && parent[child] == o)
					ShowObject(child, "    ");
			}
		}
		Console.WriteLine("Global:" + Fields(typeof(Global).GetFields(BindingFlags.Public | BindingFlags.Static), null));
		Console.WriteLine("JsJester.Js_maxDepth " + JsJester.Js_maxDepth);
	}

	static void ShowObject(GameObject o, string indent)
	{
		string line = indent + o.name + (o.active ? " active" : " inactive") + " at " + o.transform.position;
		Renderer r = o.renderer;
		if (r != null)
			line += ", renderer " + (r.enabled ? "on" : "off") + " material " + r.material.name + " texture " + (r.material.mainTexture == null ? "none" : r.material.mainTexture.name);
		if (o.camera != null)
			line += ", camera size " + o.camera.orthographicSize;
		Console.WriteLine(line);
		foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>())
			Console.WriteLine(indent + "  " + script.GetType().Name + ":" + Fields(script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance), script));
	}

	static string Fields(FieldInfo[] fields, object owner)
	{
		string s = "";
		foreach (FieldInfo f in fields)
		{
			// Only int, float, bool and string fields are printed. Styles, textures and objects
			// are left out.
			if (f.FieldType == typeof(int) || f.FieldType == typeof(float) || f.FieldType == typeof(bool) || f.FieldType == typeof(string))
				s += " " + f.Name + "=" + f.GetValue(owner);
		}
		return s;
	}
}
