// Stand-in for Unity's built-in components. There is no picture, sound or physics here: what a
// player would see or hear prints one line instead.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>
		/// Points convert at a fixed 100 pixels per unit around the camera position, unlike Unity,
		/// which converts through the camera's projection.
		/// </summary>
		const float PixelsPerUnit = 100;

		public static Camera main
		{
			get { var g = Engine.All().FirstOrDefault(o => o.tag == "MainCamera" && o.activeInHierarchy); return g == null ? null : g.GetComponent<Camera>(); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) / PixelsPerUnit, c.y + (p.y - Screen.height / 2f) / PixelsPerUnit, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, 0);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Engine.Log("sound played: " + name); }
		public void Stop() { isPlaying = false; Engine.Log("sound stopped: " + name); }
	}

	public class ParticleSystem : Component
	{
		public void Play() { Engine.Log("particles played: " + name); }
	}

	public class Animator : Behaviour
	{
		public void Play(string state) { Engine.Log("animation played: " + name + " " + state); }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 force;
		public void AddForce(float x, float y, float z) { force = force + new Vector3(x, y, z); }
	}

	public class BoxCollider : Component
	{
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}
}
