/*
 * Plays the three training games to a win or a loss: memory pairs, numbers in order and duck
 * shooting. Helpers open the training screen, start a level and read hidden state, such as tile
 * frames before they flip back and the training2Positions field, so the tests can tap the right
 * tiles. The camera Y shows which game is in view (1300, 2600 or 3900, and 0 back at the menu),
 * and Coins read after the reward animations shows the payout.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TrainingTests : Play
{
	// Deals a memory game and reads the fruits while they show; returns the tiles of each fruit.
	List<int[]> StartMemory(string level)
	{
		Tap("tutorial1.cancel");
		Tap("button.training");
		Tap("button.training1");
		Tap(level);
		// Read straight after the level tap, while the fruits still show. Tiles with an enabled
		// renderer are grouped by frame, so each group holds the tiles that share one fruit.
		List<int[]> pairs = Enumerable.Range(1, 16).Where(i => Object("tile" + i).renderer.enabled)
			.GroupBy(i => FrameOf("tile" + i)).Select(g => g.ToArray()).ToList();
		Assert.Equal("5", Text("timeCounter.training1"));
		Wait(3);
		Assert.Equal("3", Text("timeCounter.training1"));
		Wait(5);
		// Eight seconds after dealing, every tile is back at frame 0, so the returned groups are
		// the only record of the layout.
		Assert.All(Enumerable.Range(1, 16), i => Assert.Equal(0, FrameOf("tile" + i)));
		return pairs;
	}

	void MissOnce(List<int[]> pairs)
	{
		// Taps one tile from each of two different fruits, a sure miss, then waits for them to
		// turn back.
		Tap("tile" + pairs[0][0]);
		Tap("tile" + pairs[1][0]);
		Wait(1.5f);
	}

	[Fact]
	public void MemoryPairsWonPayTheReward()
	{
		List<int[]> pairs = StartMemory("button.t1easy");
		Assert.Equal(1300, CameraY);
		Assert.Equal(4, pairs.Count);
		Assert.All(pairs, p => Assert.Equal(2, p.Length));
		// Tiles left out of this level are tapped first to show they do nothing: the win board
		// stays hidden at 800.
		foreach (int empty in Enumerable.Range(1, 16).Except(pairs.SelectMany(p => p))) Tap("tile" + empty);
		Wait(2);
		Assert.Equal(800, Position("t1.winboard").x);
		foreach (int[] pair in pairs) {
			Tap("tile" + pair[0]);
			Tap("tile" + pair[1]);
		}
		Wait(2);
		Assert.Equal(0, Position("t1.winboard").x);
		Tap("button.t1cheers");
		Assert.Equal(0, CameraY);
		Wait(4);
		// The easy level pays between 25 and 49 above the 200 start, and the total is saved.
		Assert.InRange(Coins, 225, 249);
		Assert.Equal(Coins, PlayerPrefs.GetInt("Coins", 0));
	}

	[Fact]
	public void AWrongPairTurnsBackAndTheThirdMissLoses()
	{
		List<int[]> pairs = StartMemory("button.t1normal");
		Assert.Equal(6, pairs.Count);
		MissOnce(pairs);
		Assert.Equal(0, FrameOf("tile" + pairs[0][0]));
		// The t1lose frame counts misses: 1 after the first, and 3 after the third, which loses
		// the game.
		Assert.Equal(1, FrameOf("t1lose"));
		Tap("tile" + pairs[2][0]);
		Tap("tile" + pairs[2][1]);
		Wait(1);
		// A matched pair stays turned, both tiles showing the same nonzero fruit.
		Assert.Equal(FrameOf("tile" + pairs[2][1]), FrameOf("tile" + pairs[2][0]));
		Assert.NotEqual(0, FrameOf("tile" + pairs[2][0]));
		MissOnce(pairs);
		MissOnce(pairs);
		Wait(2);
		Assert.Equal(3, FrameOf("t1lose"));
		Assert.Equal(0, Position("t1.loseboard").x);
		Assert.Contains("interstitial shown", AdMobAndroid.Log);
		Tap("button.t1again");
		Wait(1);
		Assert.Equal(-800, Position("t1.loseboard").x);
		Assert.Equal(0, FrameOf("t1lose"));
		// Again redeals the normal level's twelve tiles and resets the miss counter; leaving
		// through back pays nothing, so coins stay at 200.
		Assert.Equal(12, Enumerable.Range(1, 16).Count(i => Object("tile" + i).renderer.enabled));
		Tap("button.t1back");
		Wait(4);
		Assert.Equal(0, CameraY);
		Assert.Equal(200, Coins);
	}

	void StartNumbers(string level)
	{
		Tap("tutorial1.cancel");
		Tap("button.training");
		Tap("button.training2");
		Tap(level);
		Wait(0.6f);
	}

	// The tiles in the order of their hidden numbers.
	List<int> Order()
	{
		int[] numbers = Field<int[]>("training2Positions");
		// A number of 0 marks an unused tile, and tile i's number is at index i - 1, so sorting by
		// it gives the tap order. For example, numbers beginning {0, 3, 1} put tile 3 before tile
		// 2 and leave out tile 1.
		return Enumerable.Range(1, 16).Where(i => numbers[i - 1] > 0).OrderBy(i => numbers[i - 1]).ToList();
	}

	[Fact]
	public void NumbersTurnedInOrderPayTheReward()
	{
		StartNumbers("button.t2easy");
		Assert.Equal(2600, CameraY);
		List<int> order = Order();
		Assert.Equal(8, order.Count);
		foreach (int tile in order) Tap("t" + tile);
		Wait(1);
		// Each tapped tile then shows its own number as its frame, 1 through 8.
		Assert.Equal(Enumerable.Range(1, 8), order.Select(tile => FrameOf("t" + tile)));
		Wait(1);
		Assert.Equal(0, Position("t2.winboard").x);
		Tap("button.t2cheers");
		Wait(4);
		Assert.Equal(0, CameraY);
		Assert.InRange(Coins, 225, 249);
	}

	[Fact]
	public void AWrongNumberTurnsAllBackAndATurnedOneIsIgnored()
	{
		StartNumbers("button.t2hard");
		List<int> order = Order();
		Assert.Equal(16, order.Count);
		Tap("t" + order[0]);
		// A second tap on an already turned tile is ignored, so the next correct tile still shows
		// 2.
		Tap("t" + order[0]);
		Tap("t" + order[1]);
		Wait(0.5f);
		Assert.Equal(2, FrameOf("t" + order[1]));
		// order[5] is out of turn: it briefly shows 6, then every tile turns back, and the full
		// order can still win.
		Tap("t" + order[5]);
		Wait(0.5f);
		Assert.Equal(6, FrameOf("t" + order[5]));
		Wait(1.5f);
		Assert.All(order, tile => Assert.Equal(0, FrameOf("t" + tile)));
		foreach (int tile in order) Tap("t" + tile);
		Wait(2);
		Assert.Equal(0, Position("t2.winboard").x);
	}

	[Fact]
	public void ThirtyDucksHitWinAHundredCoins()
	{
		Tap("tutorial1.cancel");
		Tap("button.training");
		Tap("button.training3");
		Tap("button.playDuck");
		Assert.Equal(3900, CameraY);
		Assert.Equal("x30", Text("duckLeft"));
		// Each tap is a hit that lowers the counter; thirty hits reach x0, and the win pays 100.
		for (int i = 0; i < 30; i++) Tap("duck1");
		Assert.Equal("x0", Text("duckLeft"));
		Wait(2);
		Assert.Equal(0, Position("t3.winboard").x);
		Tap("button.t3cheers");
		Wait(4);
		Assert.Equal(300, Coins);
		Tap("button.training");
		Tap("button.training3");
		Tap("button.playDuck");
		for (int i = 0; i < 30; i++) Tap("duck1");
		Wait(2);
		Tap("button.t3cheers");
		Wait(2.5f);
		// Escaping 2.5 seconds after the second reward still quits, and Restart then finds 400
		// coins, so that payout was already saved.
		PlayerLoop.KeyUp(KeyCode.Escape);
		Assert.True(PlayerLoop.quit);
		Restart();
		Assert.Equal(400, Coins);
	}

	[Fact]
	public void HitsSpeedTheDuckUpAndADuckThatGetsAwayGivesOneBack()
	{
		Tap("tutorial1.cancel");
		Tap("button.training");
		Tap("button.training3");
		Tap("button.playDuck");
		duckScript duck = Object("duck1").GetComponent<duckScript>();
		Tap("duck1");
		Tap("duck1");
		Assert.Equal("x28", Text("duckLeft"));
		// Two hits raise the speed from 100 to 135, and the position check expects -500 + 2.7 =
		// -497.3.
		Assert.Equal(135, duck.duckSpeed);
		Assert.Equal(-500 + 135 * 0.02f, Position("duck1").x, 2);
		Wait(8);
		// When the duck gets away, the counter rises by one to x29 and the speed resets to 100.
		Assert.Equal("x29", Text("duckLeft"));
		Assert.Equal(100, duck.duckSpeed);
	}
}
