/*
 * When this body hits an object tagged levelend, freezes time-scaled play and shows the
 * level-complete object.
 */
using UnityEngine;

public class LevComplete : MonoBehaviour {

    public GameObject levelComplete;

	void Start ()
    {
		
	}
	
	
	void Update () {
		
	}

    public void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.CompareTag("levelend"))
        {
            Time.timeScale = 0;
            Debug.Log("level Complete");
            levelComplete.SetActive(true);
        }
    }
}
