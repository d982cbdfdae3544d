using UnityEngine;

public class compl_fail : MonoBehaviour {

	public GameObject fail;
	public GameObject complete;
	public GameObject pause_panal;
	// Use this for initialization
	void Awake () 
	{

	}
	
	// Update is called once per frame
	void Update () {

	}
	public void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "fail"){
            AdsManager.Instance.ShowHeyzappAmob();

			fail.gameObject.SetActive(true);
			Time.timeScale = 0;


		}
	}

	public void OnCollisionEnter(Collision col)
	{

        if (col.gameObject.tag == "Finish")
		{
			complete.gameObject.SetActive(true);
            AdsManager.Instance.ShowUnityAdmobApplovin();


            int level = PlayerPrefs.GetInt("unLock");
            // "unLock" only rises by one, and only when the current scene index is above the stored
            // value; replaying older levels leaves it unchanged. Example: stored 2, scene 3 saves
            // 3.
            if (Application.loadedLevel > level)
            {
                level++;
            }
            PlayerPrefs.SetInt("unLock",level);



            // Time stops after the ad call; restart(), menu() and next() set it back.
            Time.timeScale = 0;

        }
	}

	public void pause(){
        AudioListener.volume = 0;
		Time.timeScale = 0;
		pause_panal.SetActive(true);
        AdsManager.Instance.ShowUnityHeyzappApplovin();

	}

	public void restart()
    {
        AudioListener.volume = 1;
        // The scene load takes effect after this frame, so restoring timeScale on the next line
        // still applies to the new scene.
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
		
    }

	public void menu()
    {
        AudioListener.volume = 1;
        GetComponent<AudioSource>().mute = false;
        Time.timeScale = 1;
		Application.LoadLevel(0);
	}

	public void next()
    {
        AudioListener.volume = 1;
        GetComponent<AudioSource>().mute = false;
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel + 1);
	}

	public void resume()
    {
        AudioListener.volume = 1;
        GetComponent<AudioSource>().mute = false;
        pause_panal.SetActive(false);
		Time.timeScale = 1;
	}
}
