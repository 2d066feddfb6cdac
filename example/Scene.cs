// The host's part of the game's scene: one GameObject for each tag that the
// scripts look up or the player taps, with the components that the code reads.
// Blank placeholders: no art, no sound files.
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// Each of these gets a TextMesh, so scripts have text to write into.
	/// </summary>
	static readonly string[] texts = {
		"display.XP", "display.Health", "display.GameHealth", "display.Strength", "display.Agility", "display.mPunch", "display.mDefense", "display.mThunder",
		"duckLeft", "text.enemyHealthShow", "text.enemyHit", "text.fullHealth", "text.heroHealthShow", "text.heroHit", "text.mPunch", "text.mDefense",
		"text.mThunder", "text.xpAdd", "timeCounter.training1" };

	/// <summary>
	/// Each of these gets a scriptButton, so it can be tapped.
	/// </summary>
	static readonly string[] buttons = {
		"duck1", "Punch", "button.options", "button.music", "button.sound", "button.help", "button.facebook", "moreCoin", "button.training",
		"button.goBack", "button.closeShop", "button.training1", "button.training2", "button.training3", "button.t1cancel", "button.t2cancel",
		"button.t3cancel", "button.t1easy", "button.t1normal", "button.t1hard", "button.t2easy", "button.t2normal", "button.t2hard", "button.play",
		"button.t1again", "button.t1back", "button.t1cheers", "button.t2cheers", "button.t3cheers", "button.treasure", "button.treasureCancel",
		"button.spin", "button.playDuck", "moreStats", "skill.close", "button.buy1", "button.buy2", "button.buy3", "button.buy4", "button.buy5",
		"skill.1", "skill.2", "skill.3", "skill.4", "skill.5", "skill.6", "skill.7", "button.fight", "win.Button", "lose.Button", "button.mo",
		"button.mt", "button.mp", "button.md", "button.cheat", "button.restore", "board.play", "board.low.cancel", "board.restore.cancel",
		"winner.button", "tutorial1.cancel", "tutorial1.more", "tutorial2.more", "tutorial3.more", "tutorial.fightPlay", "power.cancel" };

	/// <summary>
	/// These get no components beyond what a new GameObject carries.
	/// </summary>
	static readonly string[] plain = {
		"Player", "Player.hand1", "Player.hand2", "backFight1", "backFight2", "board.low", "board.restore", "board.t1", "board.t2", "board.t3",
		"board.treasure", "boardShop", "boardStore", "display.CoinBoard", "lose.Board", "win.Board", "mainStatus", "power.board", "punch.hit",
		"punch.hit2", "t1.hand1", "t1.hand2", "t1.player", "t1.loseboard", "t1.winboard", "t2.hand1", "t2.hand2", "t2.player", "t2.winboard",
		"t3.hand1", "t3.hand2", "t3.player", "t3.winboard", "t1ending", "t1thunder", "thunder", "thunder2", "timetext.training1", "treasure",
		"tutorial.fight", "tutorial1.intro", "tutorial2.intro", "tutorial3.intro", "win.hand1", "win.hand2", "win.player", "winner.hand",
		"winner.thunder", "clouds1", "clouds2", "rain1", "rain2" };

	// Where the boards and buttons wait before the game slides them in.
	static readonly (string tag, float x, float y, float z)[] places = {
		("tutorial1.intro", 800, 0, 0), ("tutorial2.intro", 800, 0, 0), ("tutorial3.intro", 800, 0, 0), ("tutorial.fight", 800, 0, 0),
		("board.t1", -900, 0, 0), ("board.t2", 900, 0, 0), ("board.t3", -900, 0, 0), ("boardStore", -800, -55, 0), ("boardShop", -800, 0, 0),
		("board.restore", 800, 0, 0), ("board.low", 800, 0, 0), ("board.treasure", 800, 0, 0), ("win.Board", 800, 0, 0), ("lose.Board", -800, 0, 0),
		("t1.loseboard", -800, 0, -7), ("t1.winboard", 800, 0, -7), ("t2.winboard", 800, 0, -7), ("t3.winboard", 800, 0, -7),
		("power.board", 800, 0, 0), ("text.fullHealth", 800, 0, 0), ("button.music", -285, 260, 0), ("button.sound", -285, 260, 0),
		("button.help", -285, 260, 0), ("button.facebook", -285, 260, 0), ("button.mp", 0, 295, 0), ("button.md", 0, 200, 0),
		("button.mt", 0, 105, 0), ("mainStatus", 0, 470, 0), ("display.CoinBoard", 0, 555, 0), ("winner.hand", 0, -0.05f, 0),
		("text.xpAdd", 0, 480, 0), ("duck1", -500, 0, 0), ("Player", 0, -60, -2), ("Player.hand1", -0.15f, -0.04f, -1),
		("Player.hand2", 0.15f, -0.04f, -1) };

	/// <summary>
	/// These start with alpha 0.
	/// </summary>
	static readonly string[] transparent = {
		"t1ending", "t1thunder", "thunder", "thunder2", "winner.thunder", "punch.hit", "punch.hit2", "text.heroHit", "text.enemyHit", "text.xpAdd" };

	/// <summary>
	/// These start with their renderer disabled.
	/// </summary>
	static readonly string[] hidden = { "backFight2", "clouds2", "rain1", "rain2" };

	/// <summary>
	/// The tag is looked up before an object is created. A tag named in several lists, such as
	/// button.music in buttons and in the animated list, or duck1 in buttons and places, therefore
	/// becomes one object that gathers every component and setting.
	/// </summary>
	static GameObject Make(string tag)
	{
		return GameObject.FindGameObjectWithTag(tag) ?? new GameObject(tag);
	}

	/// <summary>
	/// The animation is a single row of the given number of columns, with useOneFrame set.
	/// </summary>
	static void Animate(string tag, int frames)
	{
		scriptAnimation animation = Make(tag).AddComponent<scriptAnimation>();
		animation.columnSize = frames;
		animation.rowSize = 1;
		animation.useOneFrame = true;
	}

	/// <summary>
	/// Each call makes a separate object with its renderer disabled. These objects are not fetched
	/// through Make, so the four buyers never share an object.
	/// </summary>
	static GameObject Buyer()
	{
		GameObject buyer = new GameObject("Untagged");
		buyer.renderer.enabled = false;
		return buyer;
	}

	// A new start of the program: an empty world, then the scene. Returns the camera.
	public static GameObject Build()
	{
		// Clearing first means a repeated Build starts from an empty world instead of Make finding
		// the previous run's objects.
		PlayerLoop.Clear();
		foreach (string tag in texts) Make(tag).AddComponent<TextMesh>();
		foreach (string tag in buttons) Make(tag).AddComponent<scriptButton>();
		foreach (string tag in plain) Make(tag);
		// pir1 to pir28 each get a two-frame animation.
		for (int i = 1; i <= 28; i++) Animate("pir" + i, 2);
		// For each i from 1 to 16, tileN gets 11 frames and tN gets 17, and both are also buttons.
		for (int i = 1; i <= 16; i++) {
			Animate("tile" + i, 11);
			Animate("t" + i, 17);
			Make("tile" + i).AddComponent<scriptButton>();
			Make("t" + i).AddComponent<scriptButton>();
		}
		for (int i = 1; i <= 7; i++) {
			Animate("punchTile" + i, 2);
			Make("punchTile" + i).AddComponent<scriptButton>();
		}
		Animate("t1lose", 4);
		// The enemy's body and hands share a 29-frame strip.
		foreach (string tag in new[] { "Enemy", "Enemy.hand1", "Enemy.hand2" }) Animate(tag, 29);
		foreach (string tag in new[] { "Hero", "Hero.hand1", "Hero.hand2", "Player.eyes", "button.music", "button.sound" }) Animate(tag, 2);
		// Hero and Enemy already exist from the animation step, so the stance script joins those
		// objects.
		foreach (string tag in new[] { "Hero", "Enemy" }) Make(tag).AddComponent<fightStanceScript>().Stress = 0.5f;
		Make("duck1").AddComponent<duckScript>();
		foreach (string tag in new[] { "clouds1", "clouds2", "rain1", "rain2" }) Make(tag).AddComponent<scriptParalalax>();
		// Unlike Animate, this sets totalFrames to 4 and leaves useOneFrame alone; the object also
		// rotates.
		GameObject decoration = Make("decoration");
		decoration.AddComponent<scriptRotate>();
		scriptAnimation sparkle = decoration.AddComponent<scriptAnimation>();
		sparkle.columnSize = 4;
		sparkle.rowSize = 1;
		sparkle.totalFrames = 4;
		// A single object carries both the ad script and the billing script.
		GameObject plugins = Make("plugins");
		plugins.AddComponent<admobScript>();
		plugins.AddComponent<InAppBillingScript>();

		// Positions, alphas and hidden renderers are applied after all components are added, so
		// they override the defaults of every object made above.
		foreach (var place in places) Make(place.tag).transform.localPosition = new Vector3(place.x, place.y, place.z);
		foreach (string tag in transparent) Make(tag).renderer.material.color = new Color(1, 1, 1, 0);
		foreach (string tag in hidden) Make(tag).renderer.enabled = false;

		// The camera carries GameManager and is returned, so Main's send command reaches it.
		GameObject camera = Make("MainCamera");
		camera.AddComponent<Camera>();
		GameManager game = camera.AddComponent<GameManager>();
		game.buyer1 = Buyer();
		game.buyer2 = Buyer();
		game.buyer3 = Buyer();
		game.buyer4 = Buyer();
		// CharName is created directly, not through Make, and GameManager receives only its
		// transform.
		GameObject charName = new GameObject("CharName");
		charName.AddComponent<TextMesh>();
		game.CharName = charName.transform;
		return camera;
	}
}
