/*
 * Runs the level-select scene. Start sets the global volume from the music flag kept by LiveMenu,
 * hides the loading panel and reads the saved "unLock" value to decide which Unlock_ objects stay
 * active. Each Click_LevelN handler plays a click, shows the loading panel, asks for scene 2 and
 * leaves exactly one static isLevel_ flag true. Because the flags are static they outlive the
 * scene change. Go_Back returns to scene 0.
 */
using UnityEngine;

public class Level_Selection : MonoBehaviour 
{
		/// <summary>
		/// One flag per level, all false at first; after any Click handler exactly one of the
		/// fifteen is true, and being static they keep their values when a new scene replaces this
		/// object.
		/// </summary>
		public static bool isLevel_1 = false;
		public static bool isLevel_2 = false;
		public static bool isLevel_3 = false;
		public static bool isLevel_4 = false;
		public static bool isLevel_5 = false;
		public static bool isLevel_6 = false;
		public static bool isLevel_7 = false;
		public static bool isLevel_8 = false;
		public static bool isLevel_9 = false;
		public static bool isLevel_10 = false;
		public static bool isLevel_11= false;
		public static bool isLevel_12 = false;
		public static bool isLevel_13 = false;
		public static bool isLevel_14 = false;
		public static bool isLevel_15 = false;
		/// <summary>
		/// Played through PlayClipAtPoint at this object's position on every button press in this
		/// class.
		/// </summary>
		public AudioClip ClickSound;

