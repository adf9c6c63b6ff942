/*
 * Keeps game state in public static fields on a MonoBehaviour, so any script can read and write
 * the same values without holding a reference to an instance. The values stay in memory only,
 * because Unity does not save static fields with a scene or prefab.
 */
using System;

[Serializable]
public class Global : UnityEngine.MonoBehaviour
{
   /// <summary>
   /// Fields without an initializer start at the language default: false, 0, or null for lines_z
   /// and lines_game.
   /// </summary>
   [NonSerialized] public static bool anim_off;
   [NonSerialized] public static int new_game_poz;
   [NonSerialized] public static string[] lines_z;
   [NonSerialized] public static string lines_game;
   [NonSerialized] public static int max_z;
   [NonSerialized] public static int hod_zadacha;
   [NonSerialized] public static bool lose_zadacha;
   [NonSerialized] public static int zvezd_sum;
   [NonSerialized] public static int num_line;
   [NonSerialized] public static bool opt_game;
   [NonSerialized] public static bool game_lose_banner;
   [NonSerialized] public static int norm_game_win;
   [NonSerialized] public static int zadachnik_game_win;
   /// <summary>
   /// These strings start as string.Empty rather than null, so they can be compared or concatenated
   /// before they are first assigned.
   /// </summary>
   [NonSerialized] public static string save_mach = string.Empty;
   [NonSerialized] public static int skin_on = 1;
   [NonSerialized] public static int player_wite = -1;
   [NonSerialized] public static string hod_vrag_o = string.Empty;
   [NonSerialized] public static string hod_vrag_n = string.Empty;
   [NonSerialized] public static string bonus_o = string.Empty;
   [NonSerialized] public static string bonus_n = string.Empty;
   [NonSerialized] public static int wite = 1;
   [NonSerialized] public static bool go_move = true;
   [NonSerialized] public static int skin_figure = 2;
   [NonSerialized] public static int game_play_num = 1;
   [NonSerialized] public static int sound = 1;
   [NonSerialized] public static int Zadachnik_open = 1;
   public virtual void Main()
   {
   }
}
