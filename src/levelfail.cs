/*
 * Runs the level-failed screen. Awake asks PromiseAdsManager to show an ad for the LEVEL_FAIL
 * state. Start then springs the Inspector-assigned objects into place in local space, applies the
 * same saved-score and unlock updates as gameWin, and sizes and animates each GUITexture it finds
 * by name. Left clicks go from Update to MovementControl, which answers only the home and retry
 * buttons. Start never calls showRating, so the star flags and levelscore keep their defaults
 * unless showRating has run before Start.
 */
using UnityEngine;

public class levelfail : MonoBehaviour
{
	/// <summary>
	/// These are assigned in the Inspector. Start tweens them with islocal set, so their targets
	/// are relative to their parents.
	/// </summary>
	public GameObject title1;
	public GameObject hom;
	public GameObject mg;
	public GameObject replay;
	public GameObject crashplane;
		
	private GUITexture background;
		private GUITexture rateUs;
		private GUITexture lboard;
		private GUITexture google;
		private GUITexture achiev;
		private GUITexture home;
		private GUITexture retry;
		private GUITexture lvlcombox;
		private GUITexture next;
		private GUITexture title;
		private GUITexture mgames;
		private GUITexture fb;
		private GUITexture lvltext;
		
		private GUITexture star1;
		private GUITexture star2;
		private GUITexture star3;
		
		
		private GUITexture scoretxt;
		private GUITexture totalscoretxt;
		private GUITexture scoretxtbox;
		private GUITexture totalscoretxtbox;
		private GUITexture notSignedIn;
		public Texture2D GsignedIn;
		private int nextlevel;
		private bool runnedAction;
		private bool draw2Stars;
		private bool draw3Stars;
		private bool draw1Stars;
		private float _totalSecs;
		private int Score;
		private int levelscore;
		/// <summary>
		/// These statics are separate from gameWin's fields of the same names, so writing
		/// gameWin.unlocklevel does not change the value Start compares here.
		/// </summary>
		public static bool levelcomplete;
		public static int unlocklevel;
		public static int maxunlocked;
		private bool scoreDelay;
		public Font scoreFont;
		 /// <summary>
		 /// These are viewport targets as in gameWin, but several y values differ; for example,
		 /// google goes to 0.23 instead of 1.5. Start uses only the y part.
		 /// </summary>
		 private  Vector3 _titlePos         = new Vector3(0.12f,0.79f,1f);
		private  Vector3 _lvlconboxpos      = new Vector3(0.01f,0.079f,1f);
		private  Vector3 _homepos          = new Vector3(0.84f,0.11f,1f);
		private  Vector3 _retrypos         = new Vector3(0.84f,0.11f,1f);
		private  Vector3 _mgamespos        = new Vector3(0.84f,0.11f,1f);
		private  Vector3 _nextpos          = new Vector3(0.84f,0.15f,1f);
		private  Vector3 _fbpos            = new Vector3(0.15f,0.32f,1f);
		private  Vector3 _scoretxtpos      = new Vector3(0.15f,0.51f,1f);
		private  Vector3 _totalscoretxtpos = new Vector3(0.15f,0.51f,1f);
		private  Vector3 _scoretxtboxpos   = new Vector3(0.15f,0.43f,1f);
		private  Vector3 _totalscoretxtboxpos = new Vector3(0.15f,0.43f,1f);
		private  Vector3 _lvltxtpos        = new Vector3(0.06f,0.675f,1f);
		private  Vector3 _lboardpos        = new Vector3(0.01f,0.23f,1f);
		private  Vector3 _googlepos        = new Vector3(0.38f,0.23f,2f);
		private  Vector3 _achpos           = new Vector3(0.1f,0.23f,1f);
		private  Vector3 _ratepos          = new Vector3(0.2f,0.5f,1f);
		private  Vector3 _star1pos 		   = new Vector3(0.2f,0.58f,1f);
		private  Vector3 _star2pos 		   = new Vector3(0.2f,0.58f,1f);
		private  Vector3 _star3pos 		   = new Vector3(0.2f,0.58f,1f);
		private  bool rateUsclicked;
		private  bool mgamesclicked;
		GUIStyle textStyle = new GUIStyle();
		// Use this for initialization
		void Awake ()
		{
				// Awake runs before Start, so the ad request goes out before any tween or
				// PlayerPrefs write below.
				PromiseAdsManager.Instance.ShowAd (GameState.LEVEL_FAIL);



		}
		void Start ()
		{
			// Delays of 1.2, 1.4 and 1.6 s stagger the three buttons so they spring up one after
			// another. The title rotates back to x 0 from 0.5 s, and the crashed plane scales from
			// 0.8 s.
			iTween.MoveTo(hom, iTween.Hash("y", -0.6380599,"time", 0.6,"delay",1.2,"islocal", true,"easeType", "spring"));
			iTween.MoveTo(replay, iTween.Hash("y", -0.6853163, "time", 0.6, "delay",1.4, "islocal", true,"easeType", "spring"));
			iTween.MoveTo(mg, iTween.Hash("y", -0.6380599,"time", 0.6,"delay",1.6,"islocal", true,"easeType", "spring"));
			iTween.RotateTo (title1, iTween.Hash ("x", 0, "time", 0.6,"delay", 0.5, "islocal", true, "easeType", "spring")); 
			iTween.ScaleTo (crashplane, iTween.Hash ("x", 0.8958579, "y", 0.8958579, "time", 0.7,"delay",0.8, "islocal", true, "easeType", "spring"));
			
				// runnedAction is set here, but nothing reads it.
				runnedAction = true;
				// levelscore is set only in showRating, which Start does not call. Unless that has
				// run first, the value added is 0 and the stored total stays the same.
				PlayerPrefs.SetInt (gameEnum.Score, PlayerPrefs.GetInt (gameEnum.Score) + levelscore);
				// The stored count only rises: with 5 stored and unlocklevel 3, nothing is
				// written. This compares this class's own static, not gameWin's.
				if (unlocklevel > PlayerPrefs.GetInt (gameEnum.LevelsUnlocked))
						PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, unlocklevel);
				print (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
				
				
				// Each lookup needs a scene object with this exact name. Find returns null
				// otherwise, and the .guiTexture access throws, which stops the rest of Start.
				background = GameObject.Find ("BG").guiTexture;
				background.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
				
				rateUs = GameObject.Find ("completetext").guiTexture;
				// Integer division sizes this inset, so a 1280-wide screen gives 106 by 91 pixels.
				rateUs.pixelInset = new Rect (0, 0, Screen.width / 12, Screen.width / 14);
				
				title = GameObject.Find ("title").guiTexture;
				// The title height follows Screen.height while most other insets follow width, so
				// the title's proportions change with the aspect ratio.
				title.pixelInset = new Rect (0, 0, Screen.width / 4, Screen.height / 10);
				
				next = GameObject.Find ("nextlevel").guiTexture;
				next.pixelInset = new Rect (0, 0, Screen.width / 8, Screen.width / 20);
			
				home = GameObject.Find ("home").guiTexture;
				home.pixelInset = new Rect (0, 0, Screen.width / 6, Screen.width / 21);
				
				retry = GameObject.Find ("retry").guiTexture;
				retry.pixelInset = new Rect (0, 0, Screen.width / 5, Screen.width / 20);
				
				fb = GameObject.Find ("fb").guiTexture;
				fb.pixelInset = new Rect (0, 0, Screen.width / 7, Screen.width / 19);
				
				lvlcombox = GameObject.Find ("innerbox").guiTexture;
				lvlcombox.pixelInset = new Rect (0, 0, Screen.width / 1.35f, Screen.height / 1.1f);
				
				scoretxt = GameObject.Find ("score").guiTexture;
				scoretxt.pixelInset = new Rect (0, 0, Screen.width / 8, Screen.width / 16);
				
				totalscoretxt = GameObject.Find ("totalscore").guiTexture;
				totalscoretxt.pixelInset = new Rect (0, 0, Screen.width / 4.5f, Screen.width / 16);
				
				scoretxtbox = GameObject.Find ("scorebox").guiTexture;
				scoretxtbox.pixelInset = new Rect (0, 0, Screen.width / 10, Screen.width / 16);
				
				totalscoretxtbox = GameObject.Find ("totalscorebox").guiTexture;
				totalscoretxtbox.pixelInset = new Rect (0, 0, Screen.width / 8, Screen.width / 16);
				
				lvltext = GameObject.Find ("leveltext").guiTexture;
				lvltext.pixelInset = new Rect (0, 0, Screen.width / 4, Screen.width / 14);
				

				
				lboard = GameObject.Find ("lBorad").guiTexture;
				lboard.pixelInset = new Rect (0, 0, Screen.width / 15, Screen.width / 20);
				
				google = GameObject.Find ("google").guiTexture;
				google.pixelInset = new Rect (0, 0, Screen.width / 5, Screen.width / 20);
				
				achiev = GameObject.Find ("Achievements").guiTexture;
				achiev.pixelInset = new Rect (0, 0, Screen.width / 15, Screen.width / 20);
				
				star1 = GameObject.Find ("1star").guiTexture;
				star1.pixelInset = new Rect (0, 0, Screen.width / 6, Screen.height/9);
				
				star2 = GameObject.Find ("2star").guiTexture;
				star2.pixelInset = new Rect (0, 0, Screen.width / 6, Screen.height/9);
				
				star3 = GameObject.Find ("3star").guiTexture;
				star3.pixelInset = new Rect (0, 0, Screen.width / 6, Screen.height/9);
				
		
				
				// As in gameWin, these tweens run at the same time, and only their delays order
				// them. The background and title appear within the first second, and everything
				// else starts moving at one second.
				iTween.FadeTo (background.gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
				iTween.FadeTo (title.gameObject, iTween.Hash ("alpha", 1, "time", 1, "delay", 0.2, "easetype", "easeincubic"));
				iTween.ScaleTo (title.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 1, "delay", 0, "easetype", "easeOutElastic"));
			iTween.MoveTo (title.gameObject, iTween.Hash ("y", _titlePos.y, "time", 1, "delay", 0, "easetype", "easeOutElastic"));
				
				iTween.MoveTo (lvlcombox.gameObject, iTween.Hash ("y", _lvlconboxpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (home.gameObject, iTween.Hash ("y", _homepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (retry.gameObject, iTween.Hash ("y", _retrypos.y, "time", 0.75, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (next.gameObject, iTween.Hash ("y", _nextpos.y, "time", 1.5, "delay", 1, "easetype", "easeOutQuint"));
				// Here fb, lboard and achiev move to their position fields rather than to literal
				// values.
				iTween.MoveTo (fb.gameObject, iTween.Hash ("y", _fbpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (scoretxt.gameObject, iTween.Hash ("y", _scoretxtpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (totalscoretxt.gameObject, iTween.Hash ("y", _totalscoretxtpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (scoretxtbox.gameObject, iTween.Hash ("y", _scoretxtboxpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (totalscoretxtbox.gameObject, iTween.Hash ("y", _totalscoretxtboxpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (lvltext.gameObject, iTween.Hash ("y", _lvltxtpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (lboard.gameObject, iTween.Hash ("y", _lboardpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (google.gameObject, iTween.Hash ("y", _googlepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (achiev.gameObject, iTween.Hash ("y", _achpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (rateUs.gameObject, iTween.Hash ("y", _ratepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				
				// With no flag set, as happens unless showRating ran, no star moves and all three
				// star images stay where the scene placed them.
				if (draw1Stars) {
						iTween.MoveTo (star1.gameObject, iTween.Hash ("y", _star1pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
			
				} else if (draw2Stars) {
						iTween.MoveTo (star2.gameObject, iTween.Hash ("y", _star2pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
			
				} else if (draw3Stars) {
						iTween.MoveTo (star3.gameObject, iTween.Hash ("y", _star3pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
			
				}
				// Invoke resolves Showad by name at run time, so the string must match the method
				// name exactly.
				Invoke ("Showad", 2.0f);
		}
		
		void Showad ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{  
				
				// The test fires once per press, on the frame the left button goes down.
				if (Input.GetMouseButtonDown (0)) {
						MovementControl (Input.mousePosition);
						
				}
		} 
	
	
		void showRating ()
		{
				// Grades the absolute time into the same bands as gameWin. For example, 120 s
				// gives two stars and 200 points, and 121 s gives one star and 100.
				_totalSecs = System.Math.Abs (JControlledCar.timeseconds);
				
				
				if (_totalSecs > 30 && _totalSecs <= 120) {
						draw2Stars = true;
						levelscore = 200;					
				} else if (_totalSecs > 120) {
						draw1Stars = true;
						levelscore = 100;
				} else if (_totalSecs <= 30) {
						draw3Stars = true;
						levelscore = 500;
				}	
				
		}
		void OnGUI ()
		{
				// The size is a fixed 20 with white text, unlike the width-scaled black text in
				// gameWin.
				textStyle.fontSize = 20;
				textStyle.normal.textColor = Color.white;
				textStyle.font = scoreFont;
				
		}
		/// <summary>
		/// Nothing in these scripts calls this handler; it can only be reached by name, such as through a
		/// message.
		/// </summary>
		void authenticationSucceededEvent(string param)
		{
			

		}
		
		
		/// <summary>
		/// Only home and retry are tested here; the other GUITextures are positioned but ignore
		/// clicks. Both tests run, so a click inside both rectangles takes both branches.
		/// </summary>
		void MovementControl (Vector2 position)
		{
				if (home.GetScreenRect ().Contains (position)) {
						Application.LoadLevel ("Menu");
						
				}
				if (retry.GetScreenRect ().Contains (position)) {
						// Stores the current level's scene name, so currentlevel 7 gives "LEVEL7".
						// islanded is also cleared before the switch to the Loading scene.
						Loading.levelName = "LEVEL" + JControlledCar.currentlevel;
						waypoints.islanded = false;
						Application.LoadLevel ("Loading");
				}
				
				
		}
		
		
}
