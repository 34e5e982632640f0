// Stands in for the game engine's built-in components: colliders, the rigidbody, the animator and
// its state behaviours, audio, and the clip and sprite assets.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		/// <summary>
		/// The bounds here carry only a center, at the object's position, whatever size holds;
		/// Unity's bounds cover the collider's whole world-space box.
		/// </summary>
		public Bounds bounds => new Bounds { center = transform.position };
	}

	public struct Bounds
	{
		public Vector3 center;
	}

	public class Rigidbody : Component
	{
	}

	/// <summary>
	/// Holds the parameters and the current state. No controller is here: the host gives each state
	/// its behaviours in states, and Play(state) moves between them.
	/// </summary>
	public class Animator : Behaviour
	{
		public float speed = 1;
		public Dictionary<string, StateMachineBehaviour[]> states = new Dictionary<string, StateMachineBehaviour[]>();
		public Dictionary<string, object> parameters = new Dictionary<string, object>();
		string current = "";

		public void SetBool(string name, bool value) => parameters[name] = value;

		public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && value is true;

		public void SetTrigger(string name) => parameters[name] = true;

		public void SetInteger(string name, int value) => parameters[name] = value;

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { name = current };

		/// <summary>
		/// The old state's exit behaviours and the new state's enter behaviours run at once inside
		/// this call; in Unity the change to the new state takes effect on the animator's next
		/// update.
		/// </summary>
		public void Play(string stateName)
		{
			foreach (var behaviour in states.GetValueOrDefault(current, new StateMachineBehaviour[0]))
				behaviour.OnStateExit(this, GetCurrentAnimatorStateInfo(0), 0);
			current = stateName;
			foreach (var behaviour in states.GetValueOrDefault(current, new StateMachineBehaviour[0]))
				behaviour.OnStateEnter(this, GetCurrentAnimatorStateInfo(0), 0);
		}
	}

	public struct AnimatorStateInfo
	{
		internal string name;

		public bool IsName(string name) => this.name == name;
	}

	public class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public class AudioSource : Behaviour
	{
		public bool mute;

		public void PlayOneShot(AudioClip clip)
		{
			if (!mute)
				Debug.Log(name + " plays " + clip.name);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) => this.name = name;
	}

	public class Sprite : Object
	{
	}
}
