/*
 * Hides this object's own renderer and instead turns on one of sixteen assigned objects, picked by
 * the material's colour and Global.skin_figure. Start sets a zero delay for the 32 names it lists
 * and already runs the countdown once. Update keeps counting down while flag_off and
 * Global.anim_off are true. When the delay runs out, it turns on the matching variant and clears
 * flag_off so this happens once. While Global.opt_game is true, Update also swaps variants every
 * frame so only the selected skin of that colour stays on.
 */
using UnityEngine;

public class Podmena : MonoBehaviour {
	/// <summary>
	/// When this object's name equals it, the countdown path never activates a variant and never
	/// clears flag_off; the opt_game path in Update ignores it.
	/// </summary>
	public string name_figura = "";

	/// <summary>
	/// Pairs per skin index 1 to 8: the W object goes with the material named wood_ash_clear, the B
	/// object with wood_mahogany.
	/// </summary>
	public GameObject figura_W_1;
	public GameObject figura_B_1;

	public GameObject figura_W_2;
	public GameObject figura_B_2;

	public GameObject figura_W_3;
	public GameObject figura_B_3;

	public GameObject figura_W_4;
	public GameObject figura_B_4;

	public GameObject figura_W_5;
	public GameObject figura_B_5;

	public GameObject figura_W_6;
	public GameObject figura_B_6;

	public GameObject figura_W_7;
	public GameObject figura_B_7;

	public GameObject figura_W_8;
	public GameObject figura_B_8;

	/// <summary>
	/// Set to false after the countdown fires; while true, the countdown and activation are retried
	/// every frame.
	/// </summary>
	public bool flag_off = true;
	/// <summary>
	/// Seconds left before the variant appears; the inspector value is kept for any name not listed
	/// in Start.
	/// </summary>
	public float time_run = 0.1f;
	public float speed_ = 1.0f;
	/// <summary>
	/// 1 when Global.go_move was true at Start, otherwise 0; only used as a factor on the zero
	/// delays below.
	/// </summary>
	public int popr = 1;

