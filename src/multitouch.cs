/*
 * Turns touches, the left mouse button and the arrow keys into two static flags, accelG and
 * deAccelG. Update clears both flags each frame and sets them again only while input is held over
 * the drive or brake texture, or while a key is down. Button hit tests run only while the controls
 * object found in Start is active.
 */
using UnityEngine;

public class multitouch : MonoBehaviour {

	public static bool accelG;
	public static bool deAccelG;
	public static bool gearG;
	public GUITexture Gbrake;
	public GUITexture GDrivee;
	private GameObject gearsetup;
	public bool DriveBackwards;
	public bool Drive;
	private int BTouchCount;
	private bool Released;
	public static GameObject controls;

	void MovementControl(Vector2 position)
	{

		if (controls.activeInHierarchy) 
		{
			if (GDrivee.GetScreenRect ().Contains(position))
			{
				accelG = true;
				// Squashes the button's local y scale as pressed feedback; ReleaseControl sets it
				// back to 0.08 for drive and -0.01 for brake.
				iTween.ScaleTo (GDrivee.gameObject, iTween.Hash (
				"y", 0.02, "time", 0, "delay", 0, "islocal", true,
				"easeType", "linear"));
			} 
		
			if (Gbrake.GetScreenRect ().Contains(position))
			{
				deAccelG = true;
				iTween.ScaleTo (Gbrake.gameObject, iTween.Hash (
				"y", -0.03, "time", 0, "delay", 0, "islocal", true,
				"easeType", "linear"));
			}
		}
	}

	/// <summary>
	/// Called only on mouse-up and only when the release point lies over a button; touches never
	/// reach it, and the flags are cleared each Update in any case.
	/// </summary>
	void ReleaseControl(Vector2 position)
	{
		if (controls.activeInHierarchy) 
		{
			if (GDrivee.GetScreenRect ().Contains(position))
			{
				accelG = false;
				iTween.ScaleTo (GDrivee.gameObject, iTween.Hash (
					"y", 0.08, "time", 0, "delay", 0, "islocal", true,
					"easeType", "linear"));
			} 
			
			if (Gbrake.GetScreenRect ().Contains(position))
			{
				deAccelG = false;
				iTween.ScaleTo (Gbrake.gameObject, iTween.Hash (
					"y", -0.01, "time", 0, "delay", 0, "islocal", true,
					"easeType", "linear"));
			}
		}
	}
	// Use this for initialization
	void Start () 
	{
		gearG = false;
		// Sizes follow the screen; at 1920x1080 the drive inset is 213 by about 308.6 pixels.
		GDrivee.pixelInset = new Rect(0,0,Screen.width / 9,Screen.height / 3.5f);
		Gbrake.pixelInset = new Rect(0,0,Screen.width / 12,Screen.height / 6);
		controls = GameObject.Find ("NewPlayareabtns");
		// Find only sees active objects, so the controls must start active; once hidden here, no
		// touch or click sets a flag until other code reactivates them.
		controls.SetActive (false);
	}

	void Update () 
	{
		// Clearing first makes each flag true only for frames in which the input is still held.
		accelG = false;
		deAccelG = false;

		Input.multiTouchEnabled = true;
		for (int i = 0; i < Input.touchCount; i++)
		{
			MovementControl(Input.touches[i].position);
		}

		if (Input.GetMouseButton (0)) 
		{
			MovementControl (Input.mousePosition);
		}

		if (Input.GetMouseButtonUp (0)) 
		{
			ReleaseControl (Input.mousePosition);
		}

		if (Input.GetKey(KeyCode.UpArrow))
		{
			accelG = true;
		}
		
		if (Input.GetKey(KeyCode.DownArrow))
		{
			deAccelG = true;
		}
	
	}

	void OnMouseDrag()
	{
	}
}
