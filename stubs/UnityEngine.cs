// Stand-in for the Unity engine (UnityEngine), the host of this game, which is not rebuilt here.
// It holds only the members that the game's scripts and the example's host part call: a scene of
// named game objects with their components, PlayerPrefs, Time, Screen, Random and the value types.
// Nothing is drawn: a GUITexture only keeps its texture and its rect on the screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		// The objects of the loaded scene, which Find searches.
		internal static readonly List<GameObject> Scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string name;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return (T)components.Find(component => component is T); }

		// As in Unity, Find sees the active objects only.
		public static GameObject Find(string name) { return Scene.Find(found => found.activeSelf && found.name == name); }
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
	}

	public class MonoBehaviour : Component {}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation;

		public void SetParent(Transform parent) { parent.children.Add(this); }
		// Finds a child by name, active or not.
		public Transform Find(string name) { return children.Find(child => child.gameObject.name == name); }
	}

	public class GUITexture : Component
	{
		public Texture2D texture;
		public Rect pixelInset;
	}

	// Holds no pixels: the stand-in draws nothing.
	public class Texture2D
	{
		public string name;

		public Texture2D(int width, int height) {}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public float this[int index]
		{
			get
			{
				switch(index)
				{
					case 0: return x;
					case 1: return y;
					case 2: return z;
					case 3: return w;
					default: throw new System.IndexOutOfRangeException("Invalid Vector4 index " + index);
				}
			}
		}
	}

	// Keeps the Euler angles that it was made from; nothing here rotates.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 480;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		// An int from min, included, to max, left out.
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Loading a scene drops the objects of the one before. The stand-in has no scene files,
		// so the host then creates the new scene's objects itself.
		public static void LoadScene(string sceneName) { GameObject.Scene.Clear(); }
	}
}
