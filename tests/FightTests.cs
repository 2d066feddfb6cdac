using System.Linq;
using UnityEngine;
using Xunit;

public class FightTests : Play
{
	/// <summary>
	/// Adds FirstTime and FirstFight as 0 to the given values, then taps play and fight. When
	/// FirstFight is left unset, the first test below gets the fight tutorial instead.
	/// </summary>
	void Fight(params (string key, int value)[] saved)
	{
		StartWith(saved.Concat(new[] { ("FirstTime", 0), ("FirstFight", 0) }).ToArray());
		Tap("button.play");
		Tap("button.fight");
	}

	/// <summary>
	/// The marked tile is the first of punchTile1 to punchTile7 whose animation frame is 1; First
	/// throws if there is none.
	/// </summary>
	static int Marked { get { return Enumerable.Range(1, 7).First(i => FrameOf("punchTile" + i) == 1); } }

	static bool Rolling(int tile) { return Object("punchTile" + tile).transform.localScale.x > 1; }

	// Taps Punch while the rolling tile is the marked one (onTarget) or another one.
	static void Punch(bool onTarget)
	{
		// Waits at most 200 frames, which is 4 simulated seconds at 0.02 each; if the wanted state
		// never comes, the tap still happens.
		for (int frame = 0; frame < 200 && Rolling(Marked) != onTarget; frame++) PlayerLoop.Frame();
		Tap("Punch");
	}

	// Misses until the enemy has knocked the hero out.
	static void LoseTheFight()
	{
		// The loop ends once lose.Board is at x 0; 20 rounds of 4 seconds bound it to 80 seconds.
		for (int round = 0; round < 20 && Position("lose.Board").x != 0; round++) {
			Punch(false);
			Wait(4);
		}
	}

	[Fact]
	public void AWonFightTakesTheLevelDownAndGoesBack()
	{
		StartWith(("FirstTime", 0));
		Tap("button.play");
		Assert.Equal(5200, CameraY);
		Tap("button.fight");
		Wait(1);
		Assert.Equal(0, Position("tutorial.fight").x);
		Tap("tutorial.fightPlay");
		Assert.Equal(0, PlayerPrefs.GetInt("FirstFight", 1));
		Assert.Equal(6500, CameraY);
		Assert.Equal("6", Text("text.enemyHealthShow"));
		// Each round takes 3 simulated seconds, and ten rounds must bring the enemy from 6 to 0.
		for (int round = 0; round < 10 && Text("text.enemyHealthShow") != "0"; round++) {
			Punch(true);
			Wait(0.5f);
			Assert.Equal("Hit!", Text("text.heroHit"));
			Wait(2.5f);
		}
		Assert.Equal("0", Text("text.enemyHealthShow"));
		Wait(3);
		Assert.Equal(0, Position("win.Board").x);
		Assert.Equal(1, FrameOf("pir27"));
		// No Level was saved, and a win leaves 27; a loss from the same start leaves 28, as
		// TheLevelGoesNoHigherThanTwentyEight checks.
		Assert.Equal(27, PlayerPrefs.GetInt("Level", 0));
		Tap("win.Button");
		Assert.Equal(5200, CameraY);
		Assert.Equal(800, Position("win.Board").x);
		Assert.Equal(0, Object("Enemy").transform.rotation.eulerAngles.z);
	}

	[Fact]
	public void AMissedPunchHurtsNobodyAndTheEnemyHitsBack()
	{
		Fight(("GameHealth", 5));
		Assert.Equal(1, Enumerable.Range(1, 7).Count(Rolling));
		Punch(false);
		Wait(0.5f);
		Assert.Equal("Miss!", Text("text.heroHit"));
		Assert.Equal("6", Text("text.enemyHealthShow"));
		Wait(1);
		// The enemy's reply may miss: from 5 health a miss leaves 5/7 and a hit leaves 4/7.
		Assert.Equal(Text("text.enemyHit") == "Miss!" ? "5/7" : "4/7", Text("display.GameHealth"));
		Assert.Equal(PlayerPrefs.GetInt("GameHealth", 0) + "/7", Text("display.GameHealth"));
		Wait(1);
		Assert.Equal(1, Enumerable.Range(1, 7).Count(Rolling));
	}

	[Fact]
	public void AnAgileHeroIsNeverHit()
	{
		Fight(("Agility", 150));
		for (int round = 0; round < 3; round++) {
			Punch(false);
			Wait(3);
			Assert.Equal("Miss!", Text("text.enemyHit"));
		}
		Assert.Equal("7/7", Text("display.GameHealth"));
	}

