// Stand-in for the Unity engine's components and assets that the game's scripts touch (GUI
// elements, UI.Text, Material, Texture, Light, Camera, Rigidbody, ParticleSystem, AudioSource,
// Collider, Collision): plain data, with no rendering, physics or sound behind it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIElement : Behaviour
	{
		// host: the element's rectangle on the screen.
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition) =>
			screenPosition.x >= pixelInset.x && screenPosition.x < pixelInset.x + pixelInset.width &&
			screenPosition.y >= pixelInset.y && screenPosition.y < pixelInset.y + pixelInset.height;
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
	}

	public class GUIText : GUIElement
	{
		public string text;

		public Material material = new Material();
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public Color color = Color.white;

		public void SetFloat(string name, float value) => floats[name] = value;

		// host: reads a value that SetFloat wrote.
		public float GetFloat(string name) => floats.TryGetValue(name, out var value) ? value : 0f;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public enum LightShadows { None, Hard }

	public class Light : Behaviour
	{
		public float intensity;

		public LightShadows shadows;
	}

	public enum TransparencySortMode { Default, Orthographic }

	public class Camera : Behaviour
	{
		public TransparencySortMode transparencySortMode;

		public float[] layerCullDistances = new float[32];
	}

	public class Rigidbody : Component
	{
		bool sleeping;

		public Vector3 velocity;

		public void Sleep() => sleeping = true;

		// host: whether the body sleeps.
		public bool IsSleeping() => sleeping;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1f;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
