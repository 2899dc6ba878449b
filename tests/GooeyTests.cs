/*
 * Drives a gooey scene one frame at a time through Program.Frame and moves the scene clock by hand
 * instead of in real time. The tests check the score, the shown picture, the label text, level
 * loading and the card cycler. The constructor resets the static clock and the level name, because
 * this state stays from one test to the next.
 */
using UnityEngine;
using Xunit;

// One class: the stand-in's state is static, and xunit runs one class's tests one at a time.
public class GooeyTests
{
	gooey g = Program.Scene();

	public GooeyTests()
	{
		MonoBehaviour.time = 0;
		Application.level = null;
	}

	void Step()
	{
		// Moving the clock by g.seconds makes a coroutine that waits that long due on this frame.
		MonoBehaviour.time += g.seconds;
		Program.Frame(g, false);
	}

	/// <summary>
	/// Clicks once to begin a round, then steps until the state matches. The 500-second limit ends
	/// the loop if that state never comes.
	/// </summary>
	void BeginAndShow(System.Predicate<int> wanted)
	{
		Program.Frame(g, true);
		do
		{
			Step();
		}
		while (!wanted(g.gamestate) && MonoBehaviour.time < 500);
	}

	[Fact]
	public void SceneOpensWithDeckNewGamePictureAndNoScore()
	{
		Assert.Equal(g.cards, g.deck.Count);
		Assert.Equal(50, g.deck[1]);
		Assert.Same(g.ngs, g.renderer.material.mainTexture);
		Assert.Equal(0, g.score);
	}

	[Fact]
	public void FirstClickBeginsRoundWithoutScoringAndPicturesFollow()
	{
		// This table is indexed by gamestate: 0 and 6 to 9 map to the mouse pictures, and 1 to 5
		// map to the other animals in order.
		Texture2D[][] kinds = { g.mice0, g.dogs1, g.cats2, g.bears3, g.elephants4, g.dragon5, g.mice0, g.mice0, g.mice0, g.mice0 };
		Program.Frame(g, true);
		Assert.Equal(0, g.score);
		Assert.Same(g.ngs, g.renderer.material.mainTexture);
		for (int pass = 0; pass < 2; pass++)
		{
			// Putting ngs back before each step shows that the step itself chose the picture.
			g.renderer.material.mainTexture = g.ngs;
			Step();
			Assert.Contains(g.renderer.material.mainTexture, kinds[g.gamestate]);
		}
	}

	[Fact]
	public void ClickOnMouseScores()
	{
		BeginAndShow(state => state == 0 || state > 5);
		Program.Frame(g, true);
		Assert.Equal(1, g.score);
		Assert.Equal("Score: 1", GUI.drawn);
	}

	[Fact]
	public void ClickOnOtherAnimalShowsItsDeathAndEndsRound()
	{
		for (int animal = 1; animal <= 5; animal++)
		{
			// Each animal gets a fresh scene, because the last round ended in a death.
			g = Program.Scene();
			Texture[] deaths = { g.deathD, g.deathC, g.deathB, g.deathE, g.deathDr };
			BeginAndShow(state => state == animal);
			Program.Frame(g, true);
			Step();
			Assert.Same(deaths[animal - 1], g.renderer.material.mainTexture);
		}
	}

	[Fact]
	public void ClickAfterDeathLoadsPounce()
	{
		BeginAndShow(state => state >= 1 && state <= 5);
		Program.Frame(g, true);
		// The first click on a shown animal ends the round, and only the next click loads the
		// level.
		Assert.Null(Application.level);
		Program.Frame(g, true);
		Assert.Equal("Pounce", Application.level);
	}

	[Fact]
	public void NewGameShowsNgsAndResetsScore()
	{
		g.score = 3;
		g.renderer.material.mainTexture = g.dogs1[0];
		g.newGame();
		Assert.Same(g.ngs, g.renderer.material.mainTexture);
		Assert.Equal(0, g.score);
	}

	[Fact]
	public void CyclerCountsUpAndWrapsAtCards()
	{
		Assert.Equal(1, g.cycler());
		// Setting windex to cards - 2 makes cycler return cards - 1 and then wrap to 0.
		g.windex = g.cards - 2;
		Assert.Equal(g.cards - 1, g.cycler());
		Assert.Equal(0, g.cycler());
	}
}