	[Fact]
	public void ALostFightTakesTheLevelUpAndShowsTheAd()
	{
		Fight(("GameHealth", 2), ("Level", 10));
		Assert.Equal("48", Text("text.enemyHealthShow"));
		LoseTheFight();
		Assert.Equal(0, Position("lose.Board").x);
		Assert.Equal("0/7", Text("display.GameHealth"));
		Assert.Equal(11, PlayerPrefs.GetInt("Level", 0));
		Assert.Equal(1, FrameOf("pir11"));
		// Checks the last two log lines in this order: the interstitial shown, then the next one
		// requested.
		Assert.Equal(new[] { "interstitial shown", "interstitial requested" }, AdMobAndroid.Log.Skip(AdMobAndroid.Log.Count - 2));
		Tap("lose.Button");
		Assert.Equal(5200, CameraY);
		Assert.Equal(0, Position("Hero").y);
		Assert.Equal(-800, Position("lose.Board").x);
		Tap("button.fight");
		Wait(1);
		Assert.Equal(0, Position("board.restore").x);
		Assert.Equal(5200, CameraY);
	}

	[Fact]
	public void TheLevelGoesNoHigherThanTwentyEight()
	{
		// hasAds 0 keeps the interstitial from showing, and no Level is saved.
		Fight(("GameHealth", 2), ("hasAds", 0));
		LoseTheFight();
		Assert.Equal(28, PlayerPrefs.GetInt("Level", 0));
		Assert.DoesNotContain("interstitial shown", AdMobAndroid.Log);
	}

	[Fact]
	public void TheOpponentFollowsTheLevel()
	{
		Fight(("Level", 1), ("Strength", 100));
		Assert.Equal("100", Text("text.enemyHealthShow"));
		Assert.Equal(1, FrameOf("Enemy"));
		Assert.True(Field<AudioSource>("soundBattle2").isPlaying);
		int first = Enumerable.Range(1, 7).First(Rolling);
		Wait(0.2f);
		// After 0.2 seconds, which is 10 frames, the roll has moved off the first tile.
		Assert.False(Rolling(first));
		// Strength 100 from the first Fight is still saved here, since StartWith only adds values.
		Fight(("Level", 17));
		Assert.Equal("28", Text("text.enemyHealthShow"));
		Assert.Equal(17, FrameOf("Enemy.hand2"));
		Assert.True(Field<AudioSource>("soundBattle1").isPlaying);
	}

	[Fact]
	public void BeatingLevelOneMakesTheChampion()
	{
		Fight(("Level", 1), ("Strength", 100));
		Punch(true);
		Wait(4);
		Assert.Equal(7800, CameraY);
		Assert.Equal(28, PlayerPrefs.GetInt("Level", 0));
		Assert.Equal(1, FrameOf("pir28"));
		Wait(4);
		Assert.Equal(0.28f, Position("winner.hand").y, 2);
		Tap("winner.button");
		Wait(1);
		Assert.Equal(0, CameraY);
		Assert.Equal(-0.05f, Position("winner.hand").y, 2);
	}

	[Fact]
	public void TheRAndTKeysJumpToTheChampionAndBack()
	{
		StartWith(("FirstTime", 0));
		PlayerLoop.KeyUp(KeyCode.R);
		Wait(1);
		Assert.Equal(7800, CameraY);
		PlayerLoop.KeyUp(KeyCode.T);
		Wait(1);
		Assert.Equal(0, CameraY);
	}

	[Fact]
	public void TheRainMapMayThunderEveryFiveSecondsUntilTheFightEnds()
	{
		StartWith(("FirstTime", 0), ("FirstFight", 0));
		Tap("button.play");
		// Fights again, at most 200 times, until the fight comes up with backFight2 shown.
		for (int tries = 0; tries < 200 && !Object("backFight2").renderer.enabled; tries++) Tap("button.fight");
		Assert.True(Object("rain1").renderer.enabled && Object("rain2").renderer.enabled && Object("clouds2").renderer.enabled);
		Assert.False(Object("backFight1").renderer.enabled || Object("clouds1").renderer.enabled);
		// 100 seconds hold twenty five-second chances; the test asks for at least one strike and
		// fewer than twenty.
		Assert.InRange(Strikes(100), 1, 19);
		PlayerLoop.KeyUp(KeyCode.R);
		// After R, which moves the camera to 7800 in the test above, no strike may come within 10
		// seconds.
		Assert.Equal(0, Strikes(10));
	}

	/// <summary>
	/// Counts each rise of thunder2's alpha from 0 or below to above 0, checking once per frame;
	/// 100 seconds are 5000 frames.
	/// </summary>
	static int Strikes(float seconds)
	{
		int strikes = 0;
		float before = Object("thunder2").renderer.material.color.a;
		for (int frame = 0; frame < seconds / PlayerLoop.frameTime; frame++) {
			PlayerLoop.Frame();
			float alpha = Object("thunder2").renderer.material.color.a;
			if (before <= 0 && alpha > 0) strikes++;
			before = alpha;
		}
		return strikes;
	}

