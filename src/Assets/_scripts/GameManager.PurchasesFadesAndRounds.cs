/*
 * Handles tutorial and restore panels, coin-pack purchase rewards, alpha and position tweens, a
 * fruit training start and the turn loop of a tile-timing punch minigame. Purchase handlers add
 * coins, refresh the tagged coin display, save to PlayerPrefs and then consume four in-app product
 * ids. In a punch round, RollTiles moves a highlight across seven tagged tiles while canRollTiles
 * stays true. PunchGame stops it, compares currentHit with currentGoodHit, and then either ends
 * the round or starts EnemyPunchTurn, which restarts RollTiles if the player survives. The fade
 * coroutines step a material's alpha once per frame by Time.deltaTime divided by the duration.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GameManager : MonoBehaviour {
	
	public virtual void HideNeedToRestoreBoard() {
		// Fades the t1ending overlay while sliding the restore board out to x 800, the position
		// these methods use for hidden panels; x 0 is used for the shown one.
		StartCoroutine(FadeOutTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.3f, 0.5f));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("board.restore"), iTween.Hash("x", 800, "transition", "linear", "time", 0.5f));
	}
	
	/// <summary>
	/// Both restore boards get their hide calls one frame before the shop scene is shown.
	/// </summary>
	public virtual  IEnumerator SetRestore () {
		HideNeedToRestoreBoard();
		HideNeedToRestore2Board();
		yield return null;
		ShowShopScene();
	}
	
	public virtual void CancelTutorial1() {
		// FirstTime is saved as 0 right away, so the value is kept even if the app closes before
		// the next save.
		PlayerPrefs.SetInt("FirstTime", 0);
		PlayerPrefs.Save();
		iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial1.intro"), iTween.Hash("time", 0.5f, "x", 800));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial2.intro"), iTween.Hash("time", 0.5f, "x", 800));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial3.intro"), iTween.Hash("time", 0.5f, "x", 800));
	}
	
	/// <summary>
	/// Moves through the three intro panels in a cycle, 1 to 2 to 3 and back to 1. Any other number
	/// does nothing.
	/// </summary>
	public virtual void MoreTutorial(int number) {
		if (number == 1) {
			iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial1.intro"), iTween.Hash("time", 0.5f, "x", 800));
			iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial2.intro"), iTween.Hash("time", 0.5f, "x", 0));
		} else if (number == 2) {
			iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial2.intro"), iTween.Hash("time", 0.5f, "x", 800));
			iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial3.intro"), iTween.Hash("time", 0.5f, "x", 0));
		} else if (number == 3) {
			iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial3.intro"), iTween.Hash("time", 0.5f, "x", 800));
			iTween.MoveTo(GameObject.FindGameObjectWithTag("tutorial1.intro"), iTween.Hash("time", 0.5f, "x", 0));
		}
	}
	
	/// <summary>
	/// The other buy handlers follow the same pattern. ConsumeAllProducts consumes every pack id,
	/// not just the one bought, so each consumable pack can be purchased again.
	/// </summary>
	public virtual void SetBuy1() {
		buyer1.renderer.enabled = false;
		soundSucess.Play();
		currentCoins += 6000;
		GameObject.FindGameObjectWithTag("display.XP").GetComponent<TextMesh>().text = "" + currentCoins;
		PlayerPrefs.SetInt("Coins", currentCoins);
		PlayerPrefs.Save();
		ConsumeAllProducts();
	}
	
	public virtual void SetBuy2() {
		buyer2.renderer.enabled = false;
		soundSucess.Play();
		currentCoins += 20000;
		GameObject.FindGameObjectWithTag("display.XP").GetComponent<TextMesh>().text = "" + currentCoins;
		PlayerPrefs.SetInt("Coins", currentCoins);
		PlayerPrefs.Save();
		ConsumeAllProducts();
	}
	
	public virtual void SetBuy3() {
		buyer3.renderer.enabled = false;
		soundSucess.Play();
		currentCoins += 45000;
		GameObject.FindGameObjectWithTag("display.XP").GetComponent<TextMesh>().text = "" + currentCoins;
		PlayerPrefs.SetInt("Coins", currentCoins);
		PlayerPrefs.Save();
		ConsumeAllProducts();
	}
	
	/// <summary>
	/// Besides the 6000 coins, this pack saves hasAds as 0 and removes the AdMob banner on the
	/// spot.
	/// </summary>
	public virtual void SetBuy4() {
		buyer4.renderer.enabled = false;
		soundSucess.Play();
		currentCoins += 6000;
		GameObject.FindGameObjectWithTag("display.XP").GetComponent<TextMesh>().text = "" + currentCoins;
		PlayerPrefs.SetInt("Coins", currentCoins);
		PlayerPrefs.SetInt("hasAds", 0);
		PlayerPrefs.Save();
		ConsumeAllProducts();
		AdMobAndroid.destroyBanner();
	}
	
	private void ConsumeAllProducts() {
		GoogleIAB.consumeProduct("coin6000");
		GoogleIAB.consumeProduct("coin20000");
		GoogleIAB.consumeProduct("coin45000");
		GoogleIAB.consumeProduct("coin6000_noads");
	}
	
	/// <summary>
	/// i rises by deltaTime/time each frame until it reaches 1. For example, with time 0.5 at 60
	/// fps each frame adds about 0.033, which takes roughly 30 frames. Vector3.Lerp clamps t, so
	/// the last frame lands exactly on endPos.
	/// </summary>
	public virtual  IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		float i= 0;
		float rate= 1f/time;
		while (i < 1) {
			i += Time.deltaTime * rate;
			thisTransform.localPosition = Vector3.Lerp(startPos,endPos, i);
			yield return null;
		}
	}
	
	public virtual  IEnumerator FadeOut (Transform thisTransform, float time) {
		float i= 1f;
		float rate= 1f/time;
		while (i > 0) {
			i -= Time.deltaTime * rate;
			// The color is read fresh each frame and only its alpha is replaced, so RGB changes
			// made elsewhere are kept.
			var color = thisTransform.renderer.material.color;
			color.a = i;
			thisTransform.renderer.material.color = color;
			yield return null;
		}
	}
	
	/// <summary>
	/// Counts alpha up from 0 until it reaches fadeTo. With time 0.8 and fadeTo 1, the rate is 1.25
	/// per second, so the fade lasts about 0.8 seconds.
	/// </summary>
	public virtual  IEnumerator FadeInTo (Transform thisTransform, float time, float fadeTo) {
		float i= 0;
		float rate= 1f/time;
		while (i < fadeTo) {
			i += Time.deltaTime * rate;
			var color = thisTransform.renderer.material.color;
			color.a = i;
			thisTransform.renderer.material.color = color;
			yield return null;
		}
	}
	
	/// <summary>
	/// Starts from the material's current alpha and counts down until it reaches zero or below.
	/// time is the length of a full 1-to-0 fade, so starting from 0.5 takes half that long.
	/// </summary>
	public virtual  IEnumerator FadeOutTo (Transform thisTransform, float time, float fadeTo) {
		float i= thisTransform.renderer.material.color.a;
		float rate= 1f/time;
		while (i > 0) {
			i -= Time.deltaTime * rate;
			var color = thisTransform.renderer.material.color;
			color.a = i;
			thisTransform.renderer.material.color = color;
			yield return null;
		}
	}
	
	public virtual  IEnumerator FadeIn (Transform thisTransform, float time) {
		float i= 0;
		float rate= 1f/time;
		while (i < 1) {
			i += Time.deltaTime * rate;
			var color = thisTransform.renderer.material.color;
			color.a = i;
			thisTransform.renderer.material.color = color;
			yield return null;
		}
	}
	
	/// <summary>
	/// Each call adds a new AudioSource component to this GameObject, even if one with the same
	/// clip already exists.
	/// </summary>
	public virtual AudioSource AddAudio (AudioClip clip, bool loop, bool playAwake, float vol) {
		AudioSource newAudio= gameObject.AddComponent<AudioSource>();
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}
	
	/// <summary>
	/// a runs from 305 to 775 in steps of 5 over 95 passes, so the logged total is 95 × (305 + 775)
	/// / 2 = 51300.
	/// </summary>
	public virtual void RareRandom() {
		var a= 300;
		var total= 0;
		var i= 0;
		while (i < 95) {
			a += 5;
			total = total + a;
			i++;
		}
		Debug.Log(total);
	}
	
	public virtual void Main() {
	}
	
	/// <summary>
	/// difficulty becomes the fruit count before the fruits are reset and picked. The camera jumps
	/// to y 1300, and the timer is enabled only after a one-second wait.
	/// </summary>
	public virtual  IEnumerator Training1Start (int difficulty) {
		currentScene = 2;
		HideTrainingMenu();
		training1NumberOfFruits = difficulty;
		ResetAllFruitStuff();
		PickFruits();
		RandomTheFruit();
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 1300;
		Camera.main.transform.localPosition = cameraPosition;
		yield return new WaitForSeconds(1);
		canCountTimeTraining1 = true;
	}
	
	/// <summary>
	/// Clears all seven tiles first, so no frame or pressed state is left over from the last round.
	/// </summary>
	public virtual  IEnumerator RollTiles () {
		for (int n = 1; n <= 7; n++) {
			GameObject.FindGameObjectWithTag("punchTile" + n).GetComponent<scriptAnimation>().SetFrame(0);
		}
		for (int n = 1; n <= 7; n++) {
			GameObject.FindGameObjectWithTag("punchTile" + n).GetComponent<scriptButton>().ButtonUnPressed();
		}
		canPunch = true;
		// The integer Random.Range excludes its upper bound, so the target tile is 1 to 7.
		currentGoodHit = Random.Range(1, 8);
		GameObject.FindGameObjectWithTag("punchTile" + currentGoodHit).GetComponent<scriptAnimation>().SetFrame(1);
		int tile= 1;
		canRollTiles = true;
		// canRollTiles is checked only after each rollSpeed wait, so the highlight can still
		// advance one step after it is cleared. Tile 8 wraps back to 1, and the tile pressed just
		// before is released; that is tile 7 when the highlight is on 1.
		while (canRollTiles) {
			if (tile == 8) {
				tile = 1;
			}
			GameObject.FindGameObjectWithTag("punchTile" + tile).GetComponent<scriptButton>().ButtonPressed();
			currentHit = tile;
			if (tile == 1) {
				GameObject.FindGameObjectWithTag("punchTile7").GetComponent<scriptButton>().ButtonUnPressed();
			} else {
				GameObject.FindGameObjectWithTag("punchTile" + (tile - 1)).GetComponent<scriptButton>().ButtonUnPressed();
			}
			tile++;
			yield return new WaitForSeconds(rollSpeed);
		}
	}
	
	public virtual  IEnumerator PunchGame () {
		// Turning canPunch off first blocks a second punch while this one plays out. The second
		// hand tween has a 0.25 s delay, so it starts as the first ends.
		canPunch = false;
		iTween.MoveTo(GameObject.FindGameObjectWithTag("Hero.hand2"), iTween.Hash("x", 0.45f, "y", 0.15f, "isLocal", true, "transition", "linear", "time", 0.25f));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("Hero.hand2"), iTween.Hash("x", 0.07f, "y", -0.016f, "isLocal", true, "transition", "linear", "time", 0.3f, "delay", 0.25f));
		if (currentHit == currentGoodHit) {
			canRollTiles = false;
			yield return new WaitForSeconds(0.2f);
			GetPunchHit();
			yield return new WaitForSeconds(1);
		} else {
			canRollTiles = false;
			yield return new WaitForSeconds(0.2f);
			GetPunchMiss();
			yield return new WaitForSeconds(1);
		}
		// Beating the enemy lowers the level. Going below 1 makes the player champion and resets
		// the level to 28.
		if (enemyHealth <= 0) {
			currentLevel = currentLevel - 1;
			if (currentLevel < 1) {
				itsWinner = true;
				currentLevel = 28;
			}
			PlayerPrefs.SetInt("Level", currentLevel);
			PlayerPrefs.Save();
			SetLevelCorrect();
			yield return new WaitForSeconds(1.5f);
			soundSucess.Play();
			if (itsWinner) {
				itsWinner = false;
				StartCoroutine(SetChampion());
			} else {
				SetWin();
			}
		} else {
			StartCoroutine(EnemyPunchTurn());
		}
	}
	
	public virtual  IEnumerator EnemyPunchTurn () {
		iTween.MoveTo(GameObject.FindGameObjectWithTag("Enemy.hand2"), iTween.Hash("x", -0.54f, "y", 0.16f, "isLocal", true, "transition", "linear", "time", 0.25f));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("Enemy.hand2"), iTween.Hash("x", -0.08f, "y", -0.016f, "isLocal", true, "transition", "linear", "time", 0.3f, "delay", 0.25f));
		// This uses integer division. With currentAgility 10 the range is 1 to 29, so the enemy
		// misses 1 time in 29. With agility above 150, 300/agility is 1, Range(1,1) returns 1, and
		// the enemy always misses.
		int randomHit= Random.Range(1, 300 / currentAgility);
		yield return new WaitForSeconds(0.2f);
		if (randomHit == 1) {
			GetEnemyPunchMiss();
		} else {
			GetEnemyPunchHit();
		}
		// A loss raises the level by one, capped at 28, and the change is saved before the lose
		// screen appears.
		if (currentGameHealth <= 0) {
			currentLevel = currentLevel + 1;
			if (currentLevel > 28) {
				currentLevel = 28;
			}
			PlayerPrefs.SetInt("Level", currentLevel);
			PlayerPrefs.Save();
			SetLevelCorrect();
			yield return new WaitForSeconds(1.5f);
			soundLose.Play();
			SetLose();
		} else {
			// The 0.6 s pause lets the enemy punch animation finish before the tiles start rolling
			// again.
			yield return new WaitForSeconds(0.6f);
			StartCoroutine(RollTiles());
			canPunch = true;
		}
	}
	
	public virtual  IEnumerator SetChampion () {
		// Pauses battle music and stops thunder. It then fades the t1ending overlay in, moves the
		// camera to y 7800 while the overlay covers the jump, and fades the overlay back out
		// before raising the winner's hand.
		iTween.MoveTo(GameObject.FindGameObjectWithTag("power.board"), iTween.Hash("time", 0.5f, "x", 800, "isLocal", true));
		soundBattle1.Pause();
		soundBattle2.Pause();
		canThunder = false;
		StartCoroutine(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 1));
		yield return new WaitForSeconds(0.8f);
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 7800;
		Camera.main.transform.localPosition = cameraPosition;
		StartCoroutine(FadeOutTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.8f, 1));
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("winner.hand"), iTween.Hash("y", 0.28f, "isLocal", true, "time", 1.5f));
		yield return new WaitForSeconds(1.3f);
		StartCoroutine(FadeIn(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
		StartCoroutine(FadeIn(GameObject.FindGameObjectWithTag("winner.thunder").transform, 0.3f));
		yield return null;
		// The fade-outs start one frame after the fade-ins on the same objects, and both change
		// alpha at the same time.
		StartCoroutine(FadeOut(GameObject.FindGameObjectWithTag("t1thunder").transform, 0.4f));
		StartCoroutine(FadeOut(GameObject.FindGameObjectWithTag("winner.thunder").transform, 0.3f));
	}
}
