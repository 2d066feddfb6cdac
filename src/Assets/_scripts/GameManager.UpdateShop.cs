/*
 * Sells the seven shop items for coins, as coroutines that must be started with StartCoroutine,
 * since an iterator body does nothing until it is stepped. Each item either buys, warns or
 * redirects. A purchase raises a stat field shared with GameManager.cs, refreshes the tagged
 * TextMesh displays, deducts the price and writes the stat and the coin total to PlayerPrefs
 * before a single Save. When a capped stat is already at its limit, a notice slides in and back
 * out. When coins fall short, the shop board closes and the store board opens one frame later.
 * ShowAfterHideSubScene uses the same hide, wait a frame, show order to go from the restore
 * warnings to the shop board.
 */
using UnityEngine;
using Boo.Lang;
using System.Collections;

public partial class GameManager : MonoBehaviour {
	/// <summary>
	/// Only shopItem values 1 to 7 have a branch; any other value returns at once with no change
	/// and no sound.
	/// </summary>
	public virtual IEnumerator UpdateShop(int shopItem) {
		if (shopItem == 1) {
			// Item 1 refills fight health to the maximum for 50 coins. For example, 3/7 health
			// with 80 coins becomes 7/7 with 30 coins, and the display reads "7/7".
			if (currentGameHealth != currentHealth && currentCoins >= 50) {
				soundPickup.Play();
				currentGameHealth = currentHealth;
				((TextMesh) GameObject.FindGameObjectWithTag("display.GameHealth").GetComponent(typeof(TextMesh))).text = string.Empty + currentGameHealth + "/" + currentHealth;
				currentCoins -= 50;
				((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = string.Empty + currentCoins;
				// Both keys are written before one Save, so the refill and its payment are stored
				// together.
				PlayerPrefs.SetInt("GameHealth", currentGameHealth);
				PlayerPrefs.SetInt("Coins", currentCoins);
				PlayerPrefs.Save();
			} else if (currentGameHealth == currentHealth) {
				((TextMesh) GameObject.FindGameObjectWithTag("text.fullHealth").GetComponent(typeof(TextMesh))).text = "Your Health is already restored!";
				// The first tween slides the notice to local x 0 in 0.5 s. The second, delayed by
				// 3 s, slides it back out to x 800, so the message stays up for about three
				// seconds.
				iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable() {{"time", 0.5f}, {"isLocal", true}, {"x", 0}});
				iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable() {{"time", 0.5f}, {"isLocal", true}, {"x", 800},{"delay", 3}});
			} else if (currentCoins < 50) {
				// HideShopScene sets currentScene to 0 and starts the board's slide-out.
				// ShowStoreScene runs on the next frame and sets currentScene to 5.
				HideShopScene();
				yield return null;
				ShowStoreScene();
			}
		} else if (shopItem == 2) {
			// Item 2 raises maximum health by one for 300 coins, up to 100. Fight health is left
			// as it is, so buying at 5/7 shows "5/8".
			if (currentHealth < 100 && currentCoins >= 300) {
				soundPickup.Play();
				currentHealth += 1;
				((TextMesh) GameObject.FindGameObjectWithTag("display.GameHealth").GetComponent(typeof(TextMesh))).text = string.Empty + currentGameHealth + "/" + currentHealth;
				((TextMesh) GameObject.FindGameObjectWithTag("display.Health").GetComponent(typeof(TextMesh))).text = string.Empty + currentHealth;
				currentCoins -= 300;
				((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = string.Empty + currentCoins;
				PlayerPrefs.SetInt("Health", currentHealth);
				PlayerPrefs.SetInt("Coins", currentCoins);
				PlayerPrefs.Save();
			} else if (currentHealth == 100) {
				((TextMesh) GameObject.FindGameObjectWithTag("text.fullHealth").GetComponent(typeof(TextMesh))).text = "You already have maximum Health!";
				iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable() {{"time", 0.5f}, {"isLocal", true}, {"x", 0}});
				iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable() {{"time", 0.5f}, {"isLocal", true}, {"x", 800},{"delay", 3}});
			} else if (currentCoins < 300) {
				HideShopScene();
				yield return null;
				ShowStoreScene();
			}
		} else if (shopItem == 3) {
			// Item 3 raises strength by one for 300 coins, up to 100. Only the strength display
			// and the coin display change.
			if (currentStrength < 100 && currentCoins >= 300) {
				soundPickup.Play();
				currentStrength += 1;
				((TextMesh) GameObject.FindGameObjectWithTag("display.Strength").GetComponent(typeof(TextMesh))).text = string.Empty + currentStrength;
				currentCoins -= 300;
				((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = string.Empty + currentCoins;
				PlayerPrefs.SetInt("Strength", currentStrength);
				PlayerPrefs.SetInt("Coins", currentCoins);
				PlayerPrefs.Save();
			} else if (currentStrength == 100) {
				((TextMesh) GameObject.FindGameObjectWithTag("text.fullHealth").GetComponent(typeof(TextMesh))).text = "You already have maximum Strength!";
				iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable() {{"time", 0.5f}, {"isLocal", true}, {"x", 0}});
				iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable() {{"time", 0.5f}, {"isLocal", true}, {"x", 800},{"delay", 3}});
			} else if (currentCoins < 300) {
				HideShopScene();
				yield return null;
				ShowStoreScene();
			}
		} else if (shopItem == 4) {
			// Item 4 raises agility by one for 150 coins, up to 100.
			if (currentAgility < 100 && currentCoins >= 150) {
				soundPickup.Play();
				currentAgility += 1;
				((TextMesh) GameObject.FindGameObjectWithTag("display.Agility").GetComponent(typeof(TextMesh))).text = string.Empty + currentAgility;
				currentCoins -= 150;
				((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = string.Empty + currentCoins;
				PlayerPrefs.SetInt("Agility", currentAgility);
				PlayerPrefs.SetInt("Coins", currentCoins);
				PlayerPrefs.Save();
			} else if (currentAgility == 100) {
				((TextMesh) GameObject.FindGameObjectWithTag("text.fullHealth").GetComponent(typeof(TextMesh))).text = "You already have maximum Agility!";
				iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable() {{"time", 0.5f}, {"isLocal", true}, {"x", 0}});
				iTween.MoveTo(GameObject.FindGameObjectWithTag("text.fullHealth"), new Hashtable() {{"time", 0.5f}, {"isLocal", true}, {"x", 800},{"delay", 3}});
			} else if (currentCoins < 150) {
				HideShopScene();
				yield return null;
				ShowStoreScene();
			}
		} else if (shopItem == 5) {
			// Items 5 to 7 are magic charges with no cap, so only the price is checked. For
			// example, 460 coins buy one punch charge and leave 10.
			if (currentCoins >= 450) {
				soundPickup.Play();
				currentMagicPunch += 1;
				((TextMesh) GameObject.FindGameObjectWithTag("display.mPunch").GetComponent(typeof(TextMesh))).text = "x" + currentMagicPunch;
				((TextMesh) GameObject.FindGameObjectWithTag("text.mPunch").GetComponent(typeof(TextMesh))).text = string.Empty + currentMagicPunch;
				currentCoins -= 450;
				((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = string.Empty + currentCoins;
				// The magic counts are saved under keys named after their fields, unlike the stat
				// keys such as "Health". Whatever reads them back must use the same strings.
				PlayerPrefs.SetInt("currentMagicPunch", currentMagicPunch);
				PlayerPrefs.SetInt("Coins", currentCoins);
				PlayerPrefs.Save();
			} else if (currentCoins < 450) {
				HideShopScene();
				yield return null;
				ShowStoreScene();
			}
		} else if (shopItem == 6) {
			if (currentCoins >= 250) {
				soundPickup.Play();
				currentMagicDefense += 1;
				((TextMesh) GameObject.FindGameObjectWithTag("display.mDefense").GetComponent(typeof(TextMesh))).text = "x" + currentMagicDefense;
				((TextMesh) GameObject.FindGameObjectWithTag("text.mDefense").GetComponent(typeof(TextMesh))).text = string.Empty + currentMagicDefense;
				currentCoins -= 250;
				((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = string.Empty + currentCoins;
				PlayerPrefs.SetInt("currentMagicDefense", currentMagicDefense);
				PlayerPrefs.SetInt("Coins", currentCoins);
				PlayerPrefs.Save();
			} else if (currentCoins < 250) {
				HideShopScene();
				yield return null;
				ShowStoreScene();
			}
		} else if (shopItem == 7) {
			if (currentCoins >= 500) {
				soundPickup.Play();
				currentMagicThunder += 1;
				((TextMesh) GameObject.FindGameObjectWithTag("display.mThunder").GetComponent(typeof(TextMesh))).text = "x" + currentMagicThunder;
				((TextMesh) GameObject.FindGameObjectWithTag("text.mThunder").GetComponent(typeof(TextMesh))).text = string.Empty + currentMagicThunder;
				currentCoins -= 500;
				((TextMesh) GameObject.FindGameObjectWithTag("display.XP").GetComponent(typeof(TextMesh))).text = string.Empty + currentCoins;
				PlayerPrefs.SetInt("currentMagicThunder", currentMagicThunder);
				PlayerPrefs.SetInt("Coins", currentCoins);
				PlayerPrefs.Save();
			} else if (currentCoins < 500) {
				HideShopScene();
				yield return null;
				ShowStoreScene();
			}
		}
	}

	/// <summary>
	/// Closes both low-health restore boards and opens the shop board on the next frame. Like
	/// UpdateShop, it must be started as a coroutine.
	/// </summary>
	public virtual IEnumerator ShowAfterHideSubScene() {
		HideNeedToRestoreBoard();
		HideNeedToRestore2Board();
		yield return null;
		ShowShopScene();
	}
}
