/*
 * Holds inspector-set flags, a text position and integer coordinates; Start is empty.
 */
using UnityEngine;

public class Podsvetka_last_hod : MonoBehaviour {
	public bool olds = true;
	public bool bonus;
	public bool bonus_o;

	public string pos_ = "";

	public int pos_x;
	public int pos_z;

	void Start () {
	
	}
}
