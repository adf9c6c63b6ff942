/*
 * Plays the scenes through Host commands the way a player would, and checks the drawn controls,
 * Global statics, PlayerPrefs and script fields after each step. Every test starts with
 * PlayerPrefs.DeleteAll, and some also set the Global statics they depend on, because values carry
 * over from one test to the next. Open runs the start-up splash load, the asked-for scene and 0.1
 * s (three frames), so Start and a first OnGUI have run before any check.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
	/// <summary>
	/// 0.033 s rounds to exactly one frame of 1/30 s.
	/// </summary>
	const string oneFrame = "wait 0.033";

	// Starts the program, loads a scene and runs it for a few frames.
	static Host Open(string scene)
	{
		Host host = new Host();
		host.Command("load " + scene);
		host.Command("wait 0.1");
		return host;
	}

	static T Script<T>(string name) where T : Component
	{
		// A missing name makes Find return null, so the test fails with a NullReferenceException.
		return GameObject.Find(name).GetComponent<T>();
	}

	static bool Active(string name)
	{
		return GameObject.Find(name).active;
	}

	// The board code's move (1) or undo (-1) in a puzzle, taken in one frame.
	static void Move(Host host, int hod)
	{
		// The value goes through Host.Set by reflection. The frame that follows lets the scripts
		// react to it.
		host.Command("set hod_zadacha " + hod);
		host.Command(oneFrame);
	}

	static int Count(Host host, string name)
	{
		// Counts the last frame's controls by style or text: 0 means the control was not drawn, 1
		// means it was drawn once.
		return host.controls.FindAll(c => c.style == name || c.text == name).Count;
	}

	static string Printed(Host host, params string[] commands)
	{
		// Output is captured only for these commands, and the old writer is restored even if a
		// command throws.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string command in commands)
				host.Command(command);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	[Fact]
	public void SplashDrawsTheLogoAndLoadsMenuAfterItsTimeOrOnAKey()
	{
		PlayerPrefs.DeleteAll();
		Host host = new Host();
		// 2.9 s is 87 frames and the splash is still up. The next 0.2 s (6 frames) passes the
		// switch, so the switch lies between those counts.
		host.Command("wait 2.9");
		Assert.Equal("logo", host.scene);
		GUIControl logo = host.controls.Find(c => c.style == "logo");
		// The logo image fills the whole 720 x 1280 screen.
		Assert.Equal(720, logo.rect.width);
		Assert.Equal(1280, logo.rect.height);
		host.Command("wait 0.2");
		Assert.Equal("menu", host.scene);

		host = new Host();
		// A key press alone loads the menu within the first frame.
		host.Command("key");
		Assert.Equal("menu", host.scene);
	}

	[Fact]
	public void PreloaderWaitsForItsButtonAfterItsTime()
	{
		PlayerPrefs.DeleteAll();
		Host host = Open("preloud");
		host.Command("wait 2.8");
		// After 2.9 s in all, no button is shown yet. After 4.9 s it is shown, but the scene waits
		// for the click.
		Assert.Equal(0, Count(host, "button"));
		host.Command("wait 2");
		Assert.Equal("preloud", host.scene);
		host.Command("click button");
		Assert.Equal("game", host.scene);
	}

	[Fact]
	public void MenuTakesTheSavedSettingsOrKeepsTheDefaults()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Num_skyn", 4);
		PlayerPrefs.SetInt("Num_bk", 2);
		PlayerPrefs.SetInt("Num_sound", 0);
		PlayerPrefs.SetInt("Num_scill", 800);
		// Sound is set opposite to the saved 0, so the check proves the menu read the saved value.
		Global.sound = 1;
		Host host = Open("menu");
		Assert.Equal(4, Global.skin_figure);
		Assert.Equal(2, Global.skin_on);
		Assert.Equal(0, Global.sound);
		host.Command("click newgame");
		host.Command("click Go_next");
		// A saved skill of 800 is shown as Skill_4. With nothing saved, the same screen shows
		// Skill_6.
		Assert.Equal(1, Count(host, "Skill_4"));

		PlayerPrefs.DeleteAll();
		Global.sound = 0;
		host = Open("menu");
		Assert.Equal(1, Global.skin_figure);
		Assert.Equal(1, Global.skin_on);
		Assert.Equal(1, Global.sound);
		host.Command("click newgame");
		host.Command("click Go_next");
		Assert.Equal(1, Count(host, "Skill_6"));
	}

	[Fact]
	public void MenuLinksAndTheAdOpenTheirUrls()
	{
		PlayerPrefs.DeleteAll();
		Host host = Open("menu");
		// The ad's style is read from whatever adv_ control was drawn, and its URL is built from
		// that name.
		string ad = host.controls.Find(c => c.style.StartsWith("adv_")).style;
		string printed = Printed(host, "click rate_me", "click twet_", "click " + ad);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.chess", printed);
		Assert.Contains("OpenURL https://twitter.com/ExampleGames", printed);
		Assert.Contains("OpenURL http://games.example/androidstatic/" + ad + ".html", printed);
		Assert.Equal("menu", host.scene);
	}

	[Fact]
	public void NewGameStepsThroughSideAndSkillAndStartsTheGame()
	{
		PlayerPrefs.DeleteAll();
		// Set to 2 first, so the later check shows that a new game resets it to 1.
		Global.game_play_num = 2;
		JsJester.Js_maxDepth = 0;
		Host host = Open("menu");
		host.Command("click newgame");
		Assert.Equal(1, Count(host, "type_W"));
		Assert.Equal(1, Global.player_wite);
		Assert.Equal(0, Global.new_game_poz);
		host.Command("click to_right");
		Assert.Equal(1, Count(host, "type_B"));
		Assert.Equal(-1, Global.player_wite);
		host.Command("click to_right");
		host.Command("click to_right");
		// Three steps right from type_W return to type_W, and one step left gives type_Zadachnik,
		// so the choices wrap round W, B and Zadachnik.
		Assert.Equal(1, Count(host, "type_W"));
		host.Command("click to_left");
		Assert.Equal(1, Count(host, "type_Zadachnik"));
		host.Command("click to_right");
		host.Command("click Go_next");
		Assert.Equal(1, Count(host, "Skill_6"));
		host.Command("click to_right");
		Assert.Equal(1, Count(host, "Skill_2"));
		host.Command("click to_left");
		Assert.Equal(1, Count(host, "Skill_6"));
		host.Command("click Go_back");
		Assert.Equal(1, Count(host, "type_W"));
		host.Command("click Go_back");
		Assert.Equal(1, Count(host, "newgame"));
		host.Command("click newgame");
		host.Command("click Go_next");
		// One step left of the default Skill_6 gives depth 850. The depth goes to the engine and
		// to Num_scill, and the preloader follows.
		host.Command("click to_left");
		host.Command("click Go_next");
		Assert.Equal(850, JsJester.Js_maxDepth);
		Assert.Equal(1, Global.game_play_num);
		Assert.Equal(850, PlayerPrefs.GetInt("Num_scill"));
		Assert.Equal("preloud", host.scene);
	}

	[Fact]
	public void ContinueShowsOnlyForASavedGameAndRestoresIt()
	{
		PlayerPrefs.DeleteAll();
		Host host = Open("menu");
		Assert.Equal(0, Count(host, "continue_"));

		PlayerPrefs.SetString("Save_Chess", "saved");
		PlayerPrefs.SetInt("Num_scill", 750);
		PlayerPrefs.SetInt("Num_skyn", 3);
		PlayerPrefs.SetInt("Num_bk", 2);
		PlayerPrefs.SetInt("Save_wite", -1);
		Global.player_wite = 1;
		Global.new_game_poz = 0;
		Global.game_play_num = 2;
		// One frame lets the menu redraw after the saved game appears in PlayerPrefs.
		host.Command(oneFrame);
		host.Command("click continue_");
		Assert.Equal(750, JsJester.Js_maxDepth);
		Assert.Equal(3, Global.skin_figure);
		Assert.Equal(2, Global.skin_on);
		Assert.Equal(-1, Global.player_wite);
		// Continuing sets new_game_poz to 1 and takes the saved side, skill and skins from
		// PlayerPrefs.
		Assert.Equal(1, Global.new_game_poz);
		Assert.Equal(1, Global.game_play_num);
		Assert.Equal("preloud", host.scene);
	}

	[Fact]
	public void PuzzleBookPagesThroughTheShippedPuzzlesAndStartsOne()
	{
		PlayerPrefs.DeleteAll();
		Global.Zadachnik_open = 1;
		Global.game_play_num = 1;
		Global.new_game_poz = 0;
		JsJester.Js_maxDepth = 0;
		Host host = Open("menu");
		host.Command("click newgame");
		host.Command("click to_left");
		host.Command("click Go_next");
		Assert.Equal(1, Count(host, "1"));
		// Page one shows puzzle 1 among eight podlozka_zadach_off tiles. The next page has one
		// tile and no to_right, so it is the last.
		Assert.Equal(8, Count(host, "podlozka_zadach_off"));
		host.Command("click to_right");
		Assert.Equal(1, Count(host, "podlozka_zadach_off"));
		Assert.Equal(0, Count(host, "to_right"));
		host.Command("click to_left");
		host.Command("click 1");
		// Choosing puzzle 1 loads the first line of the shipped file at line index 0, and sets
		// depth 900 and new_game_poz 2.
		Assert.Equal(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "zadachi.txt"))[0], Global.lines_game);
		Assert.Equal(0, Global.num_line);
		Assert.Equal(2, Global.game_play_num);
		Assert.Equal(2, Global.new_game_poz);
		Assert.Equal(900, JsJester.Js_maxDepth);
		Assert.Equal("preloud", host.scene);
	}

	[Fact]
	public void OptionsPanelSlidesAndSavesSkinsBoardAndSound()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Num_skyn", 8);
		PlayerPrefs.SetInt("Num_bk", 3);
		Global.opt_game = false;
		Host host = Open("game");
		Option_game options = Script<Option_game>("Option_game");
		host.Command("click option");
		Assert.True(Global.opt_game);
		host.Command("wait 140");
		// 140 s lets the slide finish: viezd is 0 with the panel open and 683 once it has closed.
		Assert.Equal(0, options.viezd);
		host.Command("click opt_skins");
		// Skins wrap from the saved 8 to 1, and the board from 3 to 1. Each change is saved at
		// once.
		Assert.Equal(1, Global.skin_figure);
		Assert.Equal(1, PlayerPrefs.GetInt("Num_skyn"));
		host.Command("click opt_bkg");
		Assert.Equal(1, Global.skin_on);
		Assert.Equal(1, PlayerPrefs.GetInt("Num_bk"));
		host.Command("click sound_on");
		Assert.Equal(0, Global.sound);
		Assert.Equal(0, PlayerPrefs.GetInt("Num_sound"));
		host.Command("load game");
		host.Command(oneFrame);
		// After a reload, sound stays 0 as read back from PlayerPrefs.
		Assert.Equal(0, Global.sound);
		options = Script<Option_game>("Option_game");
		host.Command("wait 140");
		host.Command("click sound_off");
		Assert.Equal(1, Global.sound);
		Assert.Equal(1, PlayerPrefs.GetInt("Num_sound"));
		// A tap at pixel 360, 300 closes the panel with no named control clicked.
		host.Command("tap 360 300");
		Assert.False(Global.opt_game);
		host.Command("wait 140");
		Assert.Equal(683, options.viezd);

		host.Command("click option");
		host.Command("wait 140");
		host.Command("click Go_back");
		Assert.False(Global.opt_game);
		Assert.Equal("menu", host.scene);
	}

	[Fact]
	public void OpponentFigureFollowsTheSavedSkillOrThePuzzle()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Num_scill", 800);
		Global.game_play_num = 1;
		Open("game");
		// A saved skill of 800 shows Pers_4. A puzzle (game_play_num 2) shows Pers_0 instead.
		Assert.True(Active("Pers_4"));
		Assert.False(Active("Pers_0"));

		Global.game_play_num = 2;
		Open("game");
		Assert.True(Active("Pers_0"));
		Assert.False(Active("Pers_4"));
	}

	[Fact]
	public void PuzzleMovesSpendStarsAndAnUndoGivesOneBack()
	{
		PlayerPrefs.DeleteAll();
		Global.game_play_num = 2;
		Global.hod_zadacha = 0;
		Host host = Open("game");
		Pers_on_off score = Script<Pers_on_off>("Pers_on_off");
		Assert.True(Active("Star_1") && Active("Num_2"));
		// Two moves from the start leave star_all 2 and nam_over 3. An undo gives one star back,
		// to 3, with nam_over 1. Four more moves reach 1 and 2, and two after that reach 0 and 4.
		Move(host, 1);
		Assert.True(Active("Num_1") && !Active("Num_2"));
		Move(host, 1);
		Assert.Equal(2, score.star_all);
		Assert.Equal(3, score.nam_over);
		Assert.True(!Active("Star_1") && Active("Star_2") && Active("Num_3"));
		Move(host, -1);
		Assert.Equal(3, score.star_all);
		Assert.Equal(1, score.nam_over);
		Assert.True(Active("Star_1") && Active("Num_1"));
		for (int i = 0; i < 4; i++)
			Move(host, 1);
		Assert.Equal(1, score.star_all);
		Assert.Equal(2, score.nam_over);
		Assert.True(!Active("Star_2") && Active("Star_3"));
		Move(host, 1);
		Move(host, 1);
		Assert.Equal(0, score.star_all);
		Assert.Equal(4, score.nam_over);
		Assert.True(!Active("Star_3") && Active("Num_4"));
	}

	[Fact]
	public void PuzzleIsLostOnceItsStarsAndMovesAreSpent()
	{
		PlayerPrefs.DeleteAll();
		Global.game_play_num = 2;
		Global.hod_zadacha = 0;
		Global.lose_zadacha = false;
		Host host = Open("game");
		for (int i = 0; i < 10; i++)
			Move(host, 1);
		Assert.False(Global.lose_zadacha);
		// The eleventh move ends the puzzle, but lose_zadacha is set only on the frame after it.
		Move(host, 1);
		host.Command(oneFrame);
		Assert.True(Global.lose_zadacha);
		Assert.Equal(0, Global.zvezd_sum);
	}

	[Fact]
	public void PiecesShowTheirSkinOnceAnimationIsOffAndSwapItInOptions()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Num_skyn", 3);
		Global.skin_figure = 3;
		Global.anim_off = false;
		Global.opt_game = false;
		Host host = Open("game");
		Podmena white = Script<Podmena>("piece_e2");
		Podmena black = Script<Podmena>("piece_e7");
		// While animation is on, both the renderer and the skin's placeholder stay hidden.
		Assert.False(white.renderer.enabled);
		Assert.False(white.figura_W_3.active);
		host.Command("set anim_off true");
		host.Command(oneFrame);
		Assert.True(white.figura_W_3.active);
		Assert.False(white.figura_B_3.active);
		Assert.True(black.figura_B_3.active);
		host.Command("click option");
		host.Command("wait 140");
		host.Command("click opt_skins");
		Assert.False(white.figura_W_3.active);
		// One opt_skins click moves both pieces from skin 3 to skin 4 at once.
		Assert.True(white.figura_W_4.active);
		Assert.True(black.figura_B_4.active);
	}

	[Fact]
	public void BoardTakesTheTextureOfItsSkin()
	{
		PlayerPrefs.DeleteAll();
		Host host = Open("game");
		for (int skin = 1; skin <= 3; skin++)
		{
			host.Command("set skin_on " + skin);
			host.Command(oneFrame);
			// The texture names come from placeholders named after the script's fields, so skin n
			// shows texture_n.
			Assert.Equal("texture_" + skin, GameObject.Find("Board").renderer.material.mainTexture.name);
		}
	}

	[Fact]
	public void SideCameraWidensUntilTheBoardShowsAndMovesCoolDown()
	{
		PlayerPrefs.DeleteAll();
		Global.go_move = true;
		Host host = Open("game");
		UnityEngine.Camera side = GameObject.Find("CameraSide").camera;
		float size = side.orthographicSize;
		host.Command(oneFrame);
		// Each frame widens the size by 0.3, compared to three decimals.
		Assert.Equal(size + 0.3f, side.orthographicSize, 3);
		host.Command("wait 1");
		size = side.orthographicSize;
		host.Command("wait 1");
		Assert.Equal(size, side.orthographicSize);
		// Growth stops in the step that takes the size to 3 or more, the size at which the board
		// at y 3 first counts as in view.
		Assert.InRange(size, 3f, 3.3f);

		host.Command("set go_move false");
		host.Command("wait 0.4");
		Assert.False(Global.go_move);
		// go_move turns true again between 0.4 and 0.6 s after being cleared.
		host.Command("wait 0.2");
		Assert.True(Global.go_move);
	}

	[Fact]
	public void PieceSitsOnItsAnchorWhileMovesAreOn()
	{
		PlayerPrefs.DeleteAll();
		Global.go_move = false;
		Host host = Open("game");
		Position_figura offset = Script<Position_figura>("piece_e2");
		// The piece starts 2.5 in x and 0.5 in z from its anchor. It sits on the anchor while
		// go_move is on, and the offset comes back once go_move is off.
		Assert.Equal(2.5f, offset.poz_x);
		Assert.Equal(0.5f, offset.poz_z);
		host.Command("set go_move true");
		host.Command("wait 0.1");
		Assert.Equal(GameObject.Find("piece_e2_anchor").transform.position, offset.transform.position);
		Assert.Equal(0f, offset.poz_x);
		host.Command("set go_move false");
		host.Command(oneFrame);
		Assert.Equal(2.5f, offset.poz_x);
	}
}