		/// <summary>
		/// Hidden in Start and shown again by every level handler just before the scene load is
		/// requested.
		/// </summary>
		public GameObject Loading;
		/// <summary>
		/// Unlock_2 to Unlock_15 are one object per level from 2 up: active for levels above the
		/// saved unLock value and hidden for levels up to it; level 1 has no such object.
		/// </summary>
		public GameObject Unlock_2;
		public GameObject Unlock_3;
		public GameObject Unlock_4;
		public GameObject Unlock_5;
		public GameObject Unlock_6;
		public GameObject Unlock_7;
		public GameObject Unlock_8;
		public GameObject Unlock_9;
		public GameObject Unlock_10;
		public GameObject Unlock_11;
		public GameObject Unlock_12;
		public GameObject Unlock_13;
		public GameObject Unlock_14;
		public GameObject Unlock_15;
		public static int unLock;
		void Start () {


			// LiveMenu.musicBool is a static set in LiveMenu's OnGUI from the saved "val"
			// preference, so the music choice made on the title screen carries into this scene as
			// volume 1 or 0.
			if (LiveMenu.musicBool) {

				AudioListener.volume=1;
			} else {

				AudioListener.volume=0;
			}
				// Keeps the loading panel off until a level button is pressed.
				Loading.SetActive (false);

		// GetInt returns 0 when "unLock" was never saved, and 0, 1 or anything above 15 matches no
		// branch, so every Unlock_ object keeps its scene state. For a stored N from 2 to 15, the
		// matching branch hides Unlock_2 through Unlock_N (N minus 1 objects) and activates the
		// other 15 minus N, setting all fourteen explicitly.
		if (PlayerPrefs.GetInt ("unLock") ==2) {

				 // Logs to the console only for value 2; no other branch prints anything.
				 print ("Open Level 2");
			// N = 2: only level 2's object is hidden, and 3 through 15 stay active.
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (true);
			Unlock_4.SetActive (true);
			Unlock_5.SetActive (true);
			Unlock_6.SetActive (true);
			Unlock_7.SetActive (true);
			Unlock_8.SetActive (true);
			Unlock_9.SetActive (true);
			Unlock_10.SetActive (true);
			Unlock_11.SetActive (true);
			Unlock_12.SetActive (true);
			Unlock_13.SetActive (true);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==3) {
			
			// N = 3: two hidden (2 and 3), twelve active (4 to 15).
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (true);
			Unlock_5.SetActive (true);
			Unlock_6.SetActive (true);
			Unlock_7.SetActive (true);
			Unlock_8.SetActive (true);
			Unlock_9.SetActive (true);
			Unlock_10.SetActive (true);
			Unlock_11.SetActive (true);
			Unlock_12.SetActive (true);
			Unlock_13.SetActive (true);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==4) {
			
			// N = 4: three hidden (2 to 4), eleven active (5 to 15).
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (true);
			Unlock_6.SetActive (true);
			Unlock_7.SetActive (true);
			Unlock_8.SetActive (true);
			Unlock_9.SetActive (true);
			Unlock_10.SetActive (true);
			Unlock_11.SetActive (true);
			Unlock_12.SetActive (true);
			Unlock_13.SetActive (true);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==5) {
			
			// N = 5: four hidden (2 to 5), ten active (6 to 15).
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (false);
			Unlock_6.SetActive (true);
			Unlock_7.SetActive (true);
			Unlock_8.SetActive (true);
			Unlock_9.SetActive (true);
			Unlock_10.SetActive (true);
			Unlock_11.SetActive (true);
			Unlock_12.SetActive (true);
			Unlock_13.SetActive (true);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==6) {
			
			// N = 6: five hidden (2 to 6), nine active (7 to 15).
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (false);
			Unlock_6.SetActive (false);
			Unlock_7.SetActive (true);
			Unlock_8.SetActive (true);
			Unlock_9.SetActive (true);
			Unlock_10.SetActive (true);
			Unlock_11.SetActive (true);
			Unlock_12.SetActive (true);
			Unlock_13.SetActive (true);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==7) {
			
			// N = 7: six hidden (2 to 7), eight active (8 to 15).
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (false);
			Unlock_6.SetActive (false);
			Unlock_7.SetActive (false);
			Unlock_8.SetActive (true);
			Unlock_9.SetActive (true);
			Unlock_10.SetActive (true);
			Unlock_11.SetActive (true);
			Unlock_12.SetActive (true);
			Unlock_13.SetActive (true);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==8) {
			
			// N = 8: seven hidden and seven active, with the split between 8 and 9.
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (false);
			Unlock_6.SetActive (false);
			Unlock_7.SetActive (false);
			Unlock_8.SetActive (false);
			Unlock_9.SetActive (true);
			Unlock_10.SetActive (true);
			Unlock_11.SetActive (true);
			Unlock_12.SetActive (true);
			Unlock_13.SetActive (true);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==9) {
			
			// N = 9: eight hidden (2 to 9), six active (10 to 15).
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (false);
			Unlock_6.SetActive (false);
			Unlock_7.SetActive (false);
			Unlock_8.SetActive (false);
			Unlock_9.SetActive (false);
			Unlock_10.SetActive (true);
			Unlock_11.SetActive (true);
			Unlock_12.SetActive (true);
			Unlock_13.SetActive (true);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==10) {
			
			// N = 10: nine hidden (2 to 10), five active (11 to 15).
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (false);
			Unlock_6.SetActive (false);
			Unlock_7.SetActive (false);
			Unlock_8.SetActive (false);
			Unlock_9.SetActive (false);
			Unlock_10.SetActive (false);
			Unlock_11.SetActive (true);
			Unlock_12.SetActive (true);
			Unlock_13.SetActive (true);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==11) {
			
			// N = 11: ten hidden (2 to 11), four active (12 to 15).
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (false);
			Unlock_6.SetActive (false);
			Unlock_7.SetActive (false);
			Unlock_8.SetActive (false);
			Unlock_9.SetActive (false);
			Unlock_10.SetActive (false);
			Unlock_11.SetActive (false);
			Unlock_12.SetActive (true);
			Unlock_13.SetActive (true);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==12) {
			
			// N = 12: eleven hidden (2 to 12), three active (13 to 15).
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (false);
			Unlock_6.SetActive (false);
			Unlock_7.SetActive (false);
			Unlock_8.SetActive (false);
			Unlock_9.SetActive (false);
			Unlock_10.SetActive (false);
			Unlock_11.SetActive (false);
			Unlock_12.SetActive (false);
			Unlock_13.SetActive (true);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==13) {
			
			// N = 13: twelve hidden (2 to 13), only 14 and 15 active.
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (false);
			Unlock_6.SetActive (false);
			Unlock_7.SetActive (false);
			Unlock_8.SetActive (false);
			Unlock_9.SetActive (false);
			Unlock_10.SetActive (false);
			Unlock_11.SetActive (false);
			Unlock_12.SetActive (false);
			Unlock_13.SetActive (false);
			Unlock_14.SetActive (true);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==14) {
			
			// N = 14: thirteen hidden, leaving Unlock_15 as the single active object.
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (false);
			Unlock_6.SetActive (false);
			Unlock_7.SetActive (false);
			Unlock_8.SetActive (false);
			Unlock_9.SetActive (false);
			Unlock_10.SetActive (false);
			Unlock_11.SetActive (false);
			Unlock_12.SetActive (false);
			Unlock_13.SetActive (false);
			Unlock_14.SetActive (false);
			Unlock_15.SetActive (true);


		}
		else if (PlayerPrefs.GetInt ("unLock") ==15) {
			
			// N = 15 is the highest value handled: all fourteen objects are hidden and none stays
			// active.
			Unlock_2.SetActive (false);
			Unlock_3.SetActive (false);
			Unlock_4.SetActive (false);
			Unlock_5.SetActive (false);
			Unlock_6.SetActive (false);
			Unlock_7.SetActive (false);
			Unlock_8.SetActive (false);
			Unlock_9.SetActive (false);
			Unlock_10.SetActive (false);
			Unlock_11.SetActive (false);
			Unlock_12.SetActive (false);
			Unlock_13.SetActive (false);
			Unlock_14.SetActive (false);
			Unlock_15.SetActive (false);


		}
	
		}
	
