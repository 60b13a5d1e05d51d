// Stand-in for the Unity engine (UnityEngine), not the engine itself: the components that the
// scripts use. Nothing is drawn or heard: animators and audio sources record what was asked in
// the log, and the camera maps one screen pixel to one world unit.

namespace UnityEngine
{
	/// <summary>
	/// A box collider of the given size around the object's position; 2D, so z plays no part.
	/// While the object is inactive the box is empty: no size, at the object's position.
	/// </summary>
	public class Collider2D : Component
	{
		public Vector2 size = new Vector2 (1, 1);

		public Bounds bounds
		{
			get { return new Bounds (new Vector2 (transform.position.x, transform.position.y), gameObject.activeInHierarchy ? new Vector2 (size.x, size.y) : new Vector2 (0, 0)); }
		}

		public bool OverlapPoint (Vector2 point)
		{
			return bounds.Contains (point);
		}
	}

	public struct Bounds
	{
		public Vector3 center;
		public Vector3 size;

		public Bounds (Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }

		public bool Intersects (Bounds other)
		{
			return min.x <= other.max.x && max.x >= other.min.x && min.y <= other.max.y && max.y >= other.min.y && min.z <= other.max.z && max.z >= other.min.z;
		}

		public bool Contains (Vector3 point)
		{
			return point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y && point.z >= min.z && point.z <= max.z;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color (1, 1, 1, 1);
		public Sprite sprite;
	}

	/// <summary>
	/// A blank placeholder for the art.
	/// </summary>
	public class Sprite
	{
		public string name;
	}

	public class Animator : Component
	{
		public void SetTrigger (string name)
		{
			Debug.Log (gameObject.name + ": Animator.SetTrigger(" + name + ")");
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Debug.Log (gameObject.name + ": AudioSource.Play()");
		}

		public void Stop ()
		{
			isPlaying = false;
			Debug.Log (gameObject.name + ": AudioSource.Stop()");
		}
	}

	public class Camera
	{
		public static readonly Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}
}
