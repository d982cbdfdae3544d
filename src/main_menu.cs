/*
 * Runs the title screen: a loading panel shows for five seconds, then the coroutine swaps in the
 * main menu panel and requests an ad. Button handlers switch between the menu, level selection and
 * quit panels, playing the attached AudioSource as a click. The sound buttons set the global
 * AudioListener volume and swap which of soundon and soundoff is visible.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class main_menu : MonoBehaviour
{
    public GameObject level_selection;
    public GameObject quit_panal;
    public GameObject loading_panal;
    public GameObject main_menu_panal;
    public GameObject soundon;
    public GameObject soundoff;
	// Use this for initialization
	void Start ()
	{
        loading_panal.SetActive(true);
        StartCoroutine(loadingscreen());


	}
	
	// Update is called once per frame
	void Update ()
    {
      

        if (Input.GetKeyDown(KeyCode.Escape))
        {
             // Escape is checked every frame, so each press requests an ad and reopens the quit
             // panel; no() closes it again.
             AdsManager.Instance.ShowApLovinRewardedVideo();
            quit_panal.SetActive(true);
        }
	}

    public void play()
    {
        level_selection.SetActive(true);
        main_menu_panal.SetActive(false);
        GetComponent<AudioSource>().Play();
    }

    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
        GetComponent<AudioSource>().Play();
    }

    public void soundn()
    {
        

        // AudioListener.volume is global, so this mutes every source in the game until soundf sets
        // it back to 1.
        AudioListener.volume = 0;
        soundon.SetActive(false);
        soundoff.SetActive(true);
        GetComponent<AudioSource>().Play();
    }

    public void soundf()
    {
        AudioListener.volume = 1;
        soundoff.SetActive(false);
        soundon.SetActive(true);
        GetComponent<AudioSource>().Play();
      
    }

    public void yes()
    {
        Application.Quit();
         GetComponent<AudioSource>().Play();
    }

    public void no()
    {
        quit_panal.SetActive(false);
        GetComponent<AudioSource>().Play();
    }

    IEnumerator loadingscreen()
    {
        yield return new WaitForSeconds(5);
        loading_panal.SetActive(false);
        main_menu_panal.SetActive(true);
        AdsManager.Instance.ShowUnityAdd();
    }
    public void back()
    {
        level_selection.SetActive(false);
        main_menu_panal.SetActive(true);
        AdsManager.Instance.ShowAppLovin();
        GetComponent<AudioSource>().Play();
    }
}
