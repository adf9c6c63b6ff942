/*
 * While Global.go_move is true, pins the object to point_prevazka, remembering its position before
 * each snap; otherwise it returns there.
 */
using UnityEngine;

public class Podmena_2 : MonoBehaviour {
	public Vector3 worlp_pozition;
	public Transform point_prevazka;

	void Awake () {
	
	}
	

	void Start () {
		worlp_pozition = transform.position;
		
		transform.position = worlp_pozition;
	}
	

	void Update () {
		if (Global.go_move == true)
		{
			if (transform.position != point_prevazka.position)
				worlp_pozition = transform.position;
			
			transform.position = point_prevazka.position;
		}
		else
		{
			transform.position = worlp_pozition;
		}
	}
}
