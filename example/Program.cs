// The engine's part for the scene "Pounce", on the stand-in in stubs/: each typed line is a click.
using System.Diagnostics;
using System.Threading;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Clicks typed but not yet handed to a frame. The reader thread increments it and the main
	/// loop decrements it, both with Interlocked so that no count is lost.
	/// </summary>
	static int clicks;
	/// <summary>
	/// The reader thread clears this when ReadLine returns null at end of input. It is volatile so
	/// the main loop sees the change.
	/// </summary>
	static volatile bool open = true;

	public static gooey Scene()
	{
		gooey g = new gooey();
		g.mice0 = Pictures("mouse");
		g.dogs1 = Pictures("dog");
		g.cats2 = Pictures("cat");
		g.bears3 = Pictures("bear");
		g.elephants4 = Pictures("elephant");
		g.dragon5 = Pictures("dragon");
		g.deathD = Picture("dead dog");
		g.deathC = Picture("dead cat");
		g.deathB = Picture("dead bear");
		g.deathE = Picture("dead elephant");
		g.deathDr = Picture("dead dragon");
		g.ngs = Picture("new game");
		// Start runs before newGame, and every picture is set on the object before either call.
		g.Start();
		g.newGame();
		return g;
	}

	static Texture2D Picture(string name)
	{
		return new Texture2D { name = name };
	}

	static Texture2D[] Pictures(string animal)
	{
		return new[] { Picture(animal + " 1"), Picture(animal + " 2") };
	}

	public static void Frame(gooey g, bool click)
	{
		// GetMouseButtonDown returns this value, so the click counts for this one frame only.
		Input.down = click;
		g.Update();
		// Coroutines whose wait is over resume after Update and before OnGUI draws.
		g.RunCoroutines();
		g.OnGUI();
	}

	static void Main()
	{
		System.Console.WriteLine("Enter is a mouse click; Ctrl-D quits.");
		new Thread(() =>
		{
			while (System.Console.ReadLine() != null)
			{
				Interlocked.Increment(ref clicks);
			}
			open = false;
		}).Start();
		Stopwatch clock = Stopwatch.StartNew();
		gooey scene = Scene();
		// After input ends, the loop keeps running until the queued clicks are used up.
		while (open || clicks > 0)
		{
			MonoBehaviour.time = (float)clock.Elapsed.TotalSeconds;
			// Each frame takes at most one click: three quick presses make three click frames in a
			// row.
			bool click = clicks > 0;
			if (click)
			{
				Interlocked.Decrement(ref clicks);
			}
			Frame(scene, click);
			// LoadLevel only records the name. Clearing it and building a fresh scene here is what
			// loads the level.
			if (Application.level != null)
			{
				Application.level = null;
				scene = Scene();
			}
			Thread.Sleep(16);
		}
	}
}
