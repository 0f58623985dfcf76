// Stands in for Unity: Camera, TextMesh, GUITexture, Renderer and Material, AudioSource (plays nothing),
// AnimationCurve, the legacy particle components, WaitForSeconds.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float nearClipPlane = 0.3f;

		float aspect { get { return (float)Screen.width / Screen.height; } }
		float tan { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		public int pixelHeight { get { return Screen.height; } }

		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			Vector3 local = new Vector3((2 * p.x - 1) * tan * aspect * p.z, (2 * p.y - 1) * tan * p.z, p.z);
			return transform.position + transform.rotation * local;
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			if (Math.Abs(l.z) < 1e-6f) return new Vector3(0.5f, 0.5f, 0);
			return new Vector3((l.x / (l.z * tan * aspect) + 1) / 2, (l.y / (l.z * tan) + 1) / 2, l.z);
		}
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 near = ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, nearClipPlane));
			return new Ray(near, near - transform.position);
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Texture : Object { }

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Vector2 mainTextureOffset;
		/// <summary>
		/// Only the "_MainTex" offset is stored here; any other property name is ignored, whereas
		/// Unity sets the offset of whichever texture property is named.
		/// </summary>
		public void SetTextureOffset(string propertyName, Vector2 offset) { if (propertyName == "_MainTex") mainTextureOffset = offset; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1, pitch = 1;
		public void Play() { }
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		// Straight lines between the keys, held flat beyond the first and last.
		public float Evaluate(float time)
		{
			if (keys == null || keys.Length == 0) return 0;
			if (time <= keys[0].time) return keys[0].value;
			// Here values between keys change along straight lines. Unity uses each key's tangents
			// instead, and Keyframe(time, value) sets those to zero, so Unity's curve eases flat
			// into every key.
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].time)
					return Mathf.Lerp(keys[i - 1].value, keys[i].value, (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time));
			return keys[keys.Length - 1].value;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class ParticleAnimator : Component
	{
		public bool autodestruct;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
