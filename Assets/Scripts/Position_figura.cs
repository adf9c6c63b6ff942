/*
 * Each frame records the object's x and z offset from point_prevazka, ignoring height.
 */
using UnityEngine;

public class Position_figura : MonoBehaviour {
	public Transform point_prevazka;

	public float poz_x;
	public float poz_z;

	void Update () {
		poz_x = transform.position.x - point_prevazka.position.x;
		poz_z = transform.position.z - point_prevazka.position.z;
	}
}
