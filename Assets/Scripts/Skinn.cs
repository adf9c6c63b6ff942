/*
 * Each frame sets the main texture from Global.skin_on; values 1 to 3 pick a texture, others leave
 * it unchanged.
 */
using UnityEngine;

public class Skinn : MonoBehaviour {
	public Texture texture_1;
	public Texture texture_2;
	public Texture texture_3;

	void Update () {
		if (Global.skin_on == 1)
			{renderer.material.mainTexture = texture_1;}
		if (Global.skin_on == 2)
			{renderer.material.mainTexture = texture_2;}
		if (Global.skin_on == 3)
			{renderer.material.mainTexture = texture_3;}
	}
}
