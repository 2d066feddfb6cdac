/*
 * Runs the main menu's coin economy, sound settings and skill shop for the GameManager. A spinning
 * treasure wheel awards coins, and shop purchases trade coins for stat points or magic charges.
 * Every change is written to PlayerPrefs and shown on TextMesh objects found by tag. Coin awards
 * run as a chain of coroutines: SpinTreasure starts SetAnimationMoney, which after one second
 * starts SetValueOfMoney to count the balance up one coin per frame. GetSaveGame loads the saved
 * values into the fields that the shop and award methods read, so it has to run before them.
 */
using UnityEngine;
using System.Collections;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Spins the object tagged "treasure" and awards coins for the sector where it stops. It has to
	/// be started with StartCoroutine, because it waits for the spin to finish before reading the
	/// angle.
	/// </summary>
	public virtual IEnumerator SpinTreasure()
	{
		// The target z angle is a random whole number from 1440 up to 2159, since Random.Range
		// with ints excludes the upper bound. Only the remainder after full turns decides the
		// prize.
		iTween.RotateTo(GameObject.FindGameObjectWithTag("treasure"), new Hashtable {{"z", Random.Range(1440, 2160)}, {"transition", "easeInQuint"}, {"time", 8}});
		// Waits 0.2 s longer than the 8 s tween, so the angle is read only after the rotation has
		// settled.
		yield return new WaitForSeconds(8.2f);
		// eulerAngles.z is reported in the 0–360 range, so a target of 1530 reads as 90 and lands
		// in the 200-coin sector. Prize sectors are 45° wide and centred on 0, 90, 180 and 270.
		// Angles in the gaps between them, such as 60 from a target of 1500, match no branch and
		// award nothing.
		if (GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 337.5f || (GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 0 && GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 22.5f))
		{
			StartCoroutine(SetAnimationMoney(10));
		}
		if (GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 67.5f && GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 112.5f)
		{
			StartCoroutine(SetAnimationMoney(200));
		}
		if (GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 157.5f && GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 202.5f)
		{
			StartCoroutine(SetAnimationMoney(50));
		}
		if (GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z >= 247.5f && GameObject.FindGameObjectWithTag("treasure").transform.rotation.eulerAngles.z < 292.5f)
		{
			StartCoroutine(SetAnimationMoney(500));
		}
	}

	/// <summary>
	/// Moves the play, training and more-coins buttons to Unity's built-in Ignore Raycast layer
	/// (2), so raycast-based clicks pass through them while an overlay is shown.
	/// </summary>
	public virtual void DisableMainSceneBackground()
	{
		GameObject.FindGameObjectWithTag("button.play").layer = 2;
		GameObject.FindGameObjectWithTag("button.training").layer = 2;
		GameObject.FindGameObjectWithTag("moreCoin").layer = 2;
	}

	/// <summary>
	/// Puts the same three buttons back on the Default layer (0), which undoes
	/// DisableMainSceneBackground.
	/// </summary>
	public virtual void EnableMainSceneBackground()
	{
		GameObject.FindGameObjectWithTag("button.play").layer = 0;
		GameObject.FindGameObjectWithTag("button.training").layer = 0;
		GameObject.FindGameObjectWithTag("moreCoin").layer = 0;
	}

	/// <summary>
	/// Shows a floating "+amount" label and then hands the real coin change to SetValueOfMoney. The
	/// label is reset on every call, so a new award restarts the animation.
	/// </summary>
	public virtual IEnumerator SetAnimationMoney(int amountOfMoney)
	{
		soundCoiner.Play();
		((TextMesh) GameObject.FindGameObjectWithTag("text.xpAdd").GetComponent(typeof(TextMesh))).text = "+" + amountOfMoney;
		// Snaps the label back to local y 480 and full opacity before tweening. Without this, a
		// second award would start from where the last fade ended, already invisible and out of
		// place.
		GameObject.FindGameObjectWithTag("text.xpAdd").transform.localPosition = new Vector3(GameObject.FindGameObjectWithTag("text.xpAdd").transform.localPosition.x, 480, GameObject.FindGameObjectWithTag("text.xpAdd").transform.localPosition.z);
		GameObject.FindGameObjectWithTag("text.xpAdd").renderer.material.color = new Color(GameObject.FindGameObjectWithTag("text.xpAdd").renderer.material.color.r, GameObject.FindGameObjectWithTag("text.xpAdd").renderer.material.color.g, GameObject.FindGameObjectWithTag("text.xpAdd").renderer.material.color.b, 1f);

		// Rises from y 480 to 590 over 2 s. The fade below waits 1 s and then lasts 1 s, so the
		// label is gone just as the movement ends.
		iTween.MoveTo(GameObject.FindGameObjectWithTag("text.xpAdd"),
			new Hashtable {{"y", 590}, {"transition", "linear"}, {"time", 2}, {"isLocal", true}});
		iTween.FadeTo(GameObject.FindGameObjectWithTag("text.xpAdd"),
			new Hashtable {{"a", 0}, {"transition", "linear"}, {"time", 1}, {"delay", 1}});
		// Waits one second, so the counter starts ticking while the label is fading out.
		yield return new WaitForSeconds(1);
		StartCoroutine(SetValueOfMoney(amountOfMoney));
	}

	/// <summary>
	/// Adds targetValue coins to currentCoins, one per frame, and updates the "display.XP" counter
	/// each frame. For example, an award of 200 takes 200 frames to count up.
	/// </summary>
	public virtual IEnumerator SetValueOfMoney(int targetValue)
	{
		// Saves the final total before the count-up starts. If the coroutine is cut short, the
		// saved balance still includes the whole award.
		PlayerPrefs.SetInt("Coins", currentCoins + targetValue);
		PlayerPrefs.Save();
		for (var i = 0; i < targetValue; i++)
		{
			currentCoins++;
			((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = "" + currentCoins;
			yield return null;
		}
		// Saves again once counting ends. This stores the live value, which may also include
		// changes made elsewhere during the count.
		PlayerPrefs.SetInt("Coins", currentCoins);
		PlayerPrefs.Save();
	}

	public virtual void SetPlayerEyes()
	{
		StartCoroutine(SetEyes());
	}

	/// <summary>
	/// Shows frame 1 of the eyes animation for 0.1 s and then returns to frame 0, which gives a
	/// blink.
	/// </summary>
	public virtual IEnumerator SetEyes()
	{
		((scriptAnimation) GameObject.FindGameObjectWithTag("Player.eyes").GetComponent(typeof(scriptAnimation))).SetFrame(1);
		yield return new WaitForSeconds(0.1f);
		((scriptAnimation) GameObject.FindGameObjectWithTag("Player.eyes").GetComponent(typeof(scriptAnimation))).SetFrame(0);
	}


	/// <summary>
	/// Flips musicOn and mutes or restores the three music sources. Frame 1 on the music button
	/// marks the muted state and frame 0 the on state, matching the 0 and 0.7 volumes.
	/// </summary>
	public virtual void ToggleMusic()
	{
		if (musicOn)
		{
			musicOn = false;
			((scriptAnimation) GameObject.FindGameObjectWithTag("button.music").GetComponent(typeof(scriptAnimation))).SetFrame(1);
			soundMenu.volume = 0;
			soundBattle1.volume = 0;
			soundBattle2.volume = 0;
		}
		else
		{
			musicOn = true;
			((scriptAnimation) GameObject.FindGameObjectWithTag("button.music").GetComponent(typeof(scriptAnimation))).SetFrame(0);
			soundMenu.volume = 0.7f;
			soundBattle1.volume = 0.7f;
			soundBattle2.volume = 0.7f;
		}
	}

	/// <summary>
	/// Flips soundOn and sets every effect source to 0 or back to its playing volume. When
	/// restoring, soundPunchMiss goes to 1 while the others go to 0.7.
	/// </summary>
	public virtual void ToggleSound()
	{
		if (soundOn)
		{
			soundOn = false;
			((scriptAnimation) GameObject.FindGameObjectWithTag("button.sound").GetComponent(typeof(scriptAnimation))).SetFrame(1);
			soundSelect.volume = 0;
			soundPickup.volume = 0;
			soundPunchMiss.volume = 0;
			soundPunchHit.volume = 0;
			soundRollUp.volume = 0;
			soundRollDown.volume = 0;
			soundSucess.volume = 0;
			soundLose.volume = 0;
			soundThunderClap.volume = 0;
			soundThunderSound.volume = 0;
			soundQuack.volume = 0;
			soundCoiner.volume = 0;
		}
		else
		{
			soundOn = true;
			((scriptAnimation) GameObject.FindGameObjectWithTag("button.sound").GetComponent(typeof(scriptAnimation))).SetFrame(0);
			soundSelect.volume = 0.7f;
			soundPickup.volume = 0.7f;
			soundPunchMiss.volume = 1f;
			soundPunchHit.volume = 0.7f;
			soundRollUp.volume = 0.7f;
			soundRollDown.volume = 0.7f;
			soundSucess.volume = 0.7f;
			soundLose.volume = 0.7f;
			soundThunderClap.volume = 0.7f;
			soundThunderSound.volume = 0.7f;
			soundQuack.volume = 0.7f;
			soundCoiner.volume = 0.7f;
		}
	}

	public virtual void HitTheDuck()
	{
		soundQuack.Play();
		((duckScript) GameObject.FindGameObjectWithTag("duck1").GetComponent(typeof(duckScript))).GetHit();
	}

	/// <summary>
	/// Starts a Google Play in-app purchase for items 1–4, but only when the device reports some
	/// network reachability. Other numbers, or a device that is offline, do nothing and show no
	/// feedback.
	/// </summary>
	public virtual void TryToBuyItem(int number)
	{
		switch (number)
		{
			case 1:
				if (Application.internetReachability != NetworkReachability.NotReachable)
				{
					GoogleIAB.purchaseProduct("coin6000");
				}
				break;
			case 2:
				if (Application.internetReachability != NetworkReachability.NotReachable)
				{
					GoogleIAB.purchaseProduct("coin20000");
				}
				break;
			case 3:
				if (Application.internetReachability != NetworkReachability.NotReachable)
				{
					GoogleIAB.purchaseProduct("coin45000");
				}
				break;
			case 4:
				if (Application.internetReachability != NetworkReachability.NotReachable)
				{
					GoogleIAB.purchaseProduct("coin6000_noads");
				}
				break;
		}
	}

	/// <summary>
	/// Buys shop item 1–7 for coins and must be started as a coroutine. Item 1 refills in-game
	/// health for 50. Items 2–4 raise Health, Strength or Agility by one, for 300, 300 and 150, up
	/// to 100. Items 5–7 add a magic charge for 450, 250 or 500, with no cap. Each purchase updates
	/// the counters and saves the stat together with Coins.
	/// </summary>
	public virtual IEnumerator GetSkill(int number)
	{
		switch (number)
		{
			case 1:
				// Order of the checks: it buys when health is not full and coins suffice,
				// otherwise it reports full health, and only then sends the player to the coin
				// store. So a full-health player with too few coins sees the message, not the
				// store.
				if (currentGameHealth != currentHealth && currentCoins >= 50)
				{
					soundPickup.Play();
					// The refill sets game health to the maximum Health value, shown as
					// "current/max", e.g. 3/7 becomes 7/7.
					currentGameHealth = currentHealth;
					((TextMesh) GameObject.FindGameObjectWithTag("display.GameHealth").GetComponent(typeof(TextMesh))).text = "" + currentGameHealth + "/" + currentHealth;
					currentCoins -= 50;
					((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = "" + currentCoins;
					PlayerPrefs.SetInt("GameHealth", currentGameHealth);
					PlayerPrefs.SetInt("Coins", currentCoins);
					PlayerPrefs.Save();
				}
				else if (currentGameHealth == currentHealth)
				{
					((TextMesh) GameObject.FindGameObjectWithTag("text.fullHealth").GetComponent(typeof(TextMesh))).text = "Your Health is already restored!";
					// Slides the message to local x 0 in 0.5 s, and the second tween slides it
					// back to x 800 after 3 s.
					iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable {{"time", 0.5f}, {"isLocal", true}, {"x", 0}});
					iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable {{"time", 0.5f}, {"isLocal", true}, {"x", 800}, {"delay", 3}});
				}
				else if (currentCoins < 50)
				{
					// Closes the shop, waits one frame, and then opens the coin store, so the two
					// scene changes do not happen in the same frame.
					HideShopScene();
					yield return null;
					ShowStoreScene();
				}
				break;
			case 2:
				// Raising maximum Health leaves currentGameHealth as it is, so the "current/max"
				// display only gains headroom, e.g. 7/7 becomes 7/8.
				if (currentHealth < 100 && currentCoins >= 300)
				{
					soundPickup.Play();
					currentHealth++;
					((TextMesh) GameObject.FindGameObjectWithTag("display.GameHealth").GetComponent(typeof(TextMesh))).text = "" + currentGameHealth + "/" + currentHealth;
					((TextMesh) GameObject.FindGameObjectWithTag("display.Health").GetComponent(typeof(TextMesh))).text = "" + currentHealth;
					currentCoins -= 300;
					((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = "" + currentCoins;
					PlayerPrefs.SetInt("Health", currentHealth);
					PlayerPrefs.SetInt("Coins", currentCoins);
					PlayerPrefs.Save();
				}
				else if (currentHealth == 100)
				{
					((TextMesh) GameObject.FindGameObjectWithTag("text.fullHealth").GetComponent(typeof(TextMesh))).text = "You already have maximum Health!";
					iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable {{"time", 0.5f}, {"isLocal", true}, {"x", 0}});
					iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable {{"time", 0.5f}, {"isLocal", true}, {"x", 800}, {"delay", 3}});
				}
				else if (currentCoins < 300)
				{
					HideShopScene();
					yield return null;
					ShowStoreScene();
				}
				break;
			case 3:
				if (currentStrength < 100 && currentCoins >= 300)
				{
					soundPickup.Play();
					currentStrength++;
					((TextMesh) GameObject.FindGameObjectWithTag("display.Strength").GetComponent(typeof(TextMesh))).text = "" + currentStrength;
					currentCoins -= 300;
					((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = "" + currentCoins;
					PlayerPrefs.SetInt("Strength", currentStrength);
					PlayerPrefs.SetInt("Coins", currentCoins);
					PlayerPrefs.Save();
				}
				else if (currentStrength == 100)
				{
					((TextMesh) GameObject.FindGameObjectWithTag("text.fullHealth").GetComponent(typeof(TextMesh))).text = "You already have maximum Strength!";
					iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable {{"time", 0.5f}, {"isLocal", true}, {"x", 0}});
					iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable {{"time", 0.5f}, {"isLocal", true}, {"x", 800}, {"delay", 3}});
				}
				else if (currentCoins < 300)
				{
					HideShopScene();
					yield return null;
					ShowStoreScene();
				}
				break;
			case 4:
				if (currentAgility < 100 && currentCoins >= 150)
				{
					soundPickup.Play();
					currentAgility++;
					((TextMesh) GameObject.FindGameObjectWithTag("display.Agility").GetComponent(typeof(TextMesh))).text = "" + currentAgility;
					currentCoins -= 150;
					((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = "" + currentCoins;
					PlayerPrefs.SetInt("Agility", currentAgility);
					PlayerPrefs.SetInt("Coins", currentCoins);
					PlayerPrefs.Save();
				}
				else if (currentAgility == 100)
				{
					((TextMesh) GameObject.FindGameObjectWithTag("text.fullHealth").GetComponent(typeof(TextMesh))).text = "You already have maximum Agility!";
					iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable {{"time", 0.5f}, {"isLocal", true}, {"x", 0}});
					iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable {{"time", 0.5f}, {"isLocal", true}, {"x", 800}, {"delay", 3}});
				}
				else if (currentCoins < 150)
				{
					HideShopScene();
					yield return null;
					ShowStoreScene();
				}
				break;
			case 5:
				// Magic charges have no upper limit, so the only condition is the price.
				if (currentCoins >= 450)
				{
					soundPickup.Play();
					currentMagicPunch++;
					((TextMesh) GameObject.FindGameObjectWithTag("display.mPunch").GetComponent(typeof(TextMesh))).text = "x" + currentMagicPunch;
					((TextMesh) GameObject.FindGameObjectWithTag("text.mPunch").GetComponent(typeof(TextMesh))).text = "" + currentMagicPunch;
					currentCoins -= 450;
					((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = "" + currentCoins;
					PlayerPrefs.SetInt("currentMagicPunch", currentMagicPunch);
					PlayerPrefs.SetInt("Coins", currentCoins);
					PlayerPrefs.Save();
				}
				else if (currentCoins < 450)
				{
					HideShopScene();
					yield return null;
					ShowStoreScene();
				}
				break;
			case 6:
				if (currentCoins >= 250)
				{
					soundPickup.Play();
					currentMagicDefense++;
					((TextMesh) GameObject.FindGameObjectWithTag("display.mDefense").GetComponent(typeof(TextMesh))).text = "x" + currentMagicDefense;
					((TextMesh) GameObject.FindGameObjectWithTag("text.mDefense").GetComponent(typeof(TextMesh))).text = "" + currentMagicDefense;
					currentCoins -= 250;
					((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = "" + currentCoins;
					PlayerPrefs.SetInt("currentMagicDefense", currentMagicDefense);
					PlayerPrefs.SetInt("Coins", currentCoins);
					PlayerPrefs.Save();
				}
				else if (currentCoins < 250)
				{
					HideShopScene();
					yield return null;
					ShowStoreScene();
				}
				break;
			case 7:
				if (currentCoins >= 500)
				{
					soundPickup.Play();
					currentMagicThunder++;
					((TextMesh) GameObject.FindGameObjectWithTag("display.mThunder").GetComponent(typeof(TextMesh))).text = "x" + currentMagicThunder;
					((TextMesh) GameObject.FindGameObjectWithTag("text.mThunder").GetComponent(typeof(TextMesh))).text = "" + currentMagicThunder;
					currentCoins -= 500;
					((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = "" + currentCoins;
					PlayerPrefs.SetInt("currentMagicThunder", currentMagicThunder);
					PlayerPrefs.SetInt("Coins", currentCoins);
					PlayerPrefs.Save();
				}
				else if (currentCoins < 500)
				{
					HideShopScene();
					yield return null;
					ShowStoreScene();
				}
				break;
		}
	}

	/// <summary>
	/// Loads every saved value with its first-run default and writes each one to its display.
	/// Starting values are 200 coins, Health 7, Strength 2, Agility 5, level 28, game health 7 and
	/// no magic charges.
	/// </summary>
	public virtual void GetSaveGame()
	{
		currentCoins = PlayerPrefs.GetInt("Coins", 200);
		((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = "" + currentCoins;

		currentHealth = PlayerPrefs.GetInt("Health", 7);
		currentStrength = PlayerPrefs.GetInt("Strength", 2);
		currentAgility = PlayerPrefs.GetInt("Agility", 5);

		((TextMesh) GameObject.FindGameObjectWithTag("display.Agility").GetComponent(typeof(TextMesh))).text = "" + currentAgility;
		((TextMesh) GameObject.FindGameObjectWithTag("display.Health").GetComponent(typeof(TextMesh))).text = "" + currentHealth;
		((TextMesh) GameObject.FindGameObjectWithTag("display.Strength").GetComponent(typeof(TextMesh))).text = "" + currentStrength;

		// Level must be loaded before SetLevelCorrect, which highlights the marker that matches
		// currentLevel.
		currentLevel = PlayerPrefs.GetInt("Level", 28);
		SetLevelCorrect();

		// Game health is loaded after Health, because its display shows the two as "current/max".
		currentGameHealth = PlayerPrefs.GetInt("GameHealth", 7);
		((TextMesh) GameObject.FindGameObjectWithTag("display.GameHealth").GetComponent(typeof(TextMesh))).text = "" + currentGameHealth + "/" + currentHealth;

		currentMagicPunch = PlayerPrefs.GetInt("currentMagicPunch", 0);
		((TextMesh) GameObject.FindGameObjectWithTag("display.mPunch").GetComponent(typeof(TextMesh))).text = "x" + currentMagicPunch;
		((TextMesh) GameObject.FindGameObjectWithTag("text.mPunch").GetComponent(typeof(TextMesh))).text = "" + currentMagicPunch;

		currentMagicDefense = PlayerPrefs.GetInt("currentMagicDefense", 0);
		((TextMesh) GameObject.FindGameObjectWithTag("display.mDefense").GetComponent(typeof(TextMesh))).text = "x" + currentMagicDefense;
		((TextMesh) GameObject.FindGameObjectWithTag("text.mDefense").GetComponent(typeof(TextMesh))).text = "" + currentMagicDefense;

		currentMagicThunder = PlayerPrefs.GetInt("currentMagicThunder", 0);
		((TextMesh) GameObject.FindGameObjectWithTag("display.mThunder").GetComponent(typeof(TextMesh))).text = "x" + currentMagicThunder;
		((TextMesh) GameObject.FindGameObjectWithTag("text.mThunder").GetComponent(typeof(TextMesh))).text = "" + currentMagicThunder;
	}

	/// <summary>
	/// Sets the objects tagged "pir1" to "pir28" so that only the one numbered currentLevel shows
	/// frame 1. A level outside 1–28 leaves all of them on frame 0.
	/// </summary>
	public virtual void SetLevelCorrect()
	{
		for (var i = 1; i <= 28; i++)
			if (i == currentLevel)
			{
				((scriptAnimation) GameObject.FindGameObjectWithTag("pir" + i).GetComponent(typeof(scriptAnimation))).SetFrame(1);
			}
			else
			{
				((scriptAnimation) GameObject.FindGameObjectWithTag("pir" + i).GetComponent(typeof(scriptAnimation))).SetFrame(0);
			}
	}

	/// <summary>
	/// Fades in the "t1ending" object and slides "board.low" to x 0 over 0.5 s.
	/// HideNeedToRestore2Board reverses both steps.
	/// </summary>
	public virtual void ShowNeedToRestore2Board()
	{
		StartCoroutine(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.3f, 0.5f));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("board.low"),
			new Hashtable {{"x", 0}, {"transition", "linear"}, {"time", 0.5f}});
	}

	/// <summary>
	/// Fades "t1ending" out and slides "board.low" back to x 800, off to the side where the show
	/// tween began.
	/// </summary>
	public virtual void HideNeedToRestore2Board()
	{
		StartCoroutine(FadeOutTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.3f, 0.5f));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("board.low"),
			new Hashtable {{"x", 800}, {"transition", "linear"}, {"time", 0.5f}});
	}

	/// <summary>
	/// Same fade as ShowNeedToRestore2Board, but it slides "board.restore" in instead of
	/// "board.low".
	/// </summary>
	public virtual void ShowNeedToRestoreBoard()
	{
		StartCoroutine(FadeInTo(GameObject.FindGameObjectWithTag("t1ending").transform, 0.3f, 0.5f));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("board.restore"),
			new Hashtable {{"x", 0}, {"transition", "linear"}, {"time", 0.5f}});
	}
}
