/*
 * Draws an options strip along the bottom edge that slides sideways by viezd, where 0 is fully
 * open and 683 is closed, and lets the player cycle piece skins 1..8 and backgrounds 1..3, toggle
 * sound or go back to the menu scene. Each change goes to Global for immediate use and to
 * PlayerPrefs for Menu and later launches. Global.opt_game is the open flag: the tab flips it and
 * a press above the strip clears it.
 */
using UnityEngine;

[System.Serializable]
public class Option_game : MonoBehaviour
{
	public int menu_status;

	public Texture2D option_on;
	public GUIStyle option;

	public Texture2D fon_;
	public Texture2D fon_2;

	public GUIStyle continue_;

	public GUIStyle opt_skins;
	public GUIStyle opt_bkg;

	public float scale;
	public float x_poz;
	public float y_poz;
	public float ScW;
	public float ScH;

	public GUIStyle to_left;
	public GUIStyle to_right;

	public GUIStyle Go_next;
	public GUIStyle Go_back;

	public int Num_skyn = 1;
	public GUIStyle Skin_1;
	public GUIStyle Skin_2;
	public GUIStyle Skin_3;
	public GUIStyle Skin_4;
	public GUIStyle Skin_5;
	public GUIStyle Skin_6;
	public GUIStyle Skin_7;
	public GUIStyle Skin_8;

	public int Num_bk = 1;
	public GUIStyle bk_1;
	public GUIStyle bk_2;
	public GUIStyle bk_3;

	public int Num_sound = 1;
	public GUIStyle sound_on;
	public GUIStyle sound_off;

	public float viezd;
	public float speed;
	
	public Option_game()
	{
		Num_skyn = 1;
		Num_bk = 1;
		Num_sound = 1;
		speed = 5;
	}

	public virtual void Start()
	{
		// 683 reference units is the closed offset, which leaves only the 92-unit tab visible (775
		// - 683 = 92).
		viezd = 683;
		ScW = Screen.width;
		ScH = Screen.height;
		scale = ScH / 1280f;
		// GetInt returns 0 for a missing key, so a stored 0 is treated as unset and the default 1
		// stays; sound uses HasKey instead because 0 means off.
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
	}

	public virtual void OnGUI()
	{
		if (Global.opt_game)
		{
			if (Input.GetMouseButton(0))
			{
				// mousePosition counts from the bottom, so this closes the strip on a press above
				// its 190-unit height.
				if (Input.mousePosition.y > 190 * scale)
				{
					Global.opt_game = false;
				}
			}
		}
		Global.sound = Num_sound;
		GUI.DrawTexture(new Rect((Screen.width - (775 * scale)) + (viezd * scale), Screen.height - (190 * scale), 775 * scale, 186 * scale), option_on);
		if (GUI.Button(new Rect((Screen.width - (775 * scale)) + (viezd * scale), Screen.height - (195 * scale), 92 * scale, 186 * scale), string.Empty, option))
		{
			Global.opt_game = !Global.opt_game;
		}
		if (Global.opt_game)
		{
			// OnGUI runs for several events per frame; moving only on Repaint advances the slide
			// once per frame.
			if (Event.current.type == EventType.Repaint)
				viezd -= speed * Time.deltaTime;
			if (viezd < 0)
			{
				viezd = 0;
			}
		}
		else
		{
			if (Event.current.type == EventType.Repaint)
				viezd += speed * Time.deltaTime;
			if (viezd > 683)
			{
				viezd = 683;
			}
		}
		if (GUI.Button(new Rect((Screen.width - (365 * scale)) + (viezd * scale), Screen.height - (164 * scale), 159 * scale, 138 * scale), string.Empty, opt_skins))
		{
			// Wraps from 8 back to 1; saving at once keeps the choice if the app closes.
			Num_skyn++;
			if (Num_skyn > 8)
			{
				Num_skyn = 1;
			}
			Global.skin_figure = Num_skyn;
			PlayerPrefs.SetInt("Num_skyn", Num_skyn);
			PlayerPrefs.Save();
		}
		if (GUI.Button(new Rect((Screen.width - (515 * scale)) + (viezd * scale), Screen.height - (156 * scale), 159 * scale, 118 * scale), string.Empty, opt_bkg))
		{
			Num_bk++;
			if (Num_bk > 3)
			{
				Num_bk = 1;
			}
			Global.skin_on = Num_bk;
			PlayerPrefs.SetInt("Num_bk", Num_bk);
			PlayerPrefs.Save();
		}
		if (Num_sound == 1)
		{
			if (GUI.Button(new Rect((Screen.width - (675 * scale)) + (viezd * scale), Screen.height - (160 * scale), 159 * scale, 127 * scale), string.Empty, sound_on))
			{
				Num_sound = 0;
				PlayerPrefs.SetInt("Num_sound", Num_sound);
				PlayerPrefs.Save();
			}
		}
		if (Num_sound == 0)
		{
			if (GUI.Button(new Rect((Screen.width - (675 * scale)) + (viezd * scale), Screen.height - (160 * scale), 159 * scale, 127 * scale), string.Empty, sound_off))
			{
				Num_sound = 1;
				PlayerPrefs.SetInt("Num_sound", Num_sound);
				PlayerPrefs.Save();
			}
		}
		if (GUI.Button(new Rect((Screen.width - (205 * scale)) + (viezd * scale), Screen.height - (154 * scale), 159 * scale, 113 * scale), string.Empty, Go_back))
		{
			Global.opt_game = false;
			Application.LoadLevel("menu");
		}
	}

	public virtual void Main()
	{
	}
	
}
