// A plain stand-in for the Unity engine and UnityScript's Array: only what src/gooey.cs calls and
// example/ drives. The renderer's part is lines on the console.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
	}

	public class Texture
	{
		public string name;
	}

	public class Texture2D : Texture
	{
	}

	public class Material
	{
		Texture shown;

		public Texture mainTexture
		{
			get { return shown; }
			set { System.Console.WriteLine("Picture: " + (shown = value).name); }
		}
	}

	public class Renderer
	{
		public Material material = new Material();
	}

	public record WaitForSeconds(float seconds);

	public class MonoBehaviour
	{
		// The scene's clock in seconds, set each frame.
		public static float time;
		public Renderer renderer = new Renderer();
		List<(float due, IEnumerator routine)> waiting = new List<(float, IEnumerator)>();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				waiting.Add((time + ((WaitForSeconds)routine.Current).seconds, routine));
			}
		}

		// Goes on with the coroutines whose wait is over; called each frame after Update.
		public void RunCoroutines()
		{
			List<(float due, IEnumerator routine)> due = waiting.FindAll(w => w.due <= time);
			waiting.RemoveAll(due.Contains);
			due.ForEach(w => StartCoroutine(w.routine));
		}
	}

	public static class Input
	{
		public static bool down;

		public static bool GetMouseButtonDown(int button)
		{
			return down;
		}
	}

	public static class Application
	{
		public static string level;

		public static void LoadLevel(string name)
		{
			level = name;
		}
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class GUI
	{
		public static string drawn;

		public static void Label(Rect position, string text)
		{
			if (text != drawn)
			{
				System.Console.WriteLine(drawn = text);
			}
		}
	}

	public static class Random
	{
		static System.Random random = new();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}

namespace UnityScript.Lang
{
	public class Array : List<object>
	{
		public Array(int capacity) : base(capacity)
		{
		}

		public void push(object item)
		{
			Add(item);
		}
	}
}
