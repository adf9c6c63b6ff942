/*
 * Only holds three public timing fields; its Start method does nothing.
 */
using UnityEngine;

public class Rnd_Anim : MonoBehaviour {
	public float rnd_time = 0.0f;
	public bool rnd_flag = false;
	public float rnd_timer = 0.0f;

	void Start () {
	
	}

}
