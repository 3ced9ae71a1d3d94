// Stand-in for the Unity engine's built-in components (UnityEngine): renderer, colliders, sound,
// particles and camera. Nothing is drawn or heard; their state is kept for the scripts to read.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		/// <summary>
		/// The drawn size before scaling, in world units; the host sets it for a sprite that is
		/// not 1 by 1.
		/// </summary>
		public Vector2 localSize = Vector2.one;

		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return Engine.Box(gameObject, localSize.x * s.x, localSize.y * s.y);
			}
		}
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;

		internal Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return Engine.Box(gameObject, size.x * s.x, size.y * s.y);
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The first enabled camera on an active object tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled && go.tag == "MainCamera" && go.activeInHierarchy)
						return c;
				}
				return null;
			}
		}

		/// <summary>
		/// Screen units are world units; z is the depth from the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3(position.x, position.y, transform.position.z + position.z);
		}
	}
}
