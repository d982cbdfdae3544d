/*
 * Passenger scripts start disabled and the armi group's objects start hidden. Entering a trigger
 * tagged "CamSwitch" enables the male group and swaps to MainCam, then 13 seconds later swaps back
 * to RccMainCam. A "drop" trigger shows and enables the armi group. Both camera coroutines share
 * RccMainCam and MainCam, each setting one active and the other inactive.
 */
using UnityEngine;
using System.Collections;

public class collsion : MonoBehaviour {
	public Passengerscript objmale1;
	public Passengerscript objmale2;
	public Passengerscript objmale3;
	public Passengerscript objmale4;
	public Passengerscript objmale5;

	public Passengerscript objarmi1;
	public Passengerscript objarmi2;
	public Passengerscript objarmi3;
	public Passengerscript objarmi4;
	public Passengerscript objarmi5;

	public GameObject RccMainCam;
	public GameObject MainCam;
	// Use this for initialization
	void Start () {
		objmale1.enabled = false;
		objmale2.enabled = false;
		objmale3.enabled = false;
		objmale4.enabled = false;
		objmale5.enabled = false;

		objarmi1.enabled = false;
		objarmi2.enabled = false;
		objarmi3.enabled = false;
		objarmi4.enabled = false;
		objarmi5.enabled = false;

		// Hiding the armi objects here keeps them out of the scene until a "drop" trigger turns
		// them back on.
		objarmi2.transform.gameObject.SetActive(false);
		objarmi1.transform.gameObject.SetActive(false);
		objarmi3.transform.gameObject.SetActive(false);
		objarmi4.transform.gameObject.SetActive(false);
		objarmi5.transform.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnTriggerEnter(Collider col){

		if(col.gameObject.tag == "CamSwitch"){		
			StartCoroutine(CamLoading());

			objmale1.enabled=true;
			objmale2.enabled=true;
			objmale3.enabled=true;
			objmale4.enabled=true;
			objmale5.enabled=true;


			// Destroying the trigger object stops this branch from running again on a later entry.
			Destroy(col.gameObject);	
			StartCoroutine(CamEnable());

		}
		if(col.gameObject.tag == "drop"){		
			
			objarmi1.transform.gameObject.SetActive(true);
			objarmi2.transform.gameObject.SetActive(true);
			objarmi3.transform.gameObject.SetActive(true);
			objarmi4.transform.gameObject.SetActive(true);
			objarmi5.transform.gameObject.SetActive(true);

			objarmi1.enabled=true;
			objarmi2.enabled=true;
			objarmi3.enabled=true;
			objarmi4.enabled=true;
			objarmi5.enabled=true;



			
		}
	}

	IEnumerator CamLoading(){

		// A zero-second wait still pushes the camera swap past the current trigger handling.
		yield return new WaitForSeconds(0f);
		RccMainCam.SetActive (false);
		MainCam.SetActive (true);
	}
	IEnumerator CamEnable(){
		
		yield return new WaitForSeconds(13f);
		RccMainCam.SetActive (true);
		MainCam.SetActive (false);
	}
}
