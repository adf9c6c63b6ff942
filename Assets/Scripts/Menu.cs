/*
 * Runs the main menu as a small state machine on menu_status: 0 is the title screen, 1 picks the
 * game mode, 2 picks the engine strength, and 5 lists puzzles in pages of nine. Start restores
 * saved skin, background, sound and strength from PlayerPrefs and loads every non-blank line of
 * the zadachi text into Global as one puzzle each. OnGUI redraws the current screen on each call,
 * and the start buttons fill Global and JsJester.Js_maxDepth before loading the "preloud" scene. A
 * separate timer rotates which of 23 ad buttons fills a single slot on the title screen.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour
{
	/// <summary>
	/// 0 is the title, 1 the mode screen, 2 the strength screen and 5 the puzzle grid; any other
	/// value draws only fon_.
	/// </summary>
	public int menu_status;

	public Texture2D fon_;
	public Texture2D fon_2;
	public Texture2D fon_3;

	public GUIStyle newgame;

	public GUIStyle continue_;

	public GUIStyle opt_skins;
	public GUIStyle opt_bkg;
	public GUIStyle PJ;
	public GUIStyle More_Games;
	public GUIStyle twet_;
	public GUIStyle FB_;

	/// <summary>
	/// Selects which adv_ style and link the title screen shows; values above 22 all show adv_23.
	/// </summary>
	public int adv_num;
	/// <summary>
	/// Seconds of repaint time since the last ad change.
	/// </summary>
	public float adv_time;
	public GUIStyle rate_me;

	public GUIStyle adv_01;
	public GUIStyle adv_02;
	public GUIStyle adv_03;
	public GUIStyle adv_04;
	public GUIStyle adv_05;
	public GUIStyle adv_06;
	public GUIStyle adv_07;
	public GUIStyle adv_08;
	public GUIStyle adv_09;
	public GUIStyle adv_10;
	public GUIStyle adv_11;
	public GUIStyle adv_12;
	public GUIStyle adv_13;
	public GUIStyle adv_14;
	public GUIStyle adv_15;
	public GUIStyle adv_16;
	public GUIStyle adv_17;
	public GUIStyle adv_18;
	public GUIStyle adv_19;
	public GUIStyle adv_20;
	public GUIStyle adv_21;
	public GUIStyle adv_22;
	public GUIStyle adv_23;

	public float scale;
	public float x_poz;
	public float y_poz;
	public float ScW;
	public float ScH;
	
	public GUIStyle to_left;
	public GUIStyle to_right;
	
	public GUIStyle Go_next;
	public GUIStyle Go_back;

	/// <summary>
	/// 1 plays white, 2 plays black and 3 opens the puzzle list; the wrap at the top of the mode
	/// screen keeps it in 1..3.
	/// </summary>
	public int Num_type = 1;
	public GUIStyle type_2pl;
	public GUIStyle type_W;
	public GUIStyle type_B;
	public GUIStyle type_Zadachnik;



	/// <summary>
	/// Holds the search setting given to JsJester.Js_maxDepth; the strength screen keeps it in
	/// 700..900 in steps of 50.
	/// </summary>
	public int Num_scill = 3;
	public GUIStyle Skill_1;
	public GUIStyle Skill_2;
	public GUIStyle Skill_3;
	public GUIStyle Skill_4;
	public GUIStyle Skill_5;
	public GUIStyle Skill_6;

	public int Num_skyn = 1;
	public int Num_bk = 1;
	public int Num_sound = 1;

	public int Num_Zgame;
	public int kolvo_z;
	/// <summary>
	/// Zero-based page of the puzzle grid; page p covers puzzles 9p+1 to 9p+9.
	/// </summary>
	public int list_next;
	public GUIStyle podlozka_zadach;
	public Texture2D podlozka_zadach_off;
	public TextAsset zadachi;

	public virtual void Start()
	{
		ScW = Screen.width;
		ScH = Screen.height;
		// All sizes are given for a 1280-unit-tall screen, so on a 640-pixel-tall screen scale is
		// 0.5 and every rect halves.
		scale = ScH / 1280f;
		// The upper bound is exclusive, so the first ad is 1..22, while later picks in OnGUI use
		// 1..23.
		adv_num = Random.Range(1, 23);
		// A missing key reads as 0 and is raised to 1 below; the strength screen later wraps that
		// 1 to 900.
		Num_scill = PlayerPrefs.GetInt("Num_scill");
		// A stored 0 cannot be told apart from a missing key, so the default 1 is kept; sound uses
		// HasKey instead because 0 there means off.
		if (PlayerPrefs.GetInt("Num_skyn") != 0)
		{
			Num_skyn = PlayerPrefs.GetInt("Num_skyn");
		}
		if (PlayerPrefs.GetInt("Num_bk") != 0)
		{
			Num_bk = PlayerPrefs.GetInt("Num_bk");
		}
		if (PlayerPrefs.HasKey("Num_sound"))
		{
			Num_sound = PlayerPrefs.GetInt("Num_sound");
		}
		if (Num_scill < 1)
		{
			Num_scill = 1;
		}
		Global.skin_figure = Num_skyn;
		Global.skin_on = Num_bk;
		// Writing the values back means the later PlayerPrefs reads in OnGUI return the same
		// nonzero values even on a first run.
		PlayerPrefs.SetInt("Num_skyn", Num_skyn);
		PlayerPrefs.SetInt("Num_bk", Num_bk);
		// Splitting on both CR and LF and dropping empties gives one entry per non-blank line
		// whatever the line endings, so max_z is the puzzle count.
		Global.lines_z = zadachi.text.Split(new char[] {'\r', '\n'}, System.StringSplitOptions.RemoveEmptyEntries);
		Global.max_z = Global.lines_z.Length;
	}

	public virtual void OnGUI()
	{
		Global.sound = Num_sound;
		// OnGUI runs for Layout and Repaint events each frame; counting only on Repaint adds
		// deltaTime once per frame.
		if (Event.current.type == EventType.Repaint)
			adv_time += Time.deltaTime;
		// After 20 seconds a new ad in 1..23 is drawn, and the same one can be picked again.
		if (adv_time > 20)
		{
			adv_num = Random.Range(1, 24);
			adv_time = 0;
		}
		// fon_ is the backdrop for every screen except the title; the puzzle grid paints fon_2
		// over it.
		if (menu_status != 0)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fon_);
		}
		if (menu_status == 0)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fon_3);
			// Rects are centered horizontally by subtracting half their width from Screen.width /
			// 2; vertical positions scale down from the top.
			if (GUI.Button(new Rect((Screen.width / 2) - (((511 * scale) / 2)), 950 * scale, 511 * scale, 158 * scale), string.Empty, newgame))
			{
				menu_status = 1;
			}
			// Continue appears only when Save_Chess holds a saved game.
			if (PlayerPrefs.GetString("Save_Chess") != string.Empty)
			{
				if (GUI.Button(new Rect((Screen.width / 2) - (((209 * scale) * 1.8f / 2)), 735 * scale, (209 * scale) * 1.8f, (111 * scale) * 1.8f), string.Empty, continue_))
				{
					// Restores strength, skins and side from PlayerPrefs and sets new_game_poz to
					// 1, unlike 0 for a fresh game and 2 for a puzzle, before loading preloud.
					JsJester.Js_maxDepth = PlayerPrefs.GetInt("Num_scill");
					Global.skin_figure = PlayerPrefs.GetInt("Num_skyn");
					Global.skin_on = PlayerPrefs.GetInt("Num_bk");
					Global.player_wite = PlayerPrefs.GetInt("Save_wite");
					Global.new_game_poz = 1;
					Global.game_play_num = 1;
					Application.LoadLevel("preloud");
				}
			}
			// These title-screen buttons open fixed external pages in the browser and do not
			// change menu state.
			if (GUI.Button(new Rect((Screen.width / 2) + (250 * scale), 200 * scale, (58 * scale) * 1.8f, (58 * scale) * 1.8f), string.Empty, twet_))
			{
				Application.OpenURL("https://twitter.com/ExampleGames");
			}
			if (GUI.Button(new Rect((Screen.width / 2) + (120 * scale), 200 * scale, (58 * scale) * 1.8f, (58 * scale) * 1.8f), string.Empty, FB_))
			{
				Application.OpenURL("http://www.facebook.com/ExampleGames");
			}
			if (GUI.Button(new Rect(20 * scale, 20 * scale, (97 * scale) * 1.8f, (89 * scale) * 1.8f), string.Empty, rate_me))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.chess");
			}
			if (GUI.Button(new Rect(20 * scale, 215 * scale, (122 * scale) * 1.5f, (76 * scale) * 1.5f), string.Empty, PJ))
			{
				Application.OpenURL("http://www.games.example/android.html");
			}
			if (GUI.Button(new Rect(20 * scale, 385 * scale, (123 * scale) * 1.5f, (94 * scale) * 1.5f), string.Empty, More_Games))
			{
				Application.OpenURL("http://games.example/android/moregames.html");
			}
			// Only the block matching adv_num draws, so one ad button occupies the shared slot.
			if (adv_num == 1)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_01))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_01.html");
				}
			}
			if (adv_num == 2)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_02))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_02.html");
				}
			}
			if (adv_num == 3)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_03))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_03.html");
				}
			}
			if (adv_num == 4)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_04))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_04.html");
				}
			}
			if (adv_num == 5)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_05))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_05.html");
				}
			}
			if (adv_num == 6)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_06))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_06.html");
				}
			}
			if (adv_num == 7)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_07))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_07.html");
				}
			}
			if (adv_num == 8)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_08))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_08.html");
				}
			}
			if (adv_num == 9)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_09))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_09.html");
				}
			}
			if (adv_num == 10)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_10))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_10.html");
				}
			}
			if (adv_num == 11)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_11))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_11.html");
				}
			}
			if (adv_num == 12)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_12))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_12.html");
				}
			}
			if (adv_num == 13)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_13))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_13.html");
				}
			}
			if (adv_num == 14)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_14))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_14.html");
				}
			}
			if (adv_num == 15)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_15))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_15.html");
				}
			}
			if (adv_num == 16)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_16))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_16.html");
				}
			}
			if (adv_num == 17)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_17))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_17.html");
				}
			}
			if (adv_num == 18)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_18))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_18.html");
				}
			}
			if (adv_num == 19)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_19))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_19.html");
				}
			}
			if (adv_num == 20)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_20))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_20.html");
				}
			}
			if (adv_num == 21)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_21))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_21.html");
				}
			}
			if (adv_num == 22)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_22))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_22.html");
				}
			}
			// Catches 23, the top of the 1..23 range picked by the timer above.
			if (adv_num > 22)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (190 * scale), 380 * scale, 161 * scale, 161 * scale), string.Empty, adv_23))
				{
					Application.OpenURL("http://games.example/androidstatic/adv_23.html");
				}
			}
		}
		if (menu_status == 1)
		{
			// The wrap runs before drawing, so an arrow press that moves Num_type to 0 or 4 is
			// corrected on the next OnGUI call; for example, 3 plus right becomes 4 and then 1.
			if (Num_type > 3)
			{
				Num_type = 1;
			}
			if (Num_type < 1)
			{
				Num_type = 3;
			}
			if (Num_type == 1)
			{
				GUI.Label(new Rect((Screen.width / 2) - (((516 * scale) / 2)), 100 * scale, 516 * scale, 493 * scale), string.Empty, type_W);
				// Showing a mode also commits it to Global, so leaving with Go_next keeps
				// whichever side was last shown: player_wite 1 for white, -1 for black.
				Global.new_game_poz = 0;
				Global.player_wite = 1;
			}
			if (Num_type == 2)
			{
				GUI.Label(new Rect((Screen.width / 2) - (((516 * scale) / 2)), 100 * scale, 516 * scale, 493 * scale), string.Empty, type_B);
				Global.new_game_poz = 0;
				Global.player_wite = -1;
			}
			if (Num_type == 3)
			{
				GUI.Label(new Rect((Screen.width / 2) - (((516 * scale) / 2)), 100 * scale, 516 * scale, 493 * scale), string.Empty, type_Zadachnik);
				// Puzzle mode gets its own Go_next that jumps to the grid, which is why the shared
				// Go_next below skips Num_type 3.
				if (GUI.Button(new Rect((Screen.width / 2) - (((209 * scale) * 1.5f / 2)), 700 * scale, (209 * scale) * 1.5f, (111 * scale) * 1.5f), string.Empty, Go_next))
				{
					menu_status = 5;
				}
			}
			if (Num_type == 4)
			{
				GUI.Label(new Rect((Screen.width / 2) - (((516 * scale) / 2)), 100 * scale, 516 * scale, 493 * scale), string.Empty, type_2pl);
			}
			if (GUI.Button(new Rect((Screen.width / 2) - (290 * scale), 280 * scale, 118 * scale, 133 * scale), string.Empty, to_left))
			{
				Num_type--;
			}
			if (GUI.Button(new Rect((Screen.width / 2) + (180 * scale), 280 * scale, 118 * scale, 133 * scale), string.Empty, to_right))
			{
				Num_type++;
			}
			if (Num_type != 3)
			{
				if (GUI.Button(new Rect((Screen.width / 2) - (((209 * scale) * 1.5f / 2)), 700 * scale, (209 * scale) * 1.5f, (111 * scale) * 1.5f), string.Empty, Go_next))
				{
					menu_status = 2;
				}
			}
			// Returns to the title screen; Num_type is kept for the next visit.
			if (GUI.Button(new Rect((Screen.width / 2) - (((208 * scale) * 1.5f / 2)), 920 * scale, (208 * scale) * 1.5f, (79 * scale) * 1.5f), string.Empty, Go_back))
			{
				menu_status = 0;
			}
		}
		if (menu_status == 2)
		{
			// Wraps the strength to 700..900: 900 plus right gives 950 and then 700, 700 plus left
			// gives 650 and then 900, and a loaded value of 1 becomes 900.
			if (Num_scill > 900)
			{
				Num_scill = 700;
			}
			if (Num_scill < 700)
			{
				Num_scill = 900;
			}
			if (Num_scill == 50)
			{
				GUI.Label(new Rect((Screen.width / 2) - (((488 * scale) / 2)), 100 * scale, 488 * scale, 484 * scale), string.Empty, Skill_1);
			}
			// Each allowed step has its own picture, from Skill_2 for 700 through Skill_6 for 900.
			if (Num_scill == 700)
			{
				GUI.Label(new Rect((Screen.width / 2) - (((488 * scale) / 2)), 100 * scale, 488 * scale, 484 * scale), string.Empty, Skill_2);
			}
			if (Num_scill == 750)
			{
				GUI.Label(new Rect((Screen.width / 2) - (((488 * scale) / 2)), 100 * scale, 488 * scale, 484 * scale), string.Empty, Skill_3);
			}
			if (Num_scill == 800)
			{
				GUI.Label(new Rect((Screen.width / 2) - (((488 * scale) / 2)), 100 * scale, 488 * scale, 484 * scale), string.Empty, Skill_4);
			}
			if (Num_scill == 850)
			{
				GUI.Label(new Rect((Screen.width / 2) - (((488 * scale) / 2)), 100 * scale, 488 * scale, 484 * scale), string.Empty, Skill_5);
			}
			if (Num_scill == 900)
			{
				GUI.Label(new Rect((Screen.width / 2) - (((488 * scale) / 2)), 100 * scale, 488 * scale, 484 * scale), string.Empty, Skill_6);
			}
			if (GUI.Button(new Rect((Screen.width / 2) - (310 * scale), 220 * scale, 118 * scale, 133 * scale), string.Empty, to_left))
			{
				Num_scill -= 50;
			}
			if (GUI.Button(new Rect((Screen.width / 2) + (200 * scale), 220 * scale, 118 * scale, 133 * scale), string.Empty, to_right))
			{
				Num_scill += 50;
			}
			// Starts a new game at the chosen depth, saves the strength for the next launch and
			// loads preloud; new_game_poz and player_wite still carry what the mode screen set.
			if (GUI.Button(new Rect((Screen.width / 2) - (((209 * scale) * 1.5f / 2)), 700 * scale, (209 * scale) * 1.5f, (111 * scale) * 1.5f), string.Empty, Go_next))
			{
				Global.game_play_num = 1;
				JsJester.Js_maxDepth = Num_scill;
				// Skins come from PlayerPrefs, which Start and the options panel keep in step with
				// Global.
				Global.skin_figure = PlayerPrefs.GetInt("Num_skyn");
				Global.skin_on = PlayerPrefs.GetInt("Num_bk");
				PlayerPrefs.SetInt("Num_scill", Num_scill);
				PlayerPrefs.Save();
				Application.LoadLevel("preloud");
			}
			if (GUI.Button(new Rect((Screen.width / 2) - (((208 * scale) * 1.5f / 2)), 920 * scale, (208 * scale) * 1.5f, (79 * scale) * 1.5f), string.Empty, Go_back))
			{
				menu_status = 1;
			}
		}
		if (menu_status == 5)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fon_2);
			if (GUI.Button(new Rect((Screen.width / 2) - (((208 * scale) * 1.5f / 2)), 920 * scale, (208 * scale) * 1.5f, (79 * scale) * 1.5f), string.Empty, Go_back))
			{
				menu_status = 1;
			}
			// The next-page arrow shows only when more than nine puzzles remain from this page on;
			// with 20 puzzles, pages 0 and 1 have it and page 2 shows puzzles 19 and 20.
			if ((Global.max_z - (list_next * 9)) > 9)
			{
				if (GUI.Button(new Rect((Screen.width / 2) + (150 * scale), 650 * scale, 118 * scale, 133 * scale), string.Empty, to_right))
				{
					list_next++;
				}
			}
			if (list_next > 0)
			{
				if (GUI.Button(new Rect((Screen.width / 2) - (260 * scale), 650 * scale, 118 * scale, 133 * scale), string.Empty, to_left))
				{
					list_next--;
				}
			}
			// The cell index is column + 3*row + 9*list_next, zero-based, and its label is index +
			// 1; for page 1, row 2, column 1 the index is 16 and the label is 17.
			for (int row = 0; row < 3; row++)
			{
				for (int column = 0; column < 3; column++)
				{
					// Cells past the last puzzle are left blank.
					if (Global.max_z >= (1 + column) + (row * 3) + (9 * list_next))
					{
						// Puzzles numbered up to Global.Zadachnik_open are playable buttons; later
						// ones show the locked texture.
						if (Global.Zadachnik_open >= (1 + column) + (row * 3) + (9 * list_next))
						{
							// The x offset is (640 - 470*column)/2 reference units from center:
							// 320 left, 85 left and 150 right for columns 0, 1 and 2; rows step
							// down by 200.
							if (GUI.Button(new Rect((Screen.width / 2) - ((((640 - (470 * column)) * scale) / 2)), (30 + (200 * row)) * scale, 170 * scale, 170 * scale), string.Empty + ((1 + column) + (row * 3) + (9 * list_next)), podlozka_zadach))
							{
								// Passes the zero-based index and the puzzle's text line; puzzles
								// always run at depth 900 with the player as white, new_game_poz 2
								// and game_play_num 2.
								Global.num_line = (column + (row * 3)) + (9 * list_next);
								Global.lines_game = Global.lines_z[(column + (row * 3)) + (9 * list_next)];
								JsJester.Js_maxDepth = 900;
								Global.new_game_poz = 2;
								Global.player_wite = 1;
								Debug.Log("Game num: " + ((column + (row * 3)) + (9 * list_next)));
								Debug.Log("Game code: " + Global.lines_z[(column + (row * 3)) + (9 * list_next)]);
								Global.game_play_num = 2;
								Global.skin_figure = PlayerPrefs.GetInt("Num_skyn");
								Global.skin_on = PlayerPrefs.GetInt("Num_bk");
								Application.LoadLevel("preloud");
							}
						}
						else
						{
							GUI.DrawTexture(new Rect((Screen.width / 2) - ((((640 - (470 * column)) * scale) / 2)), (30 + (200 * row)) * scale, 170 * scale, 170 * scale), podlozka_zadach_off);
						}
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}

	public Menu() {}
	
}
