/*
 * Shows a full-screen splash texture while a timer counts down: with Flag_preload off it loads
 * next_lvl on timeout or any key, otherwise it waits for the timer and then shows a button that
 * loads it.
 */
using UnityEngine;

[System.Serializable]
public class Logo : MonoBehaviour
{
	public bool Flag_preload;


	public float time = 3;
	public Texture2D logo;
	public string next_lvl;
	public GUIStyle button;
	public float scale;
	public float ScW;
	public float ScH;

	
	public Logo()
	{
		time = 3;
	}

	public virtual void Update()
	{
		ScW = Screen.width;
		ScH = Screen.height;
		// Layout sizes assume a 1280-unit-tall screen.
		scale = ScH / 1280f;
		time -= Time.deltaTime;
		if (!Flag_preload)
		{
			if (time <= 0 || Input.anyKey)
			{
				Application.LoadLevel(next_lvl);
			}
		}
	}

	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), logo);
		if (Flag_preload && time <= 0)
		{
			if (GUI.Button(new Rect((Screen.width / 2) - (((511 * scale) / 2)), 1100 * scale, 511 * scale, 158 * scale), string.Empty, button))
			{
				Flag_preload = false;
				Application.LoadLevel(next_lvl);
			}
		}
	}

	public virtual void Main()
	{
	}
	
}
