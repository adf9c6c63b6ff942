/*
 * Shows one character object and, when Global.game_play_num is 2, runs a star counter driven by
 * Global.hod_zadacha. Awake picks the character once from the saved "Num_scill" value. Update then
 * works through each frame in mode 2. It applies the pending step to nam_over, moves between star
 * levels, copies star_all to Global.zvezd_sum and switches the Star and Num objects to match.
 */
using UnityEngine;

public class Pers_on_off : MonoBehaviour {
	public Transform Pers_0; 
	public Transform Pers_1;
	public Transform Pers_2;
	public Transform Pers_3;
	public Transform Pers_4;

	public Transform Pers_5;
	public Transform Pers_6;

	public Transform Star_1;
	public Transform Star_2;
	public Transform Star_3;
	public Transform Num_1;
	public Transform Num_2;
	public Transform Num_3;
	public Transform Num_4;

	public int star_all = 3;
	public int nam_over = 2;

	public int Proverka;

	void Awake()
	{
		if (Global.game_play_num != 2)
		{
			// Only these six exact values turn on a character; any other value, including the 0
			// GetInt returns for a missing key, turns none on.
			if (PlayerPrefs.GetInt("Num_scill") == 50)
			{
				Pers_1.active = true;
			}

			if (PlayerPrefs.GetInt("Num_scill") == 700)
			{
				Pers_2.active = true;
			}
			if (PlayerPrefs.GetInt("Num_scill") == 750)
			{
				Pers_3.active = true;
			}
			if (PlayerPrefs.GetInt("Num_scill") == 800)
			{
				Pers_4.active = true;
			}
			if (PlayerPrefs.GetInt("Num_scill") == 850)
			{
				Pers_5.active = true;
			}
			if (PlayerPrefs.GetInt("Num_scill") == 900)
			{
				Pers_6.active = true;
			}
		}
		else
		{
			Pers_0.active = true;
		}

	}

	void Update () 
	{
		if (Global.game_play_num == 2)
		{
			Global.zvezd_sum = star_all;

			// Checked before this frame's step is applied, so a loss is flagged one frame after
			// both reach zero.
			if (star_all <= 0 && nam_over <= 0)
			{
				Global.lose_zadacha = true;
			}

			if (Global.hod_zadacha == 1)
			{
				Proverka = Global.hod_zadacha;

				nam_over -= 1;
				Global.hod_zadacha = 0;
			}

			if (Global.hod_zadacha == -1)
			{
				Proverka = Global.hod_zadacha;

				nam_over += 1;
				Global.hod_zadacha = 0;
			}

			// A +1 step overflows upward, e.g. star_all 2 with nam_over 3 becomes 4, then star_all
			// 3 and nam_over 1.
			if (star_all == 3 && nam_over > 2)
			{
				nam_over = 2;
				star_all = 3;
			}

			if (star_all == 2 && nam_over > 3)
			{
				nam_over = 1;
				star_all = 3;
			}

			if (star_all == 1 && nam_over > 2)
			{
				nam_over = 1;
				star_all = 2;
			}

			if (star_all == 0 && nam_over > 4)
			{
				nam_over = 1;
				star_all = 1;
			}

			// Running out drops a star and refills nam_over: 3 at two stars, 2 at one, 4 at zero.
			if (nam_over == 0 && star_all > 0)
			{
				star_all -= 1;

				if (star_all == 2)
					nam_over = 3;

				if (star_all == 1)
					nam_over = 2;

				if (star_all == 0)
					nam_over = 4;
			}



			// Stars show cumulatively (star_all 2 shows Star_2 and Star_3); only the Num equal to
			// nam_over is on.
			if (star_all > 2)
				{Star_1.active = true;}
			else
				{Star_1.active = false;}

			if (star_all > 1)
				{Star_2.active = true;}
			else
				{Star_2.active = false;}

			if (star_all > 0)
				{Star_3.active = true;}
			else
				{Star_3.active = false;}

			if (nam_over == 1)
				{Num_1.active = true;}
			else
				{Num_1.active = false;}

			if (nam_over == 2)
				{Num_2.active = true;}
			else
				{Num_2.active = false;}


			if (nam_over == 3)
				{Num_3.active = true;}
			else
				{Num_3.active = false;}

			if (nam_over == 4)
				{Num_4.active = true;}
			else
				{Num_4.active = false;}
		}

	}

}
