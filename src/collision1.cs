using UnityEngine;

public class collision1 : MonoBehaviour {
	public Passengerscript objmale1;
	
	// Use this for initialization
	void Start () {
		// Passenger stays idle until a "cube"-tagged collider enters this trigger.
		objmale1.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnTriggerEnter(Collider col){
		// Tag comparison is case-sensitive and exact.
		if(col.gameObject.tag == "cube"){
			objmale1.enabled=true;
		}
	}
}
