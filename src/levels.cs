/*
 * Draws ten level buttons with Unity's immediate-mode GUI and loads the chosen level's scene when
 * the saved unlock count allows it. Start reads the count once from PlayerPrefs. OnGUI rebuilds
 * every button rectangle from the current screen size each time it runs, so the grid follows
 * resolution changes.
 */
using UnityEngine;

public class levels : MonoBehaviour {

	/// <summary>
	/// Highest unlocked level, read only in Start, so a PlayerPrefs change made later is not seen
	/// until this component starts again.
	/// </summary>
	private int levelsUnlocked;

	// Use this for initialization
	void Start ()
	{
		// GetInt returns 0 for a missing key, which would leave only level 1 open; the menu seeds
		// this key with 1 when absent.
		levelsUnlocked = PlayerPrefs.GetInt (gameEnum.LevelsUnlocked);
	}

	// Update is called once per frame
	void Update ()
	{

	}

	void OnGUI() 
	{

		// Columns sit at width/6, /3 and /2, rows at height/8, /3.5, /2.25 and /1.6, each button
		// an eighth of width and height; at 1920x1080 integer division gives rect at (320,135)
		// sized 240x135.
		Rect rect = new Rect (Screen.width / 6,Screen.height / 8,Screen.width / 8,Screen.height / 8);
		Rect rect2 = new Rect (Screen.width / 3,Screen.height / 8 ,Screen.width / 8,Screen.height / 8);
		Rect rect3 = new Rect (Screen.width / 2,Screen.height / 8,Screen.width / 8,Screen.height / 8);
		Rect rect4 = new Rect (Screen.width / 6,Screen.height / 3.5f,Screen.width / 8,Screen.height / 8);
		Rect rect5 = new Rect (Screen.width / 3,Screen.height / 3.5f,Screen.width / 8,Screen.height / 8);
		Rect rect6 = new Rect (Screen.width / 2,Screen.height / 3.5f,Screen.width / 8,Screen.height / 8);
		Rect rect7 = new Rect (Screen.width / 6,Screen.height / 2.25f,Screen.width / 8,Screen.height / 8);
		Rect rect8 = new Rect (Screen.width / 3,Screen.height / 2.25f,Screen.width / 8,Screen.height / 8);
		Rect rect9 = new Rect (Screen.width / 2,Screen.height / 2.25f,Screen.width / 8,Screen.height / 8);
		// Level 10 sits alone in a fourth row, in the middle column.
		Rect rect10 = new Rect (Screen.width / 3,Screen.height / 1.6f,Screen.width / 8,Screen.height / 8);

				 // Level 1 has no unlock check and always loads.
				 if(GUI.Button(rect,"LEVEL 1"))
				{
					Application.LoadLevel("LEVEL1");
				}
				if(GUI.Button(rect2,"LEVEL 2"))
				{
					// Level N opens only when levelsUnlocked is at least N. Each later button
					// follows the same pattern.
					if (levelsUnlocked > 1 || levelsUnlocked == 2) 
					{
						Application.LoadLevel("LEVEL2");
					}
				}
				if(GUI.Button(rect3,"LEVEL 3"))
				{
					if (levelsUnlocked > 2 || levelsUnlocked == 3) 
					{
						Application.LoadLevel("LEVEL3");
					}
				}
				if(GUI.Button(rect4,"LEVEL 4"))
				{
					if (levelsUnlocked > 3 || levelsUnlocked == 4) 
					{
						Application.LoadLevel("LEVEL4");
					}
				}
				if(GUI.Button(rect5,"LEVEL 5"))
				{
					if (levelsUnlocked > 4 || levelsUnlocked == 5) 
					{
						Application.LoadLevel("LEVEL5");
					}
				}
				if(GUI.Button(rect6,"LEVEL 6"))
				{
					if (levelsUnlocked > 5 || levelsUnlocked == 6) 
					{
						Application.LoadLevel("LEVEL6");
					}
				}
				if(GUI.Button(rect7,"LEVEL 7"))
				{
					if (levelsUnlocked > 6 || levelsUnlocked == 7) 
					{
						Application.LoadLevel("LEVEL7");
					}
				}
				if(GUI.Button(rect8,"LEVEL 8"))
				{
					if (levelsUnlocked > 7 || levelsUnlocked == 8) 
					{
						Application.LoadLevel("LEVEL8");
					}
				}
				if(GUI.Button(rect9,"LEVEL 9"))
				{
					if (levelsUnlocked > 8 || levelsUnlocked == 9) 
					{
						Application.LoadLevel("LEVEL9");
					}
				}
				if(GUI.Button(rect10,"LEVEL 10"))
				{
					// A press on a locked level does nothing; the button is still drawn and
					// clickable.
					if (levelsUnlocked > 9 || levelsUnlocked == 10) 
					{
						Application.LoadLevel("LEVEL10");
					}
				}

	}
}