		void Update ()
		{
	
		}

		/// <summary>
		/// Plays the click, shows the loading panel, requests scene 2 and then marks level 1. The
		/// flags are set after the LoadLevel call, and they still take effect because they live on
		/// the class rather than on this scene object.
		/// </summary>
		public void Click_Level1 ()
		{
			// PlayClipAtPoint creates its own temporary audio source, so this object needs no
			// AudioSource for the click.
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
			Loading.SetActive (true);
		 // Every level handler loads the same scene index 2; the chosen level is told apart only
		 // through the isLevel_ flags.
		 Application.LoadLevel (2);		
		// All fifteen flags are written, not just the new one, so a flag left true by an earlier
		// pick is cleared here.
		isLevel_1 = true;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
		}

		
		/// <summary>
		/// Same sequence with isLevel_2 as the one true flag; picking level 2 after an earlier pick
		/// of level 1 resets isLevel_1 to false.
		/// </summary>
		public void Click_Level2 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
	Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = true;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	
	/// <summary>
	/// Same sequence for level 3: click, loading panel, scene 2, then only isLevel_3 true.
	/// </summary>
	public void Click_Level3 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = true;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 4 handler; after it runs, isLevel_4 is the only true flag, whatever was chosen before.
	/// </summary>
	public void Click_Level4 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = true;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 5 handler; the flag writes follow the LoadLevel call, as in the other handlers.
	/// </summary>
	public void Click_Level5 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = true;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 6 handler, identical to the others except that isLevel_6 is the flag set to true.
	/// </summary>
	public void Click_Level6 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = true;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 7 handler; scene index 2 again, with isLevel_7 alone true.
	/// </summary>
	public void Click_Level7 ()
	{
		AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = true;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 8 handler; clears the other fourteen flags and sets isLevel_8.
	/// </summary>
	public void Click_Level8 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = true;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 9 handler; same click, panel and scene 2 request, with isLevel_9 true.
	/// </summary>
	public void Click_Level9 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = true;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 10 handler; isLevel_10 becomes the single true flag.
	/// </summary>
	public void Click_Level10 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = true;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 11 handler; the same fifteen writes, with the true value at isLevel_11.
	/// </summary>
	public void Click_Level11 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = true;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 12 handler; scene 2 is requested and isLevel_12 alone is set.
	/// </summary>
	public void Click_Level12 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = true;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 13 handler; every other flag is reset and isLevel_13 is set.
	/// </summary>
	public void Click_Level13 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = true;
		isLevel_14 = false;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 14 handler; isLevel_14 ends up the only true flag.
	/// </summary>
	public void Click_Level14 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = true;
		isLevel_15 = false;
	}
	/// <summary>
	/// Level 15 handler, the last of the set; isLevel_15 alone ends up true.
	/// </summary>
	public void Click_Level15 ()
	{
			AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Loading.SetActive (true);
		Application.LoadLevel (2);
		isLevel_1 = false;
		isLevel_2 = false;
		isLevel_3 = false;
		isLevel_4 = false;
		isLevel_5 = false;
		isLevel_6 = false;
		isLevel_7 = false;
		isLevel_8 = false;
		isLevel_9 = false;
		isLevel_10 = false;
		isLevel_11 = false;
		isLevel_12 = false;
		isLevel_13 = false;
		isLevel_14 = false;
		isLevel_15 = true;
	}

	/// <summary>
	/// Plays the click and loads scene 0 without touching the isLevel_ flags, so they keep
	/// whichever level was picked last.
	/// </summary>
	public void Go_Back ()
	{	AudioSource.PlayClipAtPoint (ClickSound, this.transform.position);
		Application.LoadLevel (0);
	}
}
