/*
 * Drives what happens on screen and in the numbers after each punch in a fight, and the screens
 * around the fight. Each hero or enemy punch restarts a floating text that rises and fades. A
 * landed punch also flashes a hit sprite and tilts the target, then subtracts the attacker's
 * strength from the shared health fields; health at or below zero turns off the loser's stance and
 * tips it over. The flags hasMagicPunch and hasMagicDefense are each used up by a single hit.
 * SetWin and SetLose slide a result board in, PressWin and PressLose put that board and the fallen
 * fighter back, and OpenPowers toggles the power buttons. Every object is looked up by tag on each
 * call, so the scene must hold an object for every tag used here.
 */
using UnityEngine;
using Boo.Lang;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Ends the fight as a loss: pauses both battle tracks and slides the lose board to x 0 over
	/// half a second.
	/// </summary>
	public virtual void  SetLose()
	{
		// "hasAds" defaults to 1 when it was never stored, so an interstitial is shown unless the
		// preference holds another value; canRequestNewBig is only set on this path.
		if (PlayerPrefs.GetInt("hasAds", 1) == 1) {
			AdMobAndroid.displayInterstital();
			canRequestNewBig = true;
		}
		soundBattle1.Pause();
		soundBattle2.Pause();
		// iTween reads its settings from a Hash of names to values; only x is given here, so the
		// board's y and z stay where they are.
		Hash slideIn = new Hash();
		slideIn.Add("x", 0);
		slideIn.Add("time", 0.5f);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("lose.Board"), slideIn);
	}
	
	/// <summary>
	/// Same slide-in as SetLose but for the win board, with no ad, and it raises fightCanCheer,
	/// which PressWin clears again.
	/// </summary>
	public virtual void  SetWin()
	{
		soundBattle1.Pause();
		soundBattle2.Pause();
		fightCanCheer = true;
		Hash slideIn = new Hash();
		slideIn.Add("x", 0);
		slideIn.Add("time", 0.5f);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("win.Board"), slideIn);
	}
	
	/// <summary>
	/// Resolves a hero punch that landed. Text, flash and tilt are restarted before damage is
	/// applied, so the visuals also play on the knockout punch.
	/// </summary>
	public virtual void  GetPunchHit()
	{
		soundPunchHit.Play();
		if (hasMagicPunch)
			((TextMesh)GameObject.FindGameObjectWithTag("text.heroHit").GetComponent(typeof(TextMesh))).text = "Super Hit!";
		else
			((TextMesh)GameObject.FindGameObjectWithTag("text.heroHit").GetComponent(typeof(TextMesh))).text = "Hit!";
		// The text is put back at y 195 with full alpha before tweening, so each hit starts from
		// the same place even if the previous rise to 250 and fade to 0 finished or was cut short.
		Vector3 textPosition = GameObject.FindGameObjectWithTag("text.heroHit").transform.localPosition;
		textPosition.y = 195;
		GameObject.FindGameObjectWithTag("text.heroHit").transform.localPosition = textPosition;
		Color textColor = GameObject.FindGameObjectWithTag("text.heroHit").renderer.material.color;
		textColor.a = 1;
		GameObject.FindGameObjectWithTag("text.heroHit").renderer.material.color = textColor;
		// Both text tweens use isLocal, so 195 and 250 are local coordinates, matching the
		// localPosition written above.
		Hash rise = new Hash();
		rise.Add("y", 250);
		rise.Add("transition", "linear");
		rise.Add("time", 1);
		rise.Add("isLocal", true);
		Hash fade = new Hash();
		fade.Add("a", 0);
		fade.Add("transition", "linear");
		fade.Add("time", 1);
		fade.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("text.heroHit"), rise);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("text.heroHit"), fade);
		// The extra punch.hit2 flash only shows for a magic punch, and it fades in half the time
		// the text takes.
		if (hasMagicPunch) {
			Color superHitColor = GameObject.FindGameObjectWithTag("punch.hit2").renderer.material.color;
			superHitColor.a = 1;
			GameObject.FindGameObjectWithTag("punch.hit2").renderer.material.color = superHitColor;
			Hash superHitFade = new Hash();
			superHitFade.Add("a", 0);
			superHitFade.Add("transition", "linear");
			superHitFade.Add("time", 0.5f);
			superHitFade.Add("isLocal", true);
			iTween.FadeTo(GameObject.FindGameObjectWithTag("punch.hit2"), superHitFade);
		}
		// punch.hit is shared with GetEnemyPunchHit, which moves it to x -110; here it is placed
		// at x 95, y 95 before it is made opaque and faded.
		Vector3 hitPosition = GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition;
		hitPosition.x = 95;
		GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition = hitPosition;
		hitPosition = GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition;
		hitPosition.y = 95;
		GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition = hitPosition;
		Color hitColor = GameObject.FindGameObjectWithTag("punch.hit").renderer.material.color;
		hitColor.a = 1;
		GameObject.FindGameObjectWithTag("punch.hit").renderer.material.color = hitColor;
		Hash hitFade = new Hash();
		hitFade.Add("a", 0);
		hitFade.Add("transition", "linear");
		hitFade.Add("time", 0.5f);
		hitFade.Add("isLocal", true);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("punch.hit"), hitFade);
		// The enemy leans to z -10 over 0.25 s, and the second tween waits 0.25 s, exactly the
		// lean's length, before turning it back to 0.
		Hash tilt = new Hash();
		tilt.Add("z", - 10);
		tilt.Add("transition", "linear");
		tilt.Add("time", 0.25f);
		tilt.Add("isLocal", true);
		iTween.RotateTo(GameObject.FindGameObjectWithTag("Enemy"), tilt);
		Hash tiltBack = new Hash();
		tiltBack.Add("z", 0);
		tiltBack.Add("transition", "linear");
		tiltBack.Add("time", 0.25f);
		tiltBack.Add("delay", 0.25f);
		tiltBack.Add("isLocal", true);
		iTween.RotateTo(GameObject.FindGameObjectWithTag("Enemy"), tiltBack);
		// A magic punch is consumed: both hand animations go back to frame 0, the flag is cleared
		// and damage doubles. With currentStrength 5, enemyHealth 12 drops to 2, while a normal
		// punch would leave 7.
		if (hasMagicPunch) {
			((scriptAnimation)GameObject.FindGameObjectWithTag("Hero.hand1").GetComponent(typeof(scriptAnimation))).SetFrame(0);
			((scriptAnimation)GameObject.FindGameObjectWithTag("Hero.hand2").GetComponent(typeof(scriptAnimation))).SetFrame(0);
			hasMagicPunch = false;
			enemyHealth -= currentStrength * 2;
		}
		else
			enemyHealth -= currentStrength;
		// enemyHealth is not clamped, so 8 minus 10 leaves -2 in the field, but the display is set
		// to "0".
		if (enemyHealth <= 0) {
			((fightStanceScript)GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(fightStanceScript))).canStance = false;
			// Stopping all of the enemy's tweens, including the lean just started, leaves the fall
			// as its only animation: it rotates to z -85 and drops to y -115 over one second.
			iTween.Stop(GameObject.FindGameObjectWithTag("Enemy"));
			((TextMesh)GameObject.FindGameObjectWithTag("text.enemyHealthShow").GetComponent(typeof(TextMesh))).text = "0";
			Hash fallRotation = new Hash();
			fallRotation.Add("z", - 85);
			fallRotation.Add("time", 1);
			fallRotation.Add("isLocal", true);
			iTween.RotateTo(GameObject.FindGameObjectWithTag("Enemy"), fallRotation);
			Hash fall = new Hash();
			fall.Add("y", - 115);
			fall.Add("time", 1);
			fall.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("Enemy"), fall);
		}
		else
			((TextMesh)GameObject.FindGameObjectWithTag("text.enemyHealthShow").GetComponent(typeof(TextMesh))).text = "" + enemyHealth;
	}
	
	/// <summary>
	/// A hero miss only plays the miss sound and restarts the floating text as "Miss!"; no health
	/// or flag changes.
	/// </summary>
	public virtual void  GetPunchMiss()
	{
		soundPunchMiss.Play();
		((TextMesh)GameObject.FindGameObjectWithTag("text.heroHit").GetComponent(typeof(TextMesh))).text = "Miss!";
		Vector3 textPosition = GameObject.FindGameObjectWithTag("text.heroHit").transform.localPosition;
		textPosition.y = 195;
		GameObject.FindGameObjectWithTag("text.heroHit").transform.localPosition = textPosition;
		Color textColor = GameObject.FindGameObjectWithTag("text.heroHit").renderer.material.color;
		textColor.a = 1;
		GameObject.FindGameObjectWithTag("text.heroHit").renderer.material.color = textColor;
		Hash rise = new Hash();
		rise.Add("y", 250);
		rise.Add("transition", "linear");
		rise.Add("time", 1);
		rise.Add("isLocal", true);
		Hash fade = new Hash();
		fade.Add("a", 0);
		fade.Add("transition", "linear");
		fade.Add("time", 1);
		fade.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("text.heroHit"), rise);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("text.heroHit"), fade);
	}
	
	/// <summary>
	/// Enemy counterpart of GetPunchHit. It uses text.enemyHit, places punch.hit at x -110 and
	/// leans the hero to z +10 instead of -10.
	/// </summary>
	public virtual void  GetEnemyPunchHit()
	{
		soundPunchHit.Play();
		if (hasMagicDefense)
			((TextMesh)GameObject.FindGameObjectWithTag("text.enemyHit").GetComponent(typeof(TextMesh))).text = "Resist!";
		else
			((TextMesh)GameObject.FindGameObjectWithTag("text.enemyHit").GetComponent(typeof(TextMesh))).text = "Hit!";
		Vector3 textPosition = GameObject.FindGameObjectWithTag("text.enemyHit").transform.localPosition;
		textPosition.y = 195;
		GameObject.FindGameObjectWithTag("text.enemyHit").transform.localPosition = textPosition;
		Color textColor = GameObject.FindGameObjectWithTag("text.enemyHit").renderer.material.color;
		textColor.a = 1;
		GameObject.FindGameObjectWithTag("text.enemyHit").renderer.material.color = textColor;
		Hash rise = new Hash();
		rise.Add("y", 250);
		rise.Add("transition", "linear");
		rise.Add("time", 1);
		rise.Add("isLocal", true);
		Hash fade = new Hash();
		fade.Add("a", 0);
		fade.Add("transition", "linear");
		fade.Add("time", 1);
		fade.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("text.enemyHit"), rise);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("text.enemyHit"), fade);
		Vector3 hitPosition = GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition;
		hitPosition.x = -110;
		GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition = hitPosition;
		hitPosition = GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition;
		hitPosition.y = 95;
		GameObject.FindGameObjectWithTag("punch.hit").transform.localPosition = hitPosition;
		Color hitColor = GameObject.FindGameObjectWithTag("punch.hit").renderer.material.color;
		hitColor.a = 1;
		GameObject.FindGameObjectWithTag("punch.hit").renderer.material.color = hitColor;
		Hash hitFade = new Hash();
		hitFade.Add("a", 0);
		hitFade.Add("transition", "linear");
		hitFade.Add("time", 0.5f);
		hitFade.Add("isLocal", true);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("punch.hit"), hitFade);
		Hash tilt = new Hash();
		tilt.Add("z", 10);
		tilt.Add("transition", "linear");
		tilt.Add("time", 0.25f);
		tilt.Add("isLocal", true);
		iTween.RotateTo(GameObject.FindGameObjectWithTag("Hero"), tilt);
		Hash tiltBack = new Hash();
		tiltBack.Add("z", 0);
		tiltBack.Add("transition", "linear");
		tiltBack.Add("time", 0.25f);
		tiltBack.Add("delay", 0.25f);
		tiltBack.Add("isLocal", true);
		iTween.RotateTo(GameObject.FindGameObjectWithTag("Hero"), tiltBack);
		// Magic defense absorbs one whole hit: the flag is cleared, no health is lost and the hero
		// animation goes back to frame 0.
		if (hasMagicDefense) {
			hasMagicDefense = false;
			currentGameHealth -= 0;
			((scriptAnimation)GameObject.FindGameObjectWithTag("Hero").GetComponent(typeof(scriptAnimation))).SetFrame(0);
		}
		else
			currentGameHealth -= enemyStrength;
		((TextMesh)GameObject.FindGameObjectWithTag("display.GameHealth").GetComponent(typeof(TextMesh))).text = "" + currentGameHealth + "/" + currentHealth;
		// The display shows current over maximum health. With currentGameHealth 2, enemyStrength 3
		// and currentHealth 20 the field would hold -1, so it is clamped to 0 and the text
		// rewritten as "0/20" before anything is saved.
		if (currentGameHealth <= 0) {
			currentGameHealth = 0;
			((TextMesh)GameObject.FindGameObjectWithTag("display.GameHealth").GetComponent(typeof(TextMesh))).text = "" + currentGameHealth + "/" + currentHealth;
			((fightStanceScript)GameObject.FindGameObjectWithTag("Hero").GetComponent(typeof(fightStanceScript))).canStance = false;
			// Same knockdown as the enemy's: stance off, running tweens stopped, then the hero
			// falls to z -85 and y -115.
			iTween.Stop(GameObject.FindGameObjectWithTag("Hero"));
			((TextMesh)GameObject.FindGameObjectWithTag("text.heroHealthShow").GetComponent(typeof(TextMesh))).text = "0";
			Hash fallRotation = new Hash();
			fallRotation.Add("z", - 85);
			fallRotation.Add("time", 1);
			fallRotation.Add("isLocal", true);
			iTween.RotateTo(GameObject.FindGameObjectWithTag("Hero"), fallRotation);
			Hash fall = new Hash();
			fall.Add("y", - 115);
			fall.Add("time", 1);
			fall.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("Hero"), fall);
		}
		else
			((TextMesh)GameObject.FindGameObjectWithTag("text.heroHealthShow").GetComponent(typeof(TextMesh))).text = "" + currentGameHealth;
		// The hero's remaining health is written to PlayerPrefs on every enemy hit, including a
		// clamped 0, and Save writes it out straight away instead of waiting for the application
		// to quit.
		PlayerPrefs.SetInt("GameHealth", currentGameHealth);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// An enemy miss only plays the miss sound and shows "Miss!" on text.enemyHit.
	/// </summary>
	public virtual void  GetEnemyPunchMiss()
	{
		soundPunchMiss.Play();
		((TextMesh)GameObject.FindGameObjectWithTag("text.enemyHit").GetComponent(typeof(TextMesh))).text = "Miss!";
		Vector3 textPosition = GameObject.FindGameObjectWithTag("text.enemyHit").transform.localPosition;
		textPosition.y = 195;
		GameObject.FindGameObjectWithTag("text.enemyHit").transform.localPosition = textPosition;
		Color textColor = GameObject.FindGameObjectWithTag("text.enemyHit").renderer.material.color;
		textColor.a = 1;
		GameObject.FindGameObjectWithTag("text.enemyHit").renderer.material.color = textColor;
		Hash rise = new Hash();
		rise.Add("y", 250);
		rise.Add("transition", "linear");
		rise.Add("time", 1);
		rise.Add("isLocal", true);
		Hash fade = new Hash();
		fade.Add("a", 0);
		fade.Add("transition", "linear");
		fade.Add("time", 1);
		fade.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("text.enemyHit"), rise);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("text.enemyHit"), fade);
	}
	
	/// <summary>
	/// Leaves the win screen: slides the power board to x 800, clears canThunder, plays the menu
	/// sound and moves the camera to y 5200.
	/// </summary>
	public virtual void  PressWin()
	{
		Hash hidePowers = new Hash();
		hidePowers.Add("time", 0.5f);
		hidePowers.Add("x", 800);
		hidePowers.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("power.board"), hidePowers);
		canThunder = false;
		soundMenu.Play();
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 5200;
		Camera.main.transform.localPosition = cameraPosition;
		// Undoes the knockdown so the enemy is ready again: y goes back to 0 from the fall's -115,
		// and the rotation's z component is cleared.
		Vector3 enemyPosition = GameObject.FindGameObjectWithTag("Enemy").transform.localPosition;
		enemyPosition.y = 0;
		GameObject.FindGameObjectWithTag("Enemy").transform.localPosition = enemyPosition;
		Quaternion enemyRotation = GameObject.FindGameObjectWithTag("Enemy").transform.rotation;
		enemyRotation.z = 0;
		GameObject.FindGameObjectWithTag("Enemy").transform.rotation = enemyRotation;
		// The win board is parked at x 800 at once, so the next SetWin slides it in again from
		// there.
		Vector3 boardPosition = GameObject.FindGameObjectWithTag("win.Board").transform.localPosition;
		boardPosition.x = 800;
		GameObject.FindGameObjectWithTag("win.Board").transform.localPosition = boardPosition;
		fightCanCheer = false;
	}
	
	/// <summary>
	/// Mirror of PressWin for a loss, resetting the hero instead of the enemy; fightCanCheer is not
	/// changed here.
	/// </summary>
	public virtual void  PressLose()
	{
		Hash hidePowers = new Hash();
		hidePowers.Add("time", 0.5f);
		hidePowers.Add("x", 800);
		hidePowers.Add("isLocal", true);
		iTween.MoveTo(GameObject.FindGameObjectWithTag("power.board"), hidePowers);
		canThunder = false;
		soundMenu.Play();
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 5200;
		Camera.main.transform.localPosition = cameraPosition;
		Vector3 heroPosition = GameObject.FindGameObjectWithTag("Hero").transform.localPosition;
		heroPosition.y = 0;
		GameObject.FindGameObjectWithTag("Hero").transform.localPosition = heroPosition;
		Quaternion heroRotation = GameObject.FindGameObjectWithTag("Hero").transform.rotation;
		heroRotation.z = 0;
		GameObject.FindGameObjectWithTag("Hero").transform.rotation = heroRotation;
		// The lose board parks at x -800, on the opposite side from the win board, so SetLose
		// brings it in from that side.
		Vector3 boardPosition = GameObject.FindGameObjectWithTag("lose.Board").transform.localPosition;
		boardPosition.x = -800;
		GameObject.FindGameObjectWithTag("lose.Board").transform.localPosition = boardPosition;
	}
	
	/// <summary>
	/// Toggles the three power buttons according to powersOpen. Closing sends all three to y 390.
	/// Opening spreads them 95 apart at 295, 200 and 105, so mp sits closest to 390 and mt
	/// farthest. Each move takes half a second and changes only y.
	/// </summary>
	public virtual void  OpenPowers()
	{
		if (powersOpen) {
			powersOpen = false;
			Hash movePunch = new Hash();
			movePunch.Add("time", 0.5f);
			movePunch.Add("y", 390);
			movePunch.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.mp"), movePunch);
			Hash moveDefense = new Hash();
			moveDefense.Add("time", 0.5f);
			moveDefense.Add("y", 390);
			moveDefense.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.md"), moveDefense);
			Hash moveThunder = new Hash();
			moveThunder.Add("time", 0.5f);
			moveThunder.Add("y", 390);
			moveThunder.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.mt"), moveThunder);
		}
		else {
			powersOpen = true;
			Hash movePunch = new Hash();
			movePunch.Add("time", 0.5f);
			movePunch.Add("y", 295);
			movePunch.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.mp"), movePunch);
			Hash moveDefense = new Hash();
			moveDefense.Add("time", 0.5f);
			moveDefense.Add("y", 200);
			moveDefense.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.md"), moveDefense);
			Hash moveThunder = new Hash();
			moveThunder.Add("time", 0.5f);
			moveThunder.Add("y", 105);
			moveThunder.Add("isLocal", true);
			iTween.MoveTo(GameObject.FindGameObjectWithTag("button.mt"), moveThunder);
		}
	}
}
