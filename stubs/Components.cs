// Stand-in for Unity's built-in components (Camera, Rigidbody, Collider, Renderer, Animation, AudioSource)
// and the assets they use. No physics or rendering: the host hands in contacts. Not Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Perspective, at its transform looking along +z.
	/// </summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get { GameObject o = Engine.objects.FirstOrDefault(g => g.tag == "MainCamera"); return o == null ? null : o.GetComponent<Camera>(); }
		}

		float HalfHeight(float distance) { return distance * (float)Math.Tan(fieldOfView * Math.PI / 360); }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float h = HalfHeight(p.z), w = h * Screen.width / Screen.height;
			return transform.position + new Vector3((p.x / Screen.width * 2 - 1) * w, (p.y / Screen.height * 2 - 1) * h, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 d = p - transform.position;
			float h = HalfHeight(d.z), w = h * Screen.width / Screen.height;
			return new Vector3((d.x / w + 1) / 2 * Screen.width, (d.y / h + 1) / 2 * Screen.height, d.z);
		}
	}

	/// <summary>
	/// Its position and rotation are the transform's.
	/// </summary>
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	public class Collider : Component {}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// This stub ignores the name, unlike Unity, which plays that clip.
		/// </summary>
		public void Play(string animation) { isPlaying = true; }
	}

	public class AudioClip : Object {}

	public class AudioSource : Behaviour
	{
		public bool mute;

		/// <summary>
		/// This stub prints the name and ignores the position; Unity plays the clip at that point.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Console.WriteLine("sound: " + clip.name); }
	}
}
