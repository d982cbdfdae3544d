/*
 * Draws an immediate-mode title menu on every OnGUI call: a title texture, a play button that
 * loads scene 1, three buttons that open store pages and a music toggle. The toggle state is saved
 * in the "val" preference and mirrored into the static musicBool, which the level selection scene
 * reads. Escape quits the application.
 */
using UnityEngine;

public class LiveMenu : MonoBehaviour 
{

		public GUISkin myskin1;
		public Texture GameTitleTexture;
		public GUIStyle musicOff;
		public GUIStyle musicOn;
		public GUIStyle musicGUIStyle;
		/// <summary>
		/// Static, so it survives loading scene 1; false until OnGUI first sets it from "val".
		/// </summary>
		public static bool musicBool = false;
		public int val;
		public AudioClip Click_Sound;
		// Use this for initialization
		void Start ()	
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
				// Escape quits straight from this screen, with no confirmation.
				if (Input.GetKeyDown (KeyCode.Escape)) {
						Application.Quit ();
				}
	}

		public void Game1()
		{
		AudioSource.PlayClipAtPoint(Click_Sound, this.transform.position);
			
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.stuntcar");
		}
		public void Game2()
		{
		AudioSource.PlayClipAtPoint(Click_Sound, this.transform.position);
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cargotruck");
		}


		void OnGUI ()
		{ 
		
				
				// Every rect is a fraction of the screen, so the layout scales with resolution; at
				// 1920x1080 a 0.2 by 0.15 button is 384 by 162 pixels.
				GUI.DrawTexture (new Rect (Screen.width * 0.1f, Screen.height * 0.05f, Screen.width * 0.4f, Screen.height * 0.35f), GameTitleTexture);
				GUI.skin = myskin1;
				// The look of each button comes from customStyles 0, 1 and 2 of myskin1, with
				// string.Empty giving no text label.
				if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.15f), string.Empty, myskin1.customStyles [0])) {
			AudioSource.PlayClipAtPoint(Click_Sound, this.transform.position);
						Application.LoadLevel (1);
				}
		if (GUI.Button (new Rect (Screen.width * 0.025f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.15f), string.Empty, myskin1.customStyles [2])) {
			AudioSource.PlayClipAtPoint(Click_Sound, this.transform.position);
						Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
				}
		if (GUI.Button (new Rect (Screen.width * 0.025f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.15f), string.Empty, myskin1.customStyles [1])) {
			AudioSource.PlayClipAtPoint(Click_Sound, this.transform.position);
						Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.checkpostduty");
				}
				
		// Read again on every OnGUI call, so the volume always follows the saved value: "val" 1
		// mutes, while 0 or never set means music on.
		if (PlayerPrefs.GetInt ("val") == 1) {
						musicBool = false;
						musicGUIStyle = musicOff;
						AudioListener.volume = 0;
				
				} else {

						musicGUIStyle = musicOn;
						musicBool = true;
						AudioListener.volume = 1;
			
		}
				
		if (GUI.Button (new Rect (Screen.width * 0.025f,Screen.height*0.6f, Screen.width*0.2f,Screen.height*0.15f),string.Empty, musicGUIStyle)) {
			AudioSource.PlayClipAtPoint(Click_Sound, this.transform.position);

						// The new state is written to "val" at once, so the next OnGUI read agrees
						// with the click.
						if (musicBool == true) {

								
								AudioListener.volume = 0;
								musicBool = false;
								musicGUIStyle = musicOff;
						PlayerPrefs.SetInt ("val", 1);
								
								
						} else {
								AudioListener.volume = 1;
								musicBool = true;
								musicGUIStyle = musicOn;
						PlayerPrefs.SetInt ("val", 0);
								
						}

			
			
		
		}
		
		}
}
