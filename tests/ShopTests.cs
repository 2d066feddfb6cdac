/*
 * Drives the stats shop, the coin store and the treasure wheel through taps and waits, then checks
 * the texts, board positions, layers and PlayerPrefs values that result. Boards slide between x 0
 * when shown and -800 or 800 when hidden, so a Wait follows each open or close before positions
 * are read. Billing is exercised through GoogleIAB.PayInTests and printed output, and ads through
 * AdMobAndroid.Log.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Play
{
	[Fact]
	public void SkillsAreBoughtShownAndSaved()
	{
		// Starting from 5200 coins, one buy of each of the seven skills leaves 3200, so the seven
		// together cost 2000.
		StartWith(("Coins", 5200), ("GameHealth", 3), ("FirstTime", 0));
		Tap("moreStats");
		Wait(1);
		Assert.Equal(0, Position("boardStore").x);
		// The play button is on layer 2 while the store board is open and returns to 0 once it
		// closes.
		Assert.Equal(2, Object("button.play").layer);
		for (int skill = 1; skill <= 7; skill++) Tap("skill." + skill);
		Wait(0.1f);
		Assert.Equal("3200", Text("display.XP"));
		// Starting from a game health of 3, the buys leave 7 out of a maximum Health of 8.
		Assert.Equal("7/8", Text("display.GameHealth"));
		Assert.Equal("8", Text("display.Health"));
		Assert.Equal("3", Text("display.Strength"));
		Assert.Equal("6", Text("display.Agility"));
		Assert.Equal("x1", Text("display.mPunch"));
		Assert.Equal("x1", Text("display.mDefense"));
		// Here the thunder count is read from text.mThunder, while punch and defense use the
		// x-prefixed display fields.
		Assert.Equal("1", Text("text.mThunder"));
		Assert.Equal(3200, PlayerPrefs.GetInt("Coins", 0));
		Assert.Equal(8, PlayerPrefs.GetInt("Health", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("currentMagicThunder", 0));
		Tap("skill.close");
		Wait(1);
		Assert.Equal(-800, Position("boardStore").x);
		Assert.Equal(0, Object("button.play").layer);
	}

	[Fact]
	public void AtFullOrMaximumStatsTheMessageSlidesInAndOut()
	{
		// Both the health and strength buys are refused here, and the final check shows the 5000
		// coins untouched.
		StartWith(("Coins", 5000), ("Strength", 100), ("FirstTime", 0));
		Tap("moreStats");
		Tap("skill.1");
		Wait(1);
		Assert.Equal("Your Health is already restored!", Text("text.fullHealth"));
		Assert.Equal(0, Position("text.fullHealth").x);
		// After holding at x 0, the message has slid out to x 800 by four seconds after the tap.
		Wait(3);
		Assert.Equal(800, Position("text.fullHealth").x);
		Tap("skill.3");
		// The strength refusal reuses the text.fullHealth object for its own message.
		Assert.Equal("You already have maximum Strength!", Text("text.fullHealth"));
		Assert.Equal("5000", Text("display.XP"));
	}

	[Fact]
	public void WithTooFewCoinsTheShopGivesWayToTheStore()
	{
		StartWith(("Coins", 100), ("FirstTime", 0));
		Tap("moreStats");
		Wait(1);
		// With only 100 coins, the skill.4 buy charges nothing. The skill.2 tap then closes the
		// stats board and opens the coin shop instead.
		Tap("skill.4");
		Assert.Equal("100", Text("display.XP"));
		Tap("skill.2");
		Wait(1);
		Assert.Equal(-800, Position("boardStore").x);
		Assert.Equal(0, Position("boardShop").x);
		Assert.Equal("100", Text("display.XP"));
		Assert.Equal(2, Object("moreCoin").layer);
	}

	[Fact]
	public void UnpaidPurchasesBringNoCoins()
	{
		Tap("tutorial1.cancel");
		Tap("moreCoin");
		Wait(1);
		Assert.Equal(0, Position("boardShop").x);
		// Without PayInTests(true), every buy fails as unpaid, so coins stay at the starting 200.
		string output = Printed(() => {
			for (int i = 1; i <= 4; i++) Tap("button.buy" + i);
			Wait(1);
		});
		Assert.Equal("200", Text("display.XP"));
		Assert.Contains("billing: purchase of coin6000_noads failed: unpaid", output);
		Tap("button.closeShop");
		Wait(1);
		Assert.Equal(-800, Position("boardShop").x);
	}

	[Fact]
	public void PaidPurchasesCreditTheirCoinsAndNoAdsEndsTheBanner()
	{
		GoogleIAB.PayInTests(true);
		Tap("tutorial1.cancel");
		Tap("moreCoin");
		Tap("button.buy1");
		Tap("button.buy2");
		Tap("button.buy3");
		Wait(0.1f);
		// The first three packs add 6000, 20000 and 45000 to the 200 start: 71200.
		Assert.Equal("71200", Text("display.XP"));
		Assert.DoesNotContain("banner destroyed", AdMobAndroid.Log);
		Tap("button.buy4");
		Wait(0.1f);
		// The no-ads pack adds another 6000 for 77200. It also clears hasAds, destroys the banner
		// and hides its own buy button.
		Assert.Equal("77200", Text("display.XP"));
		Assert.Equal(77200, PlayerPrefs.GetInt("Coins", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("hasAds", 1));
		Assert.Contains("banner destroyed", AdMobAndroid.Log);
		Assert.False(Game.buyer4.renderer.enabled);
	}

	[Fact]
	public void WithoutTheNetworkNothingIsBought()
	{
		GoogleIAB.PayInTests(true);
		// With the network unreachable, even a paid purchase leaves coins at 200.
		Application.internetReachability = NetworkReachability.NotReachable;
		Tap("button.buy1");
		Wait(0.1f);
		Assert.Equal("200", Text("display.XP"));
	}

	[Fact]
	public void TheTreasureWheelPaysByTheSectorWhereItStops()
	{
		Tap("tutorial1.cancel");
		Tap("button.treasure");
		Wait(1);
		Assert.Equal(0, Position("board.treasure").x);
		Tap("button.training");
		// While the treasure board is open, the training button leaves the camera at 0; once the
		// board closes, the same tap moves it to -1300.
		Assert.Equal(0, CameraY);
		Tap("button.spin");
		Wait(4);
		float turning = Object("treasure").transform.rotation.eulerAngles.z;
		Wait(4.5f);
		// The wheel is still turning between four and eight and a half seconds after the spin.
		Assert.NotEqual(turning, Object("treasure").transform.rotation.eulerAngles.z);
		float z = Object("treasure").transform.rotation.eulerAngles.z;
		// Maps the stop angle to its prize: 45-degree sectors centred on 0, 90, 180 and 270 pay
		// 10, 200, 50 and 500, and the sectors between them pay nothing. For example, z = 100 lies
		// in 67.5 to 112.5 and pays 200.
		int prize = z >= 337.5f || z < 22.5f ? 10 : z >= 67.5f && z < 112.5f ? 200 : z >= 157.5f && z < 202.5f ? 50 : z >= 247.5f && z < 292.5f ? 500 : 0;
		Wait(12);
		// After twelve more seconds, coins equal the starting 200 plus the prize for the sector
		// where the wheel stopped.
		Assert.Equal(200 + prize, Coins);
		Tap("button.treasureCancel");
		Wait(1);
		Assert.Equal(800, Position("board.treasure").x);
		Tap("button.training");
		Assert.Equal(-1300, CameraY);
	}
}