	void Start () {
		// Sampled once, so later changes of Global.go_move do not affect the delays.
		if (Global.go_move == true)
			popr = 1;
		else
			popr = 0;

		// Hides the piece's own mesh here; what shows instead are the figura objects turned on
		// below.
		this.gameObject.renderer.enabled = false;

		// Every listed name gets a delay of 0 whatever speed_ and popr are, since the product
		// starts with 0f, so these pieces switch at the first check below; a name not listed keeps
		// its time_run, e.g. 0.1 s, counted down in Update.
		if (this.gameObject.name == "piece_a1")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_b1")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_c1")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_d1")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_e1")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_f1")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_g1")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_h1")
			{time_run = 0f * speed_ * popr;}


		if (this.gameObject.name == "piece_a8")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_b8")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_c8")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_d8")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_e8")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_f8")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_g8")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_h8")
			{time_run = 0f * speed_ * popr;}

		if (this.gameObject.name == "piece_a2")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_b2")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_c2")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_d2")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_e2")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_f2")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_g2")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_h2")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_a7")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_b7")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_c7")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_d7")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_e7")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_f7")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_g7")
			{time_run = 0f * speed_ * popr;}
		if (this.gameObject.name == "piece_h7")
			{time_run = 0f * speed_ * popr;}

		// Same countdown as in Update, run once here so pieces with a zero delay switch during
		// Start rather than waiting for Update, as long as Global.anim_off is already true.
		if (flag_off == true && Global.anim_off == true)
		{
			time_run -= Time.deltaTime;
			
			// Time.deltaTime is subtracted first and is not negative, so a delay of 0 always
			// passes this check at once.
			if (time_run <= 0f)
			{
				if (this.gameObject.name != name_figura)
				{

				// The colour is read from the material name, which must match exactly including
				// both " (Instance)" suffixes; a material with another name activates nothing.
				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 1)
				{figura_W_1.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 1)
				{figura_B_1.active = true;}

				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 2)
				{figura_W_2.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 2)
				{figura_B_2.active = true;}

				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 3)
				{figura_W_3.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 3)
				{figura_B_3.active = true;}

				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 4)
				{figura_W_4.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 4)
				{figura_B_4.active = true;}

				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 5)
				{figura_W_5.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 5)
				{figura_B_5.active = true;}

				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 6)
				{figura_W_6.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 6)
				{figura_B_6.active = true;}

                if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 7)
				{figura_W_7.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 7)
				{figura_B_7.active = true;}

                if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 8)
				{figura_W_8.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 8)
				{figura_B_8.active = true;}

					// Cleared even if no branch above matched, e.g. for a skin_figure outside 1 to
					// 8, so the countdown does not retry the activation later.
					flag_off = false;

				}
			}
		}

	}

	/// <summary>
	/// Repeats the delayed activation from Start for pieces whose delay had not yet run out, then
	/// handles live skin changes.
	/// </summary>
	void Update () {
		// Both flags are read each frame, so setting Global.anim_off to true later starts or
		// resumes the countdown; while it is false, time_run stays put.
		if (flag_off == true && Global.anim_off == true)
		{
			// At 60 frames per second deltaTime is about 0.0167, so a 0.1 delay runs out on about
			// the sixth frame.
			time_run -= Time.deltaTime;
			
			if (time_run <= 0f)
			{
				if (this.gameObject.name != name_figura)
				{
					
				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 1)
				{figura_W_1.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 1)
				{figura_B_1.active = true;}

				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 2)
				{figura_W_2.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 2)
				{figura_B_2.active = true;}

				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 3)
				{figura_W_3.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 3)
				{figura_B_3.active = true;}

				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 4)
				{figura_W_4.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 4)
				{figura_B_4.active = true;}

				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 5)
				{figura_W_5.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 5)
				{figura_B_5.active = true;}

				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 6)
				{figura_W_6.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 6)
				{figura_B_6.active = true;}

				if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 7)
				{figura_W_7.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 7)
				{figura_B_7.active = true;}

                if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 8)
				{figura_W_8.active = true;}

				if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 8)
				{figura_B_8.active = true;}


					flag_off = false;
				}
			}
		}


		// While Global.opt_game is true this runs every frame, independent of flag_off and the
		// delay, so it can show a variant before the countdown ends.
		if (Global.opt_game)
		{
			// First turns off every variant of this piece's colour that is not the selected skin;
			// objects of the other colour are never touched by this piece.
			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure != 1)
				{figura_W_1.active = false;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure != 1)
				{figura_B_1.active = false;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure != 2)
				{figura_W_2.active = false;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure != 2)
				{figura_B_2.active = false;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure != 3)
				{figura_W_3.active = false;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure != 3)
				{figura_B_3.active = false;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure != 4)
				{figura_W_4.active = false;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure != 4)
				{figura_B_4.active = false;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure != 5)
				{figura_W_5.active = false;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure != 5)
				{figura_B_5.active = false;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure != 6)
				{figura_W_6.active = false;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure != 6)
				{figura_B_6.active = false;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure != 7)
				{figura_W_7.active = false;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure != 7)
				{figura_B_7.active = false;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure != 8)
				{figura_W_8.active = false;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure != 8)
				{figura_B_8.active = false;}


			// Then turns on the selected one, so exactly one variant of this colour stays active
			// when the material name matches; with skin_figure outside 1 to 8, all eight of that
			// colour end up off.
			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 1)
				{figura_W_1.active = true;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 1)
				{figura_B_1.active = true;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 2)
				{figura_W_2.active = true;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 2)
				{figura_B_2.active = true;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 3)
				{figura_W_3.active = true;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 3)
				{figura_B_3.active = true;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 4)
				{figura_W_4.active = true;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 4)
				{figura_B_4.active = true;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 5)
				{figura_W_5.active = true;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 5)
				{figura_B_5.active = true;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 6)
				{figura_W_6.active = true;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 6)
				{figura_B_6.active = true;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 7)
				{figura_W_7.active = true;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 7)
				{figura_B_7.active = true;}

			if (this.renderer.material.name == "wood_ash_clear (Instance) (Instance)" && Global.skin_figure == 8)
				{figura_W_8.active = true;}

			if (this.renderer.material.name == "wood_mahogany (Instance) (Instance)" && Global.skin_figure == 8)
				{figura_B_8.active = true;}
		}
	}
}
