// Stand-in for the Unity engine (UnityEngine), not the engine itself: game objects, their
// components and the behaviours that the engine calls, enough for the game's scripts to run here.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		private bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		/// <summary>
		/// An object is active in the hierarchy only while it and all its parents are active.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
				Engine.behaviours.Add (behaviour);
			return component;
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components)
				if (component is T)
					return (T)(object)component;
			return default (T);
		}

		public void SetActive (bool value)
		{
			bool wasActive = activeInHierarchy;
			active = value;
			if (wasActive != activeInHierarchy)
				Engine.ActiveChanged (this, !wasActive);
		}

		/// <summary>
		/// Calls the method without arguments, public or not, on each behaviour of this object.
		/// </summary>
		public void SendMessage (string methodName)
		{
			foreach (Component component in components.ToArray ())
				if (component is MonoBehaviour)
					Engine.Invoke ((MonoBehaviour)component, methodName);
		}

		/// <summary>
		/// The first active object with this name, or null.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject gameObject in Engine.objects)
				if (gameObject.name == name && gameObject.activeInHierarchy)
					return gameObject;
			return null;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName)
		{
			gameObject.SendMessage (methodName);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;
	}

	/// <summary>
	/// Children keep their offset from the parent, so they follow it when it moves.
	/// </summary>
	public class Transform : Component
	{
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform> ();
		private Vector3 localPosition;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position, as the engine does.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}
	}
}
