/*
 * Drives a panel-based menu. Start runs a coroutine that shows the loading panel for five seconds
 * and then swaps it for the main menu. The button handlers switch between the main menu, level
 * selection and the quit panel. They also pause or resume all audio through AudioListener.pause
 * and swap the two sound toggle objects to match.
 */
using UnityEngine;
using System.Collections;

public class GameMenu : MonoBehaviour {

	public GameObject Loading,MainMenu,LevelSelection;

	public GameObject SoundOn,SoundOff;

	public GameObject Quitpanel;

	void Start () {
	
		StartCoroutine (LoadingScr());
	}
	
	void Update ()
	{
	
			  // Escape only opens the quit panel; Yes then quits and No hides it again.
			  if (Input.GetKeyDown (KeyCode.Escape))
			  {
          
       
          Quitpanel.SetActive (true);
      }
	
	}

	IEnumerator LoadingScr()
	{
		yield return new WaitForSeconds (5);
		Loading.SetActive (false);
		MainMenu.SetActive (true);

	}

public void Back()
	{
		// Returning to the main menu also resumes audio, and the toggle shows it.
		Soundoff ();
		LevelSelection.SetActive (false);
		MainMenu.SetActive (true);

	}

	public void Play()
	{
		
		MainMenu.SetActive (false);
		LevelSelection.SetActive (true);

	}

	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Dev+Team");
	}

 public void Yes()
      {
       Application.Quit();
      }
 
      public void No()
     {
    Quitpanel.SetActive(false);
     }
     
	/// <summary>
	/// Unpauses all audio and shows SoundOn while hiding SoundOff; Soundon does the reverse.
	/// </summary>
	public void Soundoff()
	{
	AudioListener.pause = false;
		SoundOff.SetActive (false);
		SoundOn.SetActive (true);
	}

	public void Soundon()
	{
	AudioListener.pause = true;
		SoundOn.SetActive (false);
		SoundOff.SetActive (true);
	}
}
