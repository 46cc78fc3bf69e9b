// The engine's part for the game's scripts: it makes each scene's objects in code, fills the
// inspector's part with blank placeholders, runs frames of 1/60 s and turns the lines of standard
// input into clicks, touches, wheel contacts and key presses.
using System;
using System.Collections.Generic;
using System.Linq;
using ControlFreak2;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
	// The placeholders made for the scripts' fields, each with what tells that the player sees it.
	static List<(GameObject go, Func<bool> shown)> made = new List<(GameObject, Func<bool>)>();
	// Materials, textures, sprites and clips are assets: a field gets the same one in every scene.
	static Dictionary<string, object> assets = new Dictionary<string, object>();

	/// <summary>
	/// LoadScene only marks the scene pending, so this first Frame builds it and runs its Start and
	/// Update. After that each line of standard input is one command, and Show prints the state
	/// after every line, blank ones too, until input ends.
	/// </summary>
	static void Main()
	{
		RegisterScenes();
		SceneManager.LoadScene("loading");
		Engine.Frame(1 / 60f);
		Show();
		for (string line; (line = Console.ReadLine()) != null; Show())
			Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
	}

	/// <summary>
	/// "frames N" runs N frames; "ground N" grounds the front wheel when N &gt; 0 and the back one
	/// when N &gt; 1; "key K" presses a KeyCode by name; "touch A B" raises OnTriggerEnter on both.
	/// Other two or three words send the method named second to the active object named first, with
	/// a third word going as an int argument.
	/// </summary>
	static void Command(string[] words)
	{
		int n = 0;
		if (words.Length == 2 && words[0] == "frames" && int.TryParse(words[1], out n))
			for (int i = 0; i < n; i++)
				Engine.Frame(1 / 60f);
		else if (words.Length == 2 && words[0] == "ground" && int.TryParse(words[1], out n) && GameObject.FindGameObjectWithTag("groundWheel_two") is GameObject back)
		{
			// "ground 1" gives front true and back false; these wheels exist only in Gameplay, so
			// in other scenes this branch is skipped.
			GameObject.FindGameObjectWithTag("groundWheel").GetComponent<WheelCollider>().isGrounded = n > 0;
			back.GetComponent<WheelCollider>().isGrounded = n > 1;
		}
		else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out KeyCode key))
		{
			// Press makes the key down in the frame after the current count, and Frame raises the
			// count before Update, so GetKeyDown sees it during exactly this one frame.
			CF2Input.Press(key);
			Engine.Frame(1 / 60f);
		}
		else if (words.Length == 3 && words[0] == "touch" && GameObject.Find(words[1]) is GameObject a && GameObject.Find(words[2]) is GameObject b)
		{
			// Sent both ways so the handler may sit on either object; DontRequireReceiver keeps an
			// object with no handler from printing a warning.
			a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
			b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
		}
		else if ((words.Length == 2 || words.Length == 3 && int.TryParse(words[2], out n)) && GameObject.Find(words[0]) is GameObject target)
			target.SendMessage(words[1], words.Length == 3 ? n : null);
		else if (words.Length > 0)
			Console.WriteLine("unknown object or command: " + string.Join(" ", words));
	}

	// What a player would see: the scene, each Text, the shown placeholders and the buttons that can be pressed.
	static void Show()
	{
		var texts = Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Text>())
			.Where(t => !string.IsNullOrEmpty(t?.text)).Select(t => t.name + ": " + t.text);
		// A scene load empties Engine.objects, so placeholders of the previous scene are dropped
		// here and no longer asked whether they are shown.
		made.RemoveAll(m => !Engine.objects.Contains(m.go));
		var shown = made.Where(m => m.shown()).Select(m => m.go.name);
		// One line per command: "[scene] name: text, name: text | shown names".
		Console.WriteLine($"[{Engine.scene}] {string.Join(", ", texts)} | {string.Join(" ", shown)}");
	}

	/// <summary>
	/// Public because the tests call it too; Engine.Frame runs a scene's entry when that scene
	/// loads, building its objects in the emptied scene.
	/// </summary>
	public static void RegisterScenes()
	{
		Resources.registered["coin"] = new AudioClip();
		Resources.registered["CF2-Rig"] = new RuntimeAnimatorController();
		Engine.scenes["loading"] = () => Script<loadingScript>(new GameObject("Loading"));
		Engine.scenes["Menu"] = () =>
		{
			var scripts = new GameObject("Scripts");
			Script<MenuHandler>(scripts);
			Script<MyAdsscript>(scripts);
		};
		Engine.scenes["Gameplay"] = Gameplay;
	}

	static void Gameplay()
	{
		var scripts = new GameObject("Scripts");
		Script<GamePlayScript>(scripts);
		Script<RetryHandler>(scripts);
		var bike = Tagged("Bike", "Player");
		bike.AddComponent<Collider>();
		Script<HitFailCollider>(bike);
		Tagged("FrontWheel", "groundWheel").AddComponent<WheelCollider>();
		Tagged("BackWheel", "groundWheel_two").AddComponent<WheelCollider>();
		Script<OnBikeRightRotate>(new GameObject("RightButton"));
		Script<onBikeLeftTrun>(new GameObject("LeftButton"));
		var finish = new GameObject("Finish");
		for (int i = 0; i < 2; i++)
			Child("FinishFire" + i, finish, new Vector3(i, 0, 0)).AddComponent<EllipsoidParticleEmitter>();
		new GameObject("Target");
		foreach (var name in new[] { "Electric", "Fire" })
		{
			var hazard = new GameObject(name);
			hazard.AddComponent<Collider>();
			Script<LevelFaildCollider>(hazard);
		}
		Script<electriHandling>(GameObject.Find("Electric"));
		Tagged("FireParticals").AddComponent<EllipsoidParticleEmitter>();
		Tagged("BikeFireCollider").AddComponent<EllipsoidParticleEmitter>();
		Tagged("FireCollider");
		Tagged("BikeFire");
		Tagged("BikeElectric");
		Tagged("electric").AddComponent<LineRenderer>();
		Tagged("Rock", "Hit").AddComponent<Collider>();
		Tagged("Pickup", "changeBike").AddComponent<Collider>();
		Tagged("FinishLine", "finishLine").AddComponent<Collider>();
		var car = Script<carScript>(new GameObject("Car"));
		// Blank makes no WheelCollider, so these fields stay null after Script and are set here;
		// 800 is the torque the tests expect once Space is pressed.
		car.wheelRR = new GameObject("WheelRR").AddComponent<WheelCollider>();
		car.wheelRL = new GameObject("WheelRL").AddComponent<WheelCollider>();
		car.enginePower = 800;
		var path = new GameObject("Path");
		Script<PathShow>(path);
		for (int i = 0; i < 3; i++)
			Child("Point" + i, path, new Vector3(10 * (i + 1), i, 0));
	}

	static GameObject Tagged(string name, string tag = null) => new GameObject(name) { tag = tag ?? name };

	static GameObject Child(string name, GameObject parent, Vector3 position)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.position = position;
		return child;
	}

	// Adds the script and fills each of its empty public fields as the inspector would.
	static T Script<T>(GameObject owner) where T : MonoBehaviour, new()
	{
		var script = owner.AddComponent<T>();
		// GetFields gives public instance and static fields; a value-type field boxes to non-null
		// and one set by an initializer is not null, so both keep their values.
		foreach (var field in typeof(T).GetFields())
			if (field.GetValue(script) == null)
				field.SetValue(script, Blank(field.FieldType, field.Name, owner));
		return script;
	}

	/// <summary>
	/// Picks the value by the field's type; any type not handled here, such as Animator or
	/// WheelCollider, gets null.
	/// </summary>
	static object Blank(Type type, string name, GameObject owner)
	{
		if (type.IsArray)
		{
			// Every array gets 30 entries made by the same rules under the field name plus its
			// index: a field Bikes gives Bikes0 to Bikes29.
			var array = Array.CreateInstance(type.GetElementType(), 30);
			for (int i = 0; i < array.Length; i++)
			{
				var entry = Blank(type.GetElementType(), name + i, owner);
				if (entry is Button button)
				{
					// Buttons in arrays start non-interactable and are tracked, so Show lists one
					// only once a script makes it interactable.
					button.interactable = false;
					made.Add((button.gameObject, () => button.interactable));
				}
				array.SetValue(entry, i);
			}
			return array;
		}
		if (type == typeof(GameObject))
		{
			var go = new GameObject(name);
			go.SetActive(false);
			made.Add((go, () => go.activeSelf));
			return go;
		}
		if (type == typeof(Button))
		{
			var button = new GameObject(name).AddComponent<Button>();
			button.image = button.gameObject.AddComponent<Image>();
			return button;
		}
		if (type == typeof(Text))
			return new GameObject(name).AddComponent<Text>();
		if (type == typeof(Slider))
			return new GameObject(name).AddComponent<Slider>();
		if (type == typeof(Scrollbar))
			return new GameObject(name).AddComponent<Scrollbar>();
		if (type == typeof(AudioSource))
			return owner.AddComponent<AudioSource>();
		if (type == typeof(Material) || type == typeof(Texture) || type == typeof(Sprite) || type == typeof(AudioClip))
			return assets.TryGetValue(name, out var asset) ? asset : assets[name] = Activator.CreateInstance(type);
		return null;
	}
}
