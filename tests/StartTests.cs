/*
 * Covers start-up and menu behaviour: loading saved values into the displays, the first-run
 * tutorial, the options toggles, the training boards, the Escape key and the cheat. Printed
 * captures console output so billing and URL calls can be checked. Restart followed by a
 * 1.1-second wait reloads the game from PlayerPrefs. The defaults shown here (200 coins, 7/7
 * health, strength 2, agility 5) are the base that the other tests' numbers build on.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
	[Fact]
	public void StartLoadsTheNewGameAndSlidesTheTutorialIn()
	{
		string output = Printed(() => {
			// Restart runs inside Printed, so the billing query and consume lines logged during
			// start-up are captured.
			Restart();
			Wait(1.1f);
		});

		Assert.Equal("200", Text("display.XP"));
		Assert.Equal("7/7", Text("display.GameHealth"));
		Assert.Equal("2", Text("display.Strength"));
		Assert.Equal("5", Text("display.Agility"));
		// With no saved Level, pir28 shows frame 1 and pir27 shows 0; compare a saved Level of 20
		// lighting pir20 below.
		Assert.Equal(1, FrameOf("pir28"));
		Assert.Equal(0, FrameOf("pir27"));
		Assert.True(Field<AudioSource>("soundMenu").isPlaying);
		Assert.Equal(0, Position("tutorial1.intro").x);
		Assert.Contains("banner created", AdMobAndroid.Log);
		Assert.Contains("billing: query coin6000, coin20000, coin45000, coin6000_noads", output);
		Assert.Contains("billing: consume coin6000_noads", output);
	}

	[Fact]
	public void WithoutAdsNoBannerIsCreated()
	{
		// A saved hasAds of 0 means no banner is created.
		StartWith(("hasAds", 0));
		Assert.DoesNotContain("banner created", AdMobAndroid.Log);
	}

	[Fact]
	public void TheSaveIsThereAfterARestart()
	{
		// The cheat's coins and the closed tutorial both persist: after the restart, coins read
		// 5200 and the tutorial stays at x 800.
		Tap("button.cheat");
		Tap("tutorial1.cancel");
		Restart();
		Wait(1.1f);
		Assert.Equal("5200", Text("display.XP"));
		Assert.Equal(800, Position("tutorial1.intro").x);
	}

	[Fact]
	public void EverySavedValueIsLoaded()
	{
		StartWith(("Coins", 999), ("Health", 9), ("Strength", 4), ("Agility", 6), ("Level", 20), ("GameHealth", 5),
			("currentMagicPunch", 1), ("currentMagicDefense", 2), ("currentMagicThunder", 3));
		Assert.Equal("999", Text("display.XP"));
		Assert.Equal("5/9", Text("display.GameHealth"));
		Assert.Equal("9", Text("display.Health"));
		Assert.Equal("4", Text("display.Strength"));
		Assert.Equal("6", Text("display.Agility"));
		Assert.Equal(1, FrameOf("pir20"));
		Assert.Equal(0, FrameOf("pir28"));
		// Punch and thunder are read from x-prefixed display fields and defense from the plain
		// text field; the shop test reads thunder the other way round.
		Assert.Equal("x1", Text("display.mPunch"));
		Assert.Equal("2", Text("text.mDefense"));
		Assert.Equal("x3", Text("display.mThunder"));
	}

	[Fact]
	public void TheTutorialPagesThroughAndClosesForGood()
	{
		Tap("tutorial1.cancel");
		Tap("button.help");
		Wait(1.1f);
		Assert.Equal(0, Position("tutorial1.intro").x);
		// Each more button slides its page out to x 800 and the next one in to x 0; after page
		// three, the cycle returns to page one.
		Tap("tutorial1.more");
		Wait(1.1f);
		Assert.Equal(800, Position("tutorial1.intro").x);
		Assert.Equal(0, Position("tutorial2.intro").x);
		Tap("tutorial2.more");
		Wait(1.1f);
		Assert.Equal(0, Position("tutorial3.intro").x);
		Tap("tutorial3.more");
		Wait(1.1f);
		Assert.Equal(800, Position("tutorial3.intro").x);
		Assert.Equal(0, Position("tutorial1.intro").x);
		// Cancel closes the tutorial and saves FirstTime as 0, the value other tests seed so they
		// start without the tutorial.
		Tap("tutorial1.cancel");
		Wait(1.1f);
		Assert.Equal(800, Position("tutorial1.intro").x);
		Assert.Equal(0, PlayerPrefs.GetInt("FirstTime", 1));
	}

	[Fact]
	public void OptionsShowAndToggleMusicAndSound()
	{
		Tap("button.options");
		Wait(1.1f);
		// The music button sits at (-150, 290) while options are open and at (-285, 260) once they
		// close.
		Assert.Equal(new Vector3(-150, 290, 0), Position("button.music"));
		Tap("button.music");
		Tap("button.sound");
		// Muting sets the volumes to 0 and shows frame 1 on both buttons. A second tap restores
		// music to 0.7 and sound effects to 1.
		Assert.Equal(0, Field<AudioSource>("soundMenu").volume);
		Assert.Equal(0, Field<AudioSource>("soundPickup").volume);
		Assert.Equal(1, FrameOf("button.music"));
		Assert.Equal(1, FrameOf("button.sound"));
		Tap("button.music");
		Tap("button.sound");
		Assert.Equal(0.7f, Field<AudioSource>("soundBattle1").volume);
		Assert.Equal(1f, Field<AudioSource>("soundPunchMiss").volume);
		Assert.Equal(0, FrameOf("button.music"));
		Assert.Equal(0, FrameOf("button.sound"));
		// The Facebook tap is captured so its OpenURL line can be checked after the options board
		// closes.
		string output = Printed(() => Tap("button.facebook"));
		Tap("button.options");
		Wait(1.1f);
		Assert.Equal(new Vector3(-285, 260, 0), Position("button.music"));
		Assert.Contains("OpenURL https://www.facebook.com/", output);
	}

	[Fact]
	public void TrainingBoardsOpenCloseAndDisableTheirBackground()
	{
		Tap("button.training");
		Assert.Equal(-1300, CameraY);
		Tap("button.training1");
		Wait(1.1f);
		Assert.Equal(0, Position("board.t1").x);
		Assert.Equal(2, Object("button.goBack").layer);
		Tap("button.training2");
		Wait(1.1f);
		// Opening a second board while the first is up does nothing: board.t2 stays at its hidden
		// 900.
		Assert.Equal(900, Position("board.t2").x);
		Tap("button.t1cancel");
		Wait(1.1f);
		Assert.Equal(-900, Position("board.t1").x);
		// Closing board t1 hides it to the left at -900 and returns the other training buttons to
		// layer 0.
		Assert.Equal(0, Object("button.training2").layer);
		Tap("button.goBack");
		Assert.Equal(0, CameraY);
	}

	[Fact]
	public void EscapeGoesBackAsEachSceneSays()
	{
		Tap("button.training");
		Tap("button.training3");
		Tap("button.playDuck");
		// Each Escape steps back one level: from the duck game to the training camera at -1300,
		// then to the menu at 0.
		PlayerLoop.KeyUp(KeyCode.Escape);
		Assert.Equal(-1300, CameraY);
		PlayerLoop.KeyUp(KeyCode.Escape);
		Assert.Equal(0, CameraY);
		Tap("moreCoin");
		Wait(1.1f);
		Assert.Equal(0, Position("boardShop").x);
		PlayerLoop.KeyUp(KeyCode.Escape);
		Wait(1.1f);
		Assert.Equal(-800, Position("boardShop").x);
		Tap("moreStats");
		Wait(1.1f);
		PlayerLoop.KeyUp(KeyCode.Escape);
		Wait(1.1f);
		Assert.Equal(-800, Position("boardStore").x);
		// Escape sets quit only once every board is closed.
		Assert.False(PlayerLoop.quit);
		PlayerLoop.KeyUp(KeyCode.Escape);
		Assert.True(PlayerLoop.quit);
	}

	[Fact]
	public void TheCheatAddsFiveThousandCoinsAndSavesThem()
	{
		Tap("button.cheat");
		Assert.Equal("5200", Text("display.XP"));
		Assert.Equal(5200, PlayerPrefs.GetInt("Coins", 0));
	}

	[Fact]
	public void TheTypedNameStandsOnTheCharacter()
	{
		// TypeText comes before ShowKeyboard so the keyboard hands back the text Rocky for the
		// name mesh.
		PlayerLoop.TypeText("Rocky");
		camera.SendMessage("ShowKeyboard");
		Assert.Equal("Rocky", Game.CharName.GetComponent<TextMesh>().text);
	}
}
