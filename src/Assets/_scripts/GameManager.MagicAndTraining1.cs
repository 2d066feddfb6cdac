/*
 * Runs GameManager's three consumable magic items and prepares the first training mini-game, a
 * 16-tile pairs board. Each magic method follows the same path: check its stock and that both
 * sides still have health, apply the effect, decrement the stock, refresh two text labels and save
 * the count to PlayerPrefs. When the stock is exactly zero, the method slides the "power.board"
 * object instead. Training setup must run in order: ResetAllFruitStuff clears the board,
 * PickFruits chooses distinct fruit ids, RandomTheFruit places each id on two tiles, and
 * SetCanPlayTraining1 later turns every tile face down and allows play.
 */
using UnityEngine;
using System.Collections;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// A coroutine, so it must be started with StartCoroutine; calling it directly only creates the
	/// enumerator and runs nothing.
	/// </summary>
	public IEnumerator UseMagicThunder()
	{
		// If stock is positive but either health is zero, neither branch runs, so nothing happens.
		if(currentMagicThunder > 0 && currentGameHealth > 0 && enemyHealth > 0)
		{
			soundThunderClap.Play ();

			// Color is a struct, so the value read from material.color is modified locally and
			// then written back; changing thunderColor.a alone would not affect the material.
			Color thunderColor = GameObject.FindGameObjectWithTag("t1thunder").renderer.material.color;
			thunderColor.a = 1;
			GameObject.FindGameObjectWithTag("t1thunder").renderer.material.color = thunderColor;
			// The fade-in and the enemy flash run as separate coroutines alongside this one, so
			// this method does not wait for them.
			StartCoroutine(FadeIn(GameObject.FindGameObjectWithTag("thunder").transform, 0.3f));
			StartCoroutine(SetEnemyElectrocuted());

			// Waits one frame, so the two fade-outs below start on the frame after the flash
			// appears.
			yield return null;

			StartCoroutine(FadeOut(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
			StartCoroutine(FadeOut(GameObject.FindGameObjectWithTag("thunder").transform, 0.5f));

			// The stock is spent only after the effects have started, and the displayed counts are
			// refreshed from the new value.
			currentMagicThunder -= 1;
			(GameObject.FindGameObjectWithTag("display.mThunder").GetComponent(typeof(TextMesh)) as TextMesh).text = "x" + currentMagicThunder;
			(GameObject.FindGameObjectWithTag("text.mThunder").GetComponent(typeof(TextMesh)) as TextMesh).text = "" + currentMagicThunder;

			// Save writes the stored value to disk immediately, so the reduced count survives the
			// app closing.
			PlayerPrefs.SetInt("currentMagicThunder", currentMagicThunder);

			PlayerPrefs.Save();

			enemyHealth = 1;
			if(enemyHealth <= 0)
			{
				(GameObject.FindGameObjectWithTag("text.enemyHealthShow").GetComponent(typeof(TextMesh)) as TextMesh).text = "1";
				enemyHealth = 1;
			}
			else
			{
 				(GameObject.FindGameObjectWithTag("text.enemyHealthShow").GetComponent(typeof(TextMesh)) as TextMesh).text = "" + enemyHealth;
			}


		}
		else if(currentMagicThunder == 0)
		{
			// Only an exact zero reaches this branch; it tweens "power.board" to local x 0 over
			// 0.5 seconds.
			iTween.MoveTo(GameObject.FindGameObjectWithTag("power.board"), new Hashtable { { "time", 0.5f }, { "x", 0 }, { "isLocal", true } });
		}
	}

	/// <summary>
	/// Unlike UseMagicThunder, this runs synchronously and has no timed effect; its result is the
	/// flag it sets.
	/// </summary>
	public void UseMagicPunch ()
	{
		// Uses the same guard as the other items: stock above zero and both healths above zero.
		if(currentMagicPunch > 0 && currentGameHealth > 0 && enemyHealth > 0)
		{
			(GameObject.FindGameObjectWithTag("Hero.hand1").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(1);
			(GameObject.FindGameObjectWithTag("Hero.hand2").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(1);

			// Nothing in this file clears this flag, so it stays set until other code resets it.
			hasMagicPunch = true;

			// The "display" label shows the count with an "x" prefix, and the "text" label shows
			// the bare number.
			currentMagicPunch -= 1;
			(GameObject.FindGameObjectWithTag("display.mPunch").GetComponent(typeof(TextMesh)) as TextMesh).text = "x" + currentMagicPunch;
			(GameObject.FindGameObjectWithTag("text.mPunch").GetComponent(typeof(TextMesh)) as TextMesh).text = "" + currentMagicPunch;

			// Persists the new count straight away, in the same way as the other two items.
			PlayerPrefs.SetInt("currentMagicPunch", currentMagicPunch);
			PlayerPrefs.Save();
		}
		else if(currentMagicPunch == 0)
		{
			// Reached only when the punch stock is exactly zero, not when the guard fails for
			// health reasons.
			iTween.MoveTo(GameObject.FindGameObjectWithTag("power.board"), new Hashtable { { "time", 0.5f }, { "x", 0 }, { "isLocal", true } });
		}
	}

	/// <summary>
	/// Mirrors UseMagicPunch, but it sets the hero body to frame 1 and raises hasMagicDefense.
	/// </summary>
	public void UseMagicDefense ()
	{
		if(currentMagicDefense > 0 && currentGameHealth > 0 && enemyHealth > 0)
		{
			(GameObject.FindGameObjectWithTag("Hero").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(1);

			// Nothing in this file clears this flag.
			hasMagicDefense = true;

			// Decrements and then shows the new count in both defense labels.
			currentMagicDefense -= 1;
			(GameObject.FindGameObjectWithTag("display.mDefense").GetComponent(typeof(TextMesh)) as TextMesh).text = "x" + currentMagicDefense;
			(GameObject.FindGameObjectWithTag("text.mDefense").GetComponent(typeof(TextMesh)) as TextMesh).text = "" + currentMagicDefense;

			// Stored under its own key, so each item's count is saved separately.
			PlayerPrefs.SetInt("currentMagicDefense", currentMagicDefense);
			PlayerPrefs.Save();
		}
		else if(currentMagicDefense == 0)
		{
			// Same zero-stock response as the other items.
			iTween.MoveTo(GameObject.FindGameObjectWithTag("power.board"), new Hashtable { { "time", 0.5f }, { "x", 0 }, { "isLocal", true } });
		}
	}


	////////////////////////////////////////////////////////////////////////////////////////
	// Magic Thunder
	public IEnumerator SetEnemyElectrocuted()
	{
		(GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		(GameObject.FindGameObjectWithTag("Enemy.hand1").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		(GameObject.FindGameObjectWithTag("Enemy.hand2").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);

		// The enemy body and both hands show frame 0 for 0.3 seconds, then return to the frame
		// that matches currentLevel.
		yield return new WaitForSeconds(0.3f);

		(GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(currentLevel);
		(GameObject.FindGameObjectWithTag("Enemy.hand1").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(currentLevel);
		(GameObject.FindGameObjectWithTag("Enemy.hand2").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(currentLevel);

	}



	////////////////////////////////////////////////////////////////////////////////////////
	// Training1

	public void ResetAllFruitStuff()
	{
		// Setting Training Vars

		training1PairsCompleted = 0;
		// Selection state is cleared, so the next pick starts a new pair.
		training1CurrentSelection = 0;
		training1LastTileSelected = 0;
		// Misses return to zero, and the "t1lose" indicator is set to that same value as its
		// frame.
		training1NumberOfMisses = 0;
		(GameObject.FindGameObjectWithTag("t1lose").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(training1NumberOfMisses);
		// The next tile picked will count as the first of a pair.
		training1FirstSelection = true;

		// Setting Time Vars

		timeTraining1 = 5;
		(GameObject.FindGameObjectWithTag("timeCounter.training1").GetComponent(typeof(TextMesh)) as TextMesh).text = "" + timeTraining1;
		// The countdown label and its caption are shown again; SetCanPlayTraining1 hides them.
		GameObject.FindGameObjectWithTag("timeCounter.training1").renderer.enabled = true;
		GameObject.FindGameObjectWithTag("timetext.training1").renderer.enabled = true;
		// Input stays blocked until SetCanPlayTraining1 sets this back to true.
		canPlayTraining1 = false;

		// Setting Array Vars

		training1CurrentFruits.Clear();

		// Setting Tile Vars

		(GameObject.FindGameObjectWithTag("tile1").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		// Each tile goes back to frame 0 and is hidden; SetCorrectTile shows only the tiles it
		// fills.
		GameObject.FindGameObjectWithTag("tile1").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile2").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile2").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile3").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile3").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile4").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile4").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile5").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile5").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile6").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile6").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile7").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile7").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile8").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile8").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile9").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile9").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile10").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile10").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile11").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile11").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile12").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile12").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile13").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile13").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile14").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile14").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile15").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile15").renderer.enabled = false;
		(GameObject.FindGameObjectWithTag("tile16").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(0);
		GameObject.FindGameObjectWithTag("tile16").renderer.enabled = false;



		// Zero marks an empty slot for RandomTheFruit, so every slot must be cleared before fruits
		// are placed again.
		training1Positions[0] = 0;
		training1Positions[1] = 0;
		training1Positions[2] = 0;
		training1Positions[3] = 0;

		training1Positions[4] = 0;
		training1Positions[5] = 0;
		training1Positions[6] = 0;
		training1Positions[7] = 0;

		training1Positions[8] = 0;
		training1Positions[9] = 0;
		training1Positions[10] = 0;
		training1Positions[11] = 0;

		training1Positions[12] = 0;
		training1Positions[13] = 0;
		training1Positions[14] = 0;
		training1Positions[15] = 0;


	}

	/// <summary>
	/// Tiles are numbered 1 to 16 here, while SetCorrectTile takes positions 0 to 15.
	/// </summary>
	public void ChangeAllTilesToUnknow()
	{
		RotateTile(01, 0);
		RotateTile(02, 0);
		RotateTile(03, 0);
		RotateTile(04, 0);

		RotateTile(05, 0);
		RotateTile(06, 0);
		RotateTile(07, 0);
		RotateTile(08, 0);

		RotateTile(09, 0);
		RotateTile(10, 0);
		RotateTile(11, 0);
		RotateTile(12, 0);

		RotateTile(13, 0);
		RotateTile(14, 0);
		RotateTile(15, 0);
		RotateTile(16, 0);

		// Every tile can be selected again once the board has been turned.
		canTile1 = true;
		canTile2 = true;
		canTile3 = true;
		canTile4 = true;
		
		canTile5 = true;
		canTile6 = true;
		canTile7 = true;
		canTile8 = true;
		
		canTile9 = true;
		canTile10 = true;
		canTile11 = true;
		canTile12 = true;
		
		canTile13 = true;
		canTile14 = true;
		canTile15 = true;
		canTile16 = true;
	}

	/// <summary>
	/// Requires training1NumberOfFruits to be at most 10, because only ten distinct ids can be
	/// drawn; a larger value would keep the loop running forever.
	/// </summary>
	public void PickFruits()
	{
		// count grows only when a draw is accepted, so duplicate draws just try again.
		int count = 0;

		while(count < training1NumberOfFruits)
		{
			// The integer overload excludes the upper bound, so the ids run from 1 to 10.
			int randomNumber = Random.Range(1, 10 + 1);

			// Rejecting ids already chosen keeps every fruit id unique in training1CurrentFruits.
			if(Training1ContainThis(randomNumber) == false)
			{
				training1CurrentFruits.Add(randomNumber);
				count += 1;
			}
		}

	}

	/// <summary>
	/// A linear scan that returns true on the first matching element and false for an empty
	/// collection.
	/// </summary>
	public bool Training1ContainThis(int value_number)
	{
		for(int count = 0; count < training1CurrentFruits.length; count++)
		{
			// Elements are cast to int because of how the collection's items are read back here.
			if((int)training1CurrentFruits[count] == value_number)
				return true;
		}

		return false;
	}

	/// <summary>
	/// Gives each chosen fruit two empty slots among the first 2N positions, which forms the pairs;
	/// it needs ResetAllFruitStuff and PickFruits to have run first.
	/// </summary>
	public void RandomTheFruit()
	{

		int countPosition = 0;

		for(int count = 0; count < training1NumberOfFruits; count++)
		{
			// Reset for each fruit, so every fruit is placed exactly twice.
			countPosition = 0;

			while(countPosition < 2)
			{
				// For example, with 4 fruits the range is 0 to 7, so only tiles 1 to 8 are used.
				int randomPosition = Random.Range(0, training1NumberOfFruits * 2);

				// Slots that are already taken are skipped and another random slot is drawn; ids
				// are never 0, so a filled slot never looks empty.
				if(training1Positions[randomPosition] == 0)
				{
					// The slot stores the fruit id, and the tile shows that id as its frame.
					training1Positions[randomPosition] = (int)training1CurrentFruits[count];
					countPosition++;
					SetCorrectTile(randomPosition, (int)training1CurrentFruits[count]);
				}

			}

		}


	}

	/// <summary>
	/// Maps a 0-based position to the tile whose tag is one higher; any position outside 0 to 15
	/// matches no case and changes nothing.
	/// </summary>
	public void SetCorrectTile(int position, int frameToSet)
	{

		// For example, position 9 shows tile10 at the given frame.
		switch(position)
		{
			case 00:
				(GameObject.FindGameObjectWithTag("tile1").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile1").renderer.enabled = true;
				break;
			case 01:
				(GameObject.FindGameObjectWithTag("tile2").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile2").renderer.enabled = true;
				break;
			case 02:
				(GameObject.FindGameObjectWithTag("tile3").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile3").renderer.enabled = true;
				break;
			case 03:
				(GameObject.FindGameObjectWithTag("tile4").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile4").renderer.enabled = true;
				break;
			case 04:
				(GameObject.FindGameObjectWithTag("tile5").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile5").renderer.enabled = true;
				break;
			case 05:
				(GameObject.FindGameObjectWithTag("tile6").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile6").renderer.enabled = true;
				break;
			case 06:
				(GameObject.FindGameObjectWithTag("tile7").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile7").renderer.enabled = true;
				break;
			case 07:
				(GameObject.FindGameObjectWithTag("tile8").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile8").renderer.enabled = true;
				break;
			case 08:
				(GameObject.FindGameObjectWithTag("tile9").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile9").renderer.enabled = true;
				break;
			case 09:
				(GameObject.FindGameObjectWithTag("tile10").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile10").renderer.enabled = true;
				break;
			case 10:
				(GameObject.FindGameObjectWithTag("tile11").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile11").renderer.enabled = true;
				break;
			case 11:
				(GameObject.FindGameObjectWithTag("tile12").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile12").renderer.enabled = true;
				break;
			case 12:
				(GameObject.FindGameObjectWithTag("tile13").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile13").renderer.enabled = true;
				break;
			case 13:
				(GameObject.FindGameObjectWithTag("tile14").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile14").renderer.enabled = true;
				break;
			case 14:
				(GameObject.FindGameObjectWithTag("tile15").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile15").renderer.enabled = true;
				break;
			case 15:
				(GameObject.FindGameObjectWithTag("tile16").GetComponent(typeof(scriptAnimation)) as scriptAnimation).SetFrame(frameToSet);
				GameObject.FindGameObjectWithTag("tile16").renderer.enabled = true;
				break;
		}
	}

	/// <summary>
	/// Counts down only while canCountTimeTraining1 is true; for example, 5 becomes 4 and the label
	/// shows "4".
	/// </summary>
	public void CounterTraining1()
	{
		if(canCountTimeTraining1 == true)
		{
			timeTraining1--;
			(GameObject.FindGameObjectWithTag("timeCounter.training1").GetComponent(typeof(TextMesh)) as TextMesh).text = "" + timeTraining1;
		}
	}

	/// <summary>
	/// Restores the 5-second value and stops the countdown, then opens play after one second.
	/// </summary>
	public IEnumerator SetCanPlayTraining1()
	{
		timeTraining1 = 5;
		canCountTimeTraining1 = false;

		// During this second the fruits stay face up, so the player can see them.
		yield return new WaitForSeconds(1);

		// Play is enabled before the timer is hidden and the tiles are turned.
		canPlayTraining1 = true;

		GameObject.FindGameObjectWithTag("timeCounter.training1").renderer.enabled = false;
		GameObject.FindGameObjectWithTag("timetext.training1").renderer.enabled = false;

		// Turns all 16 tiles face down and marks each one as selectable.
		ChangeAllTilesToUnknow();
	}


}
