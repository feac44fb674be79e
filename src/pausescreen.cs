/*
 * Runs the pause overlay. Start finds its textures by name and sizes them from the screen. Update
 * sends each left click to a hit test, unless the more-games overlay is showing. Retry reloads the
 * scene, close resumes and hides this object, home opens Menu, more games shows that overlay and
 * audio flips the mute flag. Retry, close and home set Time.timeScale back to 1 and set
 * AudioListener.volume from mute.muted.
 */
using UnityEngine;

public class pausescreen : MonoBehaviour {
	
	private GUITexture menuBg;
	private GUITexture audioBtn;
	private GUITexture resetBtn;
	private GUITexture homeBtn;
	private GUITexture mGamesBtn;
	private GUITexture closeBtn;
	private GUITexture pausetitle;
	private GUITexture airporttitle;
	private GUITexture planeparking3d;
	private GUITexture blackbg;
	public string levelName;
	bool mgamesclicked;
	
	public Color selectedOverColor;

	// Use this for initialization
	void Start ()
	{
		levelName = Application.loadedLevelName;
		resetBtn = GameObject.Find ("retry").guiTexture;
		// Heights come from screen width so each button keeps its aspect ratio; at width 1920 this
		// is about 202 by 51 pixels, and negative y values place buttons below their anchor.
		resetBtn.pixelInset = new Rect(Screen.width / 20,-Screen.height / 4.8f,Screen.width / 9.5f,Screen.width / 37);
		audioBtn = GameObject.Find ("mute").guiTexture;
		audioBtn.pixelInset = new Rect(Screen.width / 20,-Screen.height / 5f,Screen.width / 9.5f,Screen.width / 45);
		homeBtn = GameObject.Find ("home").guiTexture;
		homeBtn.pixelInset = new Rect(Screen.width / 20,-Screen.height / 5f,Screen.width / 12f,Screen.width / 48);
		mGamesBtn = GameObject.Find ("mgames").guiTexture;
		mGamesBtn.pixelInset = new Rect(Screen.width / 20,-Screen.height / 4.7f,Screen.width / 12f,Screen.width / 26);
		closeBtn = GameObject.Find ("close").guiTexture;
		closeBtn.pixelInset = new Rect(Screen.width / 2.2f,Screen.height / 2.85f,Screen.width / 20,Screen.width / 20);
		pausetitle = GameObject.Find ("pausetitle").guiTexture;
		pausetitle.pixelInset = new Rect(-Screen.width / 8f,Screen.height / 2.85f,Screen.width / 9f,Screen.width / 30);
		airporttitle = GameObject.Find ("airporttitle").guiTexture;
		airporttitle.pixelInset = new Rect(-Screen.width / 8f,Screen.height / 7f,Screen.width / 5f,Screen.width / 22);
		planeparking3d = GameObject.Find ("planeparking3d").guiTexture;
		planeparking3d.pixelInset = new Rect(-Screen.width / 8f,Screen.height / 22f,Screen.width / 3f,Screen.width / 30);
		blackbg = GameObject.Find ("blackbg").guiTexture;


	}
	
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			// Clicks are ignored while the more-games overlay is up, so taps on it do not reach
			// the buttons underneath.
			if(PromiseAdsManager.Instance.IsMoreGamesShowing)
			{
				return;
			}
			MovementControl(Input.mousePosition);
		}
	}
	
	void MovementControl(Vector2 position)
	{
		if(resetBtn.GetScreenRect().Contains(position))
		{
			// LoadLevel takes effect only after this frame, so the lines below still run;
			// timeScale and AudioListener.volume are global and survive the load, which is why
			// they are set here.
			Application.LoadLevel(Application.loadedLevel);
			waypoints.islanded = false;
			Time.timeScale = 1;


			if(!mute.muted)
			{
				AudioListener.volume = 1;
			}
			else
			{
				AudioListener.volume = 0;
			}
		}

		if(closeBtn.GetScreenRect().Contains(position))
		{
			JControlledCar.gamepause = false;
			Time.timeScale = 1;
			// Deactivating this object also stops its Update, so the overlay reads no input until
			// it is enabled again.
			gameObject.SetActive (false);
			if(!mute.muted)
			{
				AudioListener.volume = 1;
			}
			else
			{
				AudioListener.volume = 0;
			}
		}
		
		if(mGamesBtn.GetScreenRect().Contains(position))
		{
			PromiseAdsManager.Instance.ShowMoreGamesNew();
		}

		if(homeBtn.GetScreenRect().Contains(position))
		{
			Time.timeScale = 1;
			Application.LoadLevel("Menu");

			if(!mute.muted)
			{
				AudioListener.volume = 1;
			}
			else
			{
				AudioListener.volume = 0;
			}
		}
		
		if(audioBtn.GetScreenRect().Contains(position))
		{
			// Only the flag flips here; volume is applied from it when leaving by retry, close or
			// home.
			mute.muted = !mute.muted;
		}
	}
}