	[Fact]
	public void MagicPunchDoublesTheNextHit()
	{
		Fight(("currentMagicPunch", 1));
		Tap("button.mp");
		Assert.Equal("x0", Text("display.mPunch"));
		Assert.Equal("0", Text("text.mPunch"));
		Assert.Equal(0, PlayerPrefs.GetInt("currentMagicPunch", 1));
		Assert.Equal(1, FrameOf("Hero.hand1"));
		Punch(true);
		Wait(0.5f);
		Assert.Equal("Super Hit!", Text("text.heroHit"));
		// With no Level saved the enemy starts at 6, so the one doubled hit takes it to 2.
		Assert.Equal("2", Text("text.enemyHealthShow"));
		Assert.Equal(0, FrameOf("Hero.hand2"));
	}

	[Fact]
	public void MagicDefenseResistsTheNextEnemyHit()
	{
		Fight(("currentMagicDefense", 1));
		Tap("button.md");
		Assert.Equal("x0", Text("display.mDefense"));
		Assert.Equal(1, FrameOf("Hero"));
		Punch(false);
		Wait(1.5f);
		Assert.Equal("7/7", Text("display.GameHealth"));
		Assert.Contains(Text("text.enemyHit"), new[] { "Resist!", "Miss!" });
	}

	[Fact]
	public void MagicThunderLeavesTheEnemyOneHealth()
	{
		Fight(("currentMagicThunder", 2), ("Level", 5));
		Tap("button.mt");
		Wait(0.1f);
		// From the level 5 enemy's full health, only 1 is left a tenth of a second later.
		Assert.Equal("1", Text("text.enemyHealthShow"));
		Assert.Equal("x1", Text("display.mThunder"));
		Assert.Equal(1, PlayerPrefs.GetInt("currentMagicThunder", 0));
		Wait(0.5f);
		Assert.Equal(5, FrameOf("Enemy"));
	}

	[Fact]
	public void ThePowersMenuTogglesAndWithNoneLeftThePowerBoardShows()
	{
		Fight();
		Tap("button.mo");
		Wait(0.6f);
		Assert.Equal(390, Position("button.mp").y);
		Tap("button.mo");
		Wait(0.6f);
		Assert.Equal(105, Position("button.mt").y);
		// No magic charges are saved, so each power button brings up power.board instead, and the
		// enemy's health stays at 6.
		Tap("button.mp");
		Wait(0.6f);
		Assert.Equal(0, Position("power.board").x);
		Tap("power.cancel");
		Wait(0.6f);
		Assert.Equal(800, Position("power.board").x);
		Tap("button.md");
		Tap("button.mt");
		Wait(0.6f);
		Assert.Equal(0, Position("power.board").x);
		Assert.Equal("6", Text("text.enemyHealthShow"));
	}

	[Fact]
	public void LowHealthAsksFirstAndTheRestoreBoardLeadsToTheShop()
	{
		StartWith(("FirstTime", 0), ("FirstFight", 0), ("GameHealth", 1));
		Tap("button.play");
		Tap("button.fight");
		Wait(1);
		Assert.Equal(0, Position("board.low").x);
		Assert.Equal(5200, CameraY);
		Tap("board.low.cancel");
		Wait(1);
		Assert.Equal(800, Position("board.low").x);
		Tap("button.fight");
		// board.play, on the low-health board that the second fight tap brings up, starts the
		// fight anyway, with the camera at 6500 as in the first test.
		Tap("board.play");
		Assert.Equal(6500, CameraY);
		// FirstTime and FirstFight stay saved from above; GameHealth 0 brings up board.restore
		// instead of board.low.
		StartWith(("GameHealth", 0));
		Tap("button.play");
		Tap("button.fight");
		Wait(1);
		Assert.Equal(0, Position("board.restore").x);
		Tap("board.restore.cancel");
		Wait(1);
		Assert.Equal(800, Position("board.restore").x);
		Tap("button.fight");
		Tap("button.restore");
		Wait(1);
		Assert.Equal(800, Position("board.restore").x);
		Assert.Equal(0, Position("boardStore").x);
		Tap("skill.1");
		Assert.Equal("7/7", Text("display.GameHealth"));
		Tap("skill.close");
		Tap("button.restore");
		Wait(1);
		Assert.Equal(-800, Position("boardStore").x);
		// With Health 40 and GameHealth 9, board.low stays off at x 800 and the restore button
		// opens the store.
		StartWith(("Health", 40), ("GameHealth", 9));
		Tap("button.play");
		Tap("button.fight");
		Tap("button.restore");
		Wait(1);
		Assert.Equal(800, Position("board.low").x);
		Assert.Equal(0, Position("boardStore").x);
	}
}
