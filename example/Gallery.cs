// The host's part: builds the gallery scene as its scene file would, runs frames from typed lines and prints what changes.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class Gallery
{
	/// <summary>
	/// Sources found playing after the last Frame. A source prints "plays" only on the frame it
	/// joins this set, so a clip heard over many frames prints once.
	/// </summary>
	static HashSet<AudioSource> playing = new HashSet<AudioSource>();

	static void Main()
	{
		Begin();
		Play(Console.In, Console.Out);
	}

	/// <summary>
	/// Engine.Load calls the build hook, so the hook must be set first. Clearing quit lets a run
	/// begun after an X read lines again.
	/// </summary>
	public static void Begin()
	{
		Engine.build = Build;
		Engine.quit = false;
		Engine.Load();
	}

	static void Build()
	{
		GameObject player = new GameObject("Player");
		Engine.player = player.AddComponent<Collider>();
		GameObject eye = new GameObject("Main Camera");
		eye.transform.parent = player.transform;
		eye.transform.localPosition = new Vector3(0, 0.78f, 0);
		Camera camera = eye.AddComponent<Camera>();
		camera.fieldOfView = 70;
		eye.AddComponent<Crouch>();
		new GameObject("Nocursor").AddComponent<Nocursor>();
		new GameObject("GlobalObject").AddComponent<GlobalObject>();

		GameObject panel = Thing("panel", false);
		Text dialogue = Thing("dialogue", true).AddComponent<Text>();
		string[] guys = { "Guy1", "Guy2", "Guy3", "Guy7", "Guy8", "Guy9" };
		// There is one slot more than there are guys, for Guy4, whose script takes three portraits
		// instead of one.
		Component[] visitors = new Component[guys.Length + 1];
		for (int i = 0; i < guys.Length; i++)
			visitors[i] = Trigger(guys[i], i * 4 - 12, 6, "dialogue", dialogue, "panel", panel, "person", Thing(guys[i] + " person", false));
		visitors[guys.Length] = Trigger("Guy4", 12, 6, "dialogue", dialogue, "panel", panel, "person1", Thing("Guy4 person1", false),
			"person2", Thing("Guy4 person2", false), "person3", Thing("Guy4 person3", false));
		foreach (Component visitor in visitors)
			Wire(visitor.gameObject.AddComponent(Script("LookAtCameraY")), "cameraToLookAt", camera);

		SecretDoor door = (SecretDoor)Trigger("SecretDoor", -8, -6);
		door.anim = door.gameObject.AddComponent<Animator>();
		door.gameObject.AddComponent<AudioSource>().clip = AudioClip.Create("door", 88200, 1, 44100, false);
		Component area = Trigger("lightarea1", 8, -6);
		for (int i = 1; i <= 6; i++)
			Wire(area, "light" + i, Thing("light" + i, false));
		for (int i = 1; i <= 4; i++)
			Wire(area, "light" + i + "b", Thing("light" + i + "b", true));
		// The object is renamed after its script is added, so "go Instructions" finds it while the
		// script still comes from the type MonoBehaviourInstructions.
		Trigger("MonoBehaviourInstructions", 0, -6, "instructions", Thing("instructions", false)).gameObject.name = "Instructions";
		Trigger("test", 0, -12);

		GameObject music = new GameObject("Playlist");
		music.AddComponent<AudioSource>();
		music.AddComponent<Playlist>().musicaudio = new AudioClip[] {
			AudioClip.Create("track1", 132300, 1, 44100, false),
			AudioClip.Create("track2", 176400, 1, 44100, false)
		};
	}

	static GameObject Thing(string name, bool active)
	{
		GameObject o = new GameObject(name);
		o.SetActive(active);
		return o;
	}

	// A trigger at its own place, with the script file of its name and that script's fields set.
	static Component Trigger(string name, float x, float z, params object[] fields)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, 0, z);
		Component script = o.AddComponent(Script(name));
		// Fields come in name, value pairs. A name without a value makes fields[i + 1] run past
		// the array.
		for (int i = 0; i < fields.Length; i += 2)
			Wire(script, (string)fields[i], fields[i + 1]);
		return script;
	}

	// A scene holds a script by its file; Unity adds the class of the file's name.
	static Type Script(string file)
	{
		// Looks the type up by its plain name in the assembly that holds Guy1; an unknown name
		// gives null here.
		return typeof(Guy1).Assembly.GetType(file);
	}

	static void Wire(Component script, string field, object value)
	{
		// GetField with a name alone finds only public fields, so each wired field must be public.
		script.GetType().GetField(field).SetValue(script, value);
	}

	public static void Play(TextReader input, TextWriter output)
	{
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			// Each line is judged against this snapshot: only entries that are new or whose value
			// differs afterwards are printed, as "name value".
			Dictionary<string, string> before = State();
			HashSet<KeyCode> keys = new HashSet<KeyCode>();
			int frames = 1;
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < words.Length; i++)
			{
				KeyCode key;
				// Words are read in order. "go" walks at once, before any frame of this line. "*N"
				// sets how many frames run, and a word such as "*x" throws. A word that
				// Enum.TryParse reads as a KeyCode is held. The rest, a trailing "go" too, are
				// dropped.
				if (words[i] == "go" && i + 1 < words.Length)
					Go(words[++i], output);
				else if (words[i].StartsWith("*"))
					frames = int.Parse(words[i].Substring(1));
				else if (Enum.TryParse(words[i], out key))
					keys.Add(key);
			}
			Engine.held = keys;
			// down gets its own copy because Engine.Frame clears it after the first frame. A key
			// is therefore down once per line but held through every frame of it: "C *30" holds C
			// for 30 frames.
			Engine.down = new HashSet<KeyCode>(keys);
			for (int i = 0; i < frames && !Engine.quit; i++)
				Frame(output);
			Engine.held = new HashSet<KeyCode>();
			foreach (KeyValuePair<string, string> now in State())
			{
				string was;
				before.TryGetValue(now.Key, out was);
				if (was != now.Value)
					output.WriteLine(now.Key + " " + now.Value);
			}
			if (Engine.quit)
				output.WriteLine("quit");
		}
	}

	// Walks to the trigger of that name, or out of every trigger, crossing the open gallery between two.
	static void Go(string name, TextWriter output)
	{
		// Find sees only active objects, so a hidden or unknown name such as "out" leaves to null.
		// The player then stands at the origin, inside no trigger.
		GameObject to = GameObject.Find(name);
		Engine.left = Engine.trigger;
		Engine.trigger = null;
		// Going straight from one trigger to another first runs a frame with no trigger, so the
		// old one gets OnTriggerExit before the new one gets OnTriggerStay. Leaving to nowhere
		// waits for the line's own frames to send the exit.
		if (Engine.left != null && to != null)
			Frame(output);
		Engine.trigger = to;
		// The player stands 1.5 short of the trigger on z: Guy3 at (-4, 0, 6) puts it at (-4, 0,
		// 4.5).
		Engine.player.transform.position = to == null ? new Vector3(0, 0, 0) : to.transform.position - new Vector3(0, 0, 1.5f);
	}

	static void Frame(TextWriter output)
	{
		Engine.Frame();
		HashSet<AudioSource> now = new HashSet<AudioSource>();
		foreach (GameObject o in Engine.objects)
		{
			AudioSource source = o.GetComponent<AudioSource>();
			if (source == null || !source.isPlaying)
				continue;
			if (!playing.Contains(source))
				output.WriteLine(o.name + " plays " + source.clip.name);
			now.Add(source);
		}
		playing = now;
	}

	static Dictionary<string, string> State()
	{
		Dictionary<string, string> state = new Dictionary<string, string>();
		foreach (GameObject o in Engine.objects)
		{
			// Names starting with "light" read as on or off, and all others as shown or hidden.
			// Each matching component adds its own entry, such as "Main Camera height 0.78" from
			// localPosition y.
			bool lamp = o.name.StartsWith("light");
			state[o.name] = o.activeSelf ? (lamp ? "on" : "shown") : (lamp ? "off" : "hidden");
			Text text = o.GetComponent<Text>();
			if (text != null)
				state[o.name + " says"] = "\"" + text.text + "\"";
			Camera camera = o.GetComponent<Camera>();
			if (camera != null)
			{
				state[o.name + " height"] = o.transform.localPosition.y.ToString("0.00");
				state[o.name + " field of view"] = camera.fieldOfView.ToString("0.0");
			}
			Animator anim = o.GetComponent<Animator>();
			if (anim != null)
				state[o.name + " opendoor"] = anim.GetBool("opendoor").ToString();
			if (o.GetComponent<LookAtCameraYonly>() != null)
				state[o.name + " faces"] = o.transform.forward.ToString();
		}
		state["cursor"] = Cursor.visible ? "shown" : "hidden";
		return state;
	}
}
