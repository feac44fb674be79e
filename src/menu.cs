/*
 * Runs the main menu: Start caches button textures and writes a default for each saved setting
 * that does not yet exist, then Update turns a left click into a scene load when it lands on one
 * of the buttons. Defaults are only added, never overwritten, so saved progress carries over
 * between launches. OnGUI also starts a timer that raises a flag 1.5 seconds after the menu first
 * draws.
 */
using UnityEngine;
using System.Collections;

public class menu : MonoBehaviour {
	
	private GUITexture menuBg;
	private GUITexture title;
	private GUITexture playBtn;
	private GUITexture settingsBtn;
	private GUITexture rateUsBtn;
	private GUITexture lBoard;
	private GUITexture achivements;
	private GUITexture google;
	private GUITexture parking;
	private GUITexture dlogo;
	private GUITexture store;
	private GUITexture notSignedIn;
	public Texture2D GsignedIn;
	private GUITexture moregames;
	private GUITexture box; 
	private bool mgamesclicked;
	private bool rateUsclicked;
	private float y;
	/// <summary>
	/// Static, so it keeps counting across scene loads for the whole app session and goes up once
	/// per menu Start.
	/// </summary>
	public static int showedtimes = 0; 
	public Color selectedOverColor;
	public GUIStyle mgames;

	private Vector3 _playPos = new Vector3(0.4f,0.34f,2f);
	private Vector3 _titlePos = new Vector3(0.15f,0.65f,1f);
	private Vector3 _parkPos = new Vector3(0.145875f,0.7f,1f);
	private Vector3 _dlogPos = new Vector3(0.145875f,0.8f,1f);
	private Vector3 _settingsPos = new Vector3(0.4f,0.19f,0f);
	private Vector3 _mGamesPos = new Vector3(0.4f,0.07f,0f);
	private Vector3 _achivementsPos = new Vector3(0.74f,0.05f,1f);
	private Vector3 _lBoardsPos = new Vector3(0.82f,0.05f,1f);
	private Vector3 _googlePos = new Vector3(1.5f,1.5f,1f);
	private Vector3 _storePos = new Vector3(0.4f,0.25f,1f); 
	private Vector3 _noadPos = new Vector3(0.88f,0.88f,1f);
	private Vector3 _boxpos = new Vector3(0.4f,0.05f,0f);

	private GameObject tweenObject;
	bool nowShowBtn;
	
	void Start ()
	{
		// GameObject.Find returns null when no active object has that name, and reading guiTexture
		// from it would then throw, so the scene must hold active objects with these exact names.
		playBtn = GameObject.Find ("play").guiTexture;
		settingsBtn = GameObject.Find ("settings").guiTexture;
		store = GameObject.Find ("store").guiTexture;
		lBoard = GameObject.Find ("lBoard").guiTexture;
		achivements = GameObject.Find ("Achievements").guiTexture;

		// Each key is written only when absent, so reopening the menu keeps existing progress and
		// purchases.
		if(!PlayerPrefs.HasKey(gameEnum.NoAds))
		{
			PlayerPrefs.SetString(gameEnum.NoAds,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			// Seeded with 1 so the level screen opens level 1 and gates level 2 on a count above
			// 1.
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}

		if(!PlayerPrefs.HasKey(gameEnum.Score))
		{
			PlayerPrefs.SetInt(gameEnum.Score,0);
		}

		// Flight unlock flags are saved as strings, seeded with "false", not as ints.
		if(!PlayerPrefs.HasKey(gameEnum.flight21unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight21unlocked,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.flight22unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight22unlocked,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.flight23unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight23unlocked,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.flight31unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight31unlocked,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.flight32unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight32unlocked,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.flight33unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight33unlocked,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.flight41unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight41unlocked,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.flight42unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight42unlocked,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.flight43unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight43unlocked,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.flight51unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight51unlocked,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.flight52unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight52unlocked,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.flight53unlocked))
		{
			PlayerPrefs.SetString(gameEnum.flight53unlocked,"false");
		}

		if(!PlayerPrefs.HasKey("newgamename"))
		{
			PlayerPrefs.SetString("newgamename","somegame");
		}

		if(!PlayerPrefs.HasKey(gameEnum.gplusclicked))
		{
			PlayerPrefs.SetString(gameEnum.gplusclicked,"false");
		}

		showedtimes ++;
	}
	
	
	
	void Update () 
	{

		// GetMouseButtonDown is true only on the press frame, so holding the button does not
		// reload a scene every frame.
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
	}
	
	/// <summary>
	/// The Vector3 mouse position is narrowed to Vector2 here; GetScreenRect and mousePosition both
	/// use screen pixels from the bottom-left corner, so they compare directly.
	/// </summary>
	void MovementControl(Vector2 position)
	{


		if(playBtn.GetScreenRect().Contains(position))
		{
			// The target scene name goes into a static field before switching, since static fields
			// survive the change to the Loading scene.
			Loading.levelName = "TruckSelection";
			Application.LoadLevel("Loading");
		}  
		
		if(settingsBtn.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("settingsnew");
		}

		if(store.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Store");
		}
		
		if(lBoard.GetScreenRect().Contains(position))
		{
		}

		if (achivements.GetScreenRect().Contains(position))
		{
		}
	}

	void OnGUI()
	{
		// OnGUI can run several times a frame and each pass starts another coroutine; all set the
		// same flag, so nowShowBtn turns true about 1.5 seconds after the first pass and stays
		// true.
		StartCoroutine (showBtn ());
		
		if (nowShowBtn) 
		{
		}
	}

	IEnumerator showBtn()
	{
		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 it never finishes; the
		// pause screen resets the scale to 1 before loading Menu.
		yield return new WaitForSeconds(1.5f);
		nowShowBtn = true;
	}

}
