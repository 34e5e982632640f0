// Stands in for the game engine's player loop: the host registers the scenes and their builder,
// then loads a scene and runs frames (Start, Update, coroutines, LateUpdate, scene changes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Scene names in build order, and the host's builder that creates a scene's objects.
		/// </summary>
		public static string[] scenes;
		public static Action<string> builder;
		public static bool quit;
		public static List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		internal static string next;
		static int frameCount;
		static List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wakeAt;
			public int frame;
		}

		/// <summary>
		/// Drops the old scene's objects, lets the builder wire the new ones, then wakes them.
		/// </summary>
		public static void Load(string scene)
		{
			objects.Clear();
			routines.Clear();
			next = null;
			Application.loadedLevelName = scene;
			building = true;
			builder(scene);
			building = false;
			foreach (var o in objects.Where(o => o.transform.parent == null && o.active).ToList())
				Wake(o);
		}

		public static void Frame(float seconds)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Behaviours().Where(b => !b.started && b.enabled))
			{
				b.started = true;
				Invoke(b, "Start");
			}
			foreach (var b in Behaviours().Where(b => b.started))
				Invoke(b, "Update");
			foreach (var r in routines.ToList())
				if (r.frame < frameCount && Time.time >= r.wakeAt && routines.Contains(r))
					Step(r);
			foreach (var b in Behaviours().Where(b => b.started))
				Invoke(b, "LateUpdate");
			Input.mouseDown = Input.mouseUp = false;
			Input.touches = new Touch[0];
			Input.keys.Clear();
			if (next != null)
				Load(next);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o.live).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
		}

		internal static void Wake(GameObject o)
		{
			foreach (var b in o.components.OfType<Behaviour>().ToList())
				Wake(b);
			foreach (var child in o.transform.children.Where(c => c.gameObject.active).ToList())
				Wake(child.gameObject);
		}

		internal static void Wake(Behaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Invoke(b, "Awake");
			}
			if (b.enabled)
				Invoke(b, "OnEnable");
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		internal static void StopRoutines(MonoBehaviour owner)
		{
			routines.RemoveAll(r => r.owner == owner);
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds scaled seconds.
		static void Step(Routine r)
		{
			r.frame = frameCount;
			try
			{
				if (r.steps.MoveNext())
				{
					r.wakeAt = r.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
					return;
				}
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
			routines.Remove(r);
		}

		internal static MethodInfo Method(Component component, string name)
		{
			return component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		/// <summary>
		/// Calls a message method by name, with value converted to its parameter; an exception is
		/// logged and the frame goes on, as in the engine.
		/// </summary>
		internal static void Invoke(Component component, string name, object value = null)
		{
			var method = Method(component, name);
			if (method == null)
				return;
			var parameters = method.GetParameters();
			object[] args = null;
			if (parameters.Length > 0)
			{
				var type = parameters[0].ParameterType;
				args = new[] { value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type) };
			}
			try
			{
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
		}

		public static string Path(Transform t)
		{
			return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
		}
	}
}
