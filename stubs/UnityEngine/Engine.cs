// Stand-in for the Unity engine, not the engine: the loaded scene and the frame that Unity runs for it, driven by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Action build;
		public static Collider player;
		public static GameObject trigger;
		public static GameObject left;
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static bool quit;
		internal static bool reload;

		// Builds the scene anew, as loading its scene file does.
		public static void Load()
		{
			objects.Clear();
			trigger = left = null;
			reload = false;
			build();
		}

		// One frame of 1/60 s: the trigger messages, then Start and Update.
		public static void Frame()
		{
			if (left != null)
				left.SendMessage("OnTriggerExit", player);
			left = null;
			if (trigger != null)
				trigger.SendMessage("OnTriggerStay", player);
			foreach (GameObject o in objects)
				if (o.activeSelf)
				{
					if (!o.started)
						o.SendMessage("Start", null);
					o.started = true;
					o.SendMessage("Update", null);
				}
			foreach (GameObject o in objects)
			{
				AudioSource source = o.GetComponent<AudioSource>();
				if (source != null && source.isPlaying)
				{
					source.time += 1 / 60f;
					source.isPlaying = source.time < source.clip.length;
				}
			}
			down.Clear();
			if (reload)
				Load();
		}
	}
}
