// Stands in for the game engine's scene objects: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with the members the game's scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		/// <summary>
		/// Copies a GameObject with its components' field values; the copy is active and wakes at once.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			var source = original as GameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			foreach (var component in source.components)
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is Behaviour behaviour)
					behaviour.awoken = behaviour.started = false;
				copy.components.Add(clone);
			}
			Engine.Wake(copy);
			return (T)(Object)copy;
		}

		public static void Destroy(Object component)
		{
			var c = (Component)component;
			c.gameObject.components.Remove(c);
		}

		public static T[] FindObjectsOfType<T>()
		{
			return Engine.objects.Where(o => o.live).SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;

		// Active with all its parents: what the engine updates and the screen shows.
		internal bool live => active && (transform.parent == null || transform.parent.gameObject.live);

		public void SetActive(bool value)
		{
			bool woke = value && !active;
			active = value;
			if (woke && live && !Engine.building)
				Engine.Wake(this);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is Behaviour behaviour && live && !Engine.building)
				Engine.Wake(behaviour);
			return component;
		}

		/// <summary>
		/// An active object by name, or by its path from the root ("Parent/Child").
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.live && (o.name == name || Engine.Path(o.transform) == name));
		}

		/// <summary>
		/// Calls the method of that name, public or not, on every component that has one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToList())
				Engine.Invoke(component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInParent<T>()
		{
			for (var t = transform; t != null; t = t.parent)
			{
				var component = t.gameObject.GetComponent<T>();
				if (component != null)
					return component;
			}
			return default;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, started;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.Method(this, methodName).Invoke(this, null));
		}

		public void StopAllCoroutines()
		{
			Engine.StopRoutines(this);
		}
	}

	/// <summary>
	/// World position and rotation; the parent is the hierarchy only, children do not follow it.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		const float Rad2Deg = 180 / System.MathF.PI;

		/// <summary>
		/// Degrees from 0 to 360.
		/// </summary>
		public Vector3 eulerAngles => new Vector3(Degrees(rotation.x), Degrees(rotation.y), Degrees(rotation.z));

		static float Degrees(float angle)
		{
			return (angle % 360 + 360) % 360;
		}

		public Vector3 lossyScale => Vector3.one;

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform Find(string name)
		{
			return children.FirstOrDefault(c => c.name == name);
		}

		/// <summary>
		/// Turns forward (+z) toward the target.
		/// </summary>
		public void LookAt(Transform target)
		{
			var d = target.position - position;
			float yaw = System.MathF.Atan2(d.x, d.z) * Rad2Deg;
			float pitch = -System.MathF.Atan2(d.y, System.MathF.Sqrt(d.x * d.x + d.z * d.z)) * Rad2Deg;
			rotation = Quaternion.Euler(pitch, yaw, 0);
		}

		/// <summary>
		/// Moves along the local axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}
	}
}
