/*
 * Runs the level-complete screen. On start it grades the finish time into one of three star bands,
 * adds the matching points to the saved total score, and raises the saved unlocked-level count
 * when the static unlocklevel is higher. It then finds each GUITexture by scene object name, sizes
 * it from the screen and animates it into place with iTween. Other code feeds it through statics:
 * JControlledCar.timeseconds and currentlevel, plus this class's own nextlevel and unlocklevel.
 * Each left click goes from Update to MovementControl, which loads the menu, opens a store page
 * once, or reloads or advances the level through the Loading scene.
 */
using UnityEngine;

public class gameWin : MonoBehaviour
{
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
		/// <summary>
		/// Read only by the next button in MovementControl, which builds the scene name from it, so
		/// 4 gives "LEVEL4".
		/// </summary>
		public static int nextlevel;
		/// <summary>
		/// At most one of the three flags is set, by showRating. Start checks them in the order
		/// one, two, three to choose which star image slides in.
		/// </summary>
		private bool draw2Stars;
		private bool draw3Stars;
		private bool draw1Stars;
		private float _totalSecs;
		private int Score;
		private int levelscore;
		public static bool levelcomplete;
		public static int unlocklevel;
		public static int maxunlocked;
		private bool scoreDelay;
		public Font scoreFont;
		 /// <summary>
		 /// Targets are in viewport units, 0 to 1 across and up the screen. Start passes only the y
		 /// part to iTween.MoveTo, so each element keeps its scene x and slides vertically.
		 /// </summary>
		 private  Vector3 _titlePos         = new Vector3(0.12f,0.79f,1f);
		private  Vector3 _lvlconboxpos      = new Vector3(0.01f,0.079f,1f);
		private  Vector3 _homepos          = new Vector3(0.84f,0.12f,1f);
		private  Vector3 _retrypos         = new Vector3(0.84f,0.12f,1f);
		private  Vector3 _mgamespos        = new Vector3(0.84f,0.118f,1f);
		private  Vector3 _nextpos          = new Vector3(0.84f,0.12f,1f);
		private  Vector3 _fbpos            = new Vector3(0.15f,0.31f,1f);
		private  Vector3 _scoretxtpos      = new Vector3(0.15f,0.51f,1f);
		private  Vector3 _totalscoretxtpos = new Vector3(0.15f,0.51f,1f);
		private  Vector3 _scoretxtboxpos   = new Vector3(0.15f,0.43f,1f);
		private  Vector3 _totalscoretxtboxpos = new Vector3(0.15f,0.43f,1f);
		private  Vector3 _lvltxtpos        = new Vector3(0.06f,0.5f,1f);
		private  Vector3 _lboardpos        = new Vector3(0.01f,0.21f,1f);
		private  Vector3 _googlepos        = new Vector3(1.5f,1.5f,2f);
		private  Vector3 _achpos           = new Vector3(0.1f,0.21f,1f);
		private  Vector3 _ratepos          = new Vector3(0.2f,0.5f,1f);
		private  Vector3 _star1pos 		   = new Vector3(0.2f,0.58f,1f);
		private  Vector3 _star2pos 		   = new Vector3(0.2f,0.58f,1f);
		private  Vector3 _star3pos 		   = new Vector3(0.2f,0.58f,1f);
		private  bool rateUsclicked;
		private  bool mgamesclicked;
		/// <summary>
		/// OnGUI resets the size, colour and font of this style on every GUI pass.
		/// </summary>
		GUIStyle textStyle = new GUIStyle();
		// Use this for initialization
		void Start ()
		{
				// showRating must run before the score line so that levelscore holds this run's
				// points rather than its default of 0.
				showRating ();
				// Adds levelscore to the stored total on every Start, so loading this scene twice
				// for one level counts the score twice.
				PlayerPrefs.SetInt (gameEnum.Score, PlayerPrefs.GetInt (gameEnum.Score) + levelscore);
				// The stored count only rises here: with 5 stored and unlocklevel 3, nothing is
				// written.
				if (unlocklevel > PlayerPrefs.GetInt (gameEnum.LevelsUnlocked))
						PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, unlocklevel);
				print (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));


				// GameObject.Find returns null when no object has the name, so each lookup needs a
				// matching scene object or the .guiTexture access throws.
				background = GameObject.Find ("BG").guiTexture;
				background.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		
				rateUs = GameObject.Find ("completetext").guiTexture;
				// Insets are in pixels and mostly derived from Screen.width so that elements scale
				// with the display. On a 1280-wide screen this is 128 by about 150.6.
				rateUs.pixelInset = new Rect (0, 0, Screen.width / 10, Screen.width / 8.5f);
		
				title = GameObject.Find ("title").guiTexture;
				// Title and inner-box heights come from Screen.height, so they stretch with the
				// aspect ratio, unlike the width-based buttons.
				title.pixelInset = new Rect (0, 0, Screen.width / 4, Screen.height / 10);
		
				next = GameObject.Find ("nextlevel").guiTexture;
				// Screen.width / 21 is integer division, so 1280 gives 60 rather than 60.95.
				next.pixelInset = new Rect (0, 0, Screen.width / 6, Screen.width / 21);
		
				home = GameObject.Find ("home").guiTexture;
				home.pixelInset = new Rect (0, 0, Screen.width / 6, Screen.width / 21);
		
				retry = GameObject.Find ("retry").guiTexture;
				retry.pixelInset = new Rect (0, 0, Screen.width / 5, Screen.width / 22);
		
				fb = GameObject.Find ("fb").guiTexture;
				fb.pixelInset = new Rect (0, 0, Screen.width / 4, Screen.width / 16);
		
				lvlcombox = GameObject.Find ("innerbox").guiTexture;
				lvlcombox.pixelInset = new Rect (0, 0, Screen.width / 1.35f, Screen.height / 1.1f);
		
				scoretxt = GameObject.Find ("score").guiTexture;
				scoretxt.pixelInset = new Rect (0, 0, Screen.width / 8, Screen.width / 16);
		
				totalscoretxt = GameObject.Find ("totalscore").guiTexture;
				totalscoretxt.pixelInset = new Rect (0, 0, Screen.width / 4.5f, Screen.width / 16);
		
				scoretxtbox = GameObject.Find ("scorebox").guiTexture;
				scoretxtbox.pixelInset = new Rect (0, 0, Screen.width / 10, Screen.width / 16);
		
				totalscoretxtbox = GameObject.Find ("totalscorebox").guiTexture;
				totalscoretxtbox.pixelInset = new Rect (0, 0, Screen.width / 7, Screen.width / 16);
		
				lvltext = GameObject.Find ("leveltext").guiTexture;
				lvltext.pixelInset = new Rect (0, 0, Screen.width / 2.75f, Screen.width/10);

				
				lboard = GameObject.Find ("lBorad").guiTexture;
				lboard.pixelInset = new Rect (0, 0, Screen.width / 15, Screen.width / 20);
		
				google = GameObject.Find ("google").guiTexture;
				google.pixelInset = new Rect (0, 0, Screen.width / 4.5f, Screen.width / 18);
		
				achiev = GameObject.Find ("Achievements").guiTexture;
				achiev.pixelInset = new Rect (0, 0, Screen.width / 15, Screen.width / 20);
				
				star1 = GameObject.Find ("1star").guiTexture;
				star1.pixelInset = new Rect (0, 0, Screen.width / 6, Screen.height/9);

				star2 = GameObject.Find ("2star").guiTexture;
				star2.pixelInset = new Rect (0, 0, Screen.width / 6, Screen.height/9);

				star3 = GameObject.Find ("3star").guiTexture;
				star3.pixelInset = new Rect (0, 0, Screen.width / 6, Screen.height/9);



				// The tweens run concurrently and their delays stage them. The background fades in
				// at once, and the title scales and drops with an elastic ease. After one second
				// the panel and buttons slide up together, and next takes 1.5 s, so it lands last.
				iTween.FadeTo (background.gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
				iTween.FadeTo (title.gameObject, iTween.Hash ("alpha", 1, "time", 1, "delay", 0.2, "easetype", "easeincubic"));
				iTween.ScaleTo (title.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 1, "delay", 0, "easetype", "easeOutElastic"));
				iTween.MoveTo (title.gameObject, iTween.Hash ("y", _titlePos.y, "time", 1, "delay", 0, "easetype", "easeOutElastic"));
			 
				iTween.MoveTo (lvlcombox.gameObject, iTween.Hash ("y", _lvlconboxpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (home.gameObject, iTween.Hash ("y", _homepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (retry.gameObject, iTween.Hash ("y", _retrypos.y, "time", 0.75, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (next.gameObject, iTween.Hash ("y", _nextpos.y, "time", 1.5, "delay", 1, "easetype", "easeOutQuint"));
		    	// fb, lboard and achiev move to literal y values rather than to their position
		    	// fields.
		    	iTween.MoveTo (fb.gameObject, iTween.Hash ("y", 0.35, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (scoretxt.gameObject, iTween.Hash ("y", _scoretxtpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (totalscoretxt.gameObject, iTween.Hash ("y", _totalscoretxtpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (scoretxtbox.gameObject, iTween.Hash ("y", _scoretxtboxpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (totalscoretxtbox.gameObject, iTween.Hash ("y", _totalscoretxtboxpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (lvltext.gameObject, iTween.Hash ("y", _lvltxtpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (lboard.gameObject, iTween.Hash ("y", 0.2, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (google.gameObject, iTween.Hash ("y", _googlepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (achiev.gameObject, iTween.Hash ("y", 0.2, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
				iTween.MoveTo (rateUs.gameObject, iTween.Hash ("y", _ratepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
			
				// Only the first true flag animates a star. With no flag set, no star moves.
				if (draw1Stars) {
					iTween.MoveTo (star1.gameObject, iTween.Hash ("y", _star1pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));

				} else if (draw2Stars) {
					iTween.MoveTo (star2.gameObject, iTween.Hash ("y", _star2pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));

				} else if (draw3Stars) {
					iTween.MoveTo (star3.gameObject, iTween.Hash ("y", _star3pos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));

				}
				GSConfig.checkAchievments();
				// Invoke finds the method by its name string, so renaming Showad breaks this call
				// without a compile error.
				Invoke ("Showad", 2.0f);
		}

		void Showad ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{  

				// GetMouseButtonDown is true only on the frame the button goes down, so holding it
				// down causes one hit test.
				if (Input.GetMouseButtonDown (0)) {
						MovementControl (Input.mousePosition);
						
				}
		} 
	
 
		void showRating ()
		{
				// Abs grades a negative timer reading by its size, so -45 counts as 45.
				_totalSecs = System.Math.Abs (JControlledCar.timeseconds);


				// Three stars and 500 points for 30 s or less, two and 200 for over 30 up to 120,
				// one and 100 for over 120. For example, 45 s gives two stars. Each boundary
				// belongs to the faster band. A NaN time fails every test and leaves all flags
				// false and levelscore at 0.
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
				// The font size follows the screen width: 1280 / 35 gives 36 by integer division.
				textStyle.fontSize = Screen.width / 35;
				textStyle.normal.textColor = Color.black;
				textStyle.font = scoreFont;
		}

	
		/// <summary>
		/// Each test runs on its own, so a click inside overlapping rectangles triggers every
		/// matching action. The rectangles and the mouse position are both in screen pixels.
		/// </summary>
		void MovementControl (Vector2 position)
		{
				if (home.GetScreenRect ().Contains (position)) {
						
						Application.LoadLevel ("Menu");

				}
				// rateUsclicked allows the store page to open only once per instance of this
				// component, since nothing resets it.
				if (rateUs.GetScreenRect ().Contains (position) && !rateUsclicked) {
						Application.OpenURL ("market://details?id=com.calvivia.aeroplaneparking3d");
						rateUsclicked = true;
				}  
				if (lboard.GetScreenRect ().Contains (position)) {
				}
				if (achiev.GetScreenRect ().Contains (position)) {
				}

				if (fb.GetScreenRect ().Contains (position)) {
				}
				if (retry.GetScreenRect ().Contains (position)) {
						// islanded is cleared and the scene name stored in Loading.levelName
						// before the switch, so both are in place when the Loading scene starts.
						// For example, currentlevel 3 gives "LEVEL3".
						waypoints.islanded = false;
						Loading.levelName = "LEVEL" + JControlledCar.currentlevel;
						Application.LoadLevel ("Loading");
				}
				if (next.GetScreenRect ().Contains (position)) {
						waypoints.islanded = false;
						Loading.levelName = "LEVEL" + nextlevel;
						Application.LoadLevel ("Loading");
				}


		}


}
