using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class gooey : MonoBehaviour
{
	public GameObject photo;
	public int cards = 100;
	public Texture2D[] mice0;
	public Texture2D[] dogs1;
	public Texture2D[] cats2;
	public Texture2D[] bears3;
	public Texture2D[] elephants4;
	public Texture2D[] dragon5;
	public int windex = 0;
	public float seconds = 0.5f;
	public int gamestate = 0;
	public bool swap = false;
	public bool began = false;
	public bool dead = false;
	public int score = 0;
	/// <summary>
	/// Start fills this with cards/(c+1) using integer division, so with cards 100 it holds 100,
	/// 50, 33, 25 and so on down to 1.
	/// </summary>
	public Array deck;
	public Texture deathE;
	public Texture deathB;
	public Texture deathD;
	public Texture deathC;
	public Texture deathDr;
	public Texture ngs;
	
	public gooey()
	{
		deck = new Array(cards);
	}
	
	public virtual void Start()
	{
		for (int c = 0; c < cards; c++)
		{
			deck.push(cards / (c + 1));
		}
	}
	
	public virtual void Update()
	{
		// A click after a death reloads the "Pounce" scene; otherwise a click during a rolled
		// value of 1 to 5 ends the round.
		if (Input.GetMouseButtonDown(0))
		{
			if (dead)
			{
				Application.LoadLevel("Pounce");
			}
			// The first click starts the picture loop and resets the score; it does not score.
			if (!began)
			{
				StartCoroutine(fakeUpdate());
				score = 0;
				began = true;
			}
			// Only reached while began is true, so the && / || order changes nothing; mice cover
			// 0 and 6-9, about 60% of draws.
			else if (began && gamestate == 0 || gamestate > 5)
			{
				score++;
			}
			if (gamestate == 1)
			{
				// Clearing began stops the picture loop at its next check, and dead makes the next
				// click reload.
				began = false;
				this.renderer.material.mainTexture = deathD;
				dead = true;
			}
			if (gamestate == 2)
			{
				began = false;
				this.renderer.material.mainTexture = deathC;
				dead = true;
			}
			if (gamestate == 3)
			{
				began = false;
				this.renderer.material.mainTexture = deathB;
				dead = true;
			}
			if (gamestate == 4)
			{
				began = false;
				this.renderer.material.mainTexture = deathE;
				dead = true;
			}
			if (gamestate==5)
			{
				began = false;
				this.renderer.material.mainTexture = deathDr;
				dead = true;
			}
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.Label(new Rect(10, 1, 200, 200), "Score: " + score);
	}
	
	public virtual System.Collections.IEnumerator fakeUpdate()
	{
		// Each pass waits seconds, rolls 0-9 (the upper bound is exclusive), shows a random
		// texture from the matching array, then starts the next pass, so a new picture appears
		// every seconds while began stays true.
		yield return new WaitForSeconds(seconds);
		if (began)
		{
			gamestate = Random.Range(0, 10);
			if (gamestate == 0 || gamestate > 5)
			{
				this.renderer.material.mainTexture = mice0[Random.Range(0, mice0.Length)];
			}
			if (gamestate == 1)
			{
				this.renderer.material.mainTexture = dogs1[Random.Range(0, dogs1.Length)];
			}
			if (gamestate == 2)
			{
				this.renderer.material.mainTexture = cats2[Random.Range(0, cats2.Length)];
			}
			if (gamestate == 3)
			{
				this.renderer.material.mainTexture = bears3[Random.Range(0, bears3.Length)];
			}
			if (gamestate == 4)
			{
				this.renderer.material.mainTexture = elephants4[Random.Range(0, elephants4.Length)];
			}
			if (gamestate == 5)
			{
				this.renderer.material.mainTexture = dragon5[Random.Range(0, dragon5.Length)];
			}
			fakeCall();
		}
	}
	
	public virtual void fakeCall()
	{
		// Each pass starts a fresh coroutine, so the loop ends only when a pass finds began false.
		StartCoroutine(fakeUpdate());
	}
	
	public virtual int cycler()
	{
		// Advances windex and wraps it to 0 at cards; with cards 100, windex 99 becomes 0, so
		// results stay in 0 to 99.
		windex++;
		if (windex >= cards)
		{
			windex = 0;
		}
		return windex;
	}
	
	public virtual void newGame()
	{
		// Only the texture and score are reset; began and dead keep their values.
		this.renderer.material.mainTexture = ngs;
		score = 0;
	}
}
