/*
 * Hands control between three cars as this body touches checkpoints: tag cube switches from car1
 * to car2, cube1 switches from car2 to car3, and Finish disables car2 and car3 and pauses time.
 * Each switch also points the camera at the new car and toggles the cube marker objects.
 */
using UnityEngine;

public class Payercollusion : MonoBehaviour {
    public RCCCarCamera obj;
    public GameObject cube0;
    public GameObject cube;
    public GameObject cub1;
    public RCCCarControllerV2 car1;
    public RCCCarControllerV2 car2;
    public RCCCarControllerV2 car3;
    // Use this for initialization
    void Start () {
        // Only car1's controller is left as the scene set it, so car1 drives first.
        car2.GetComponent<RCCCarControllerV2>().enabled = false;
        car3.GetComponent<RCCCarControllerV2>().enabled = false;
        cube.SetActive(false);
        cub1.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
    }
    public void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.tag == "cube")
        {
            car1.GetComponent<RCCCarControllerV2>().enabled = false;
            car2.GetComponent<RCCCarControllerV2>().enabled = true;
            // The camera follows whatever transform playerCar holds.
            obj.playerCar = car2.transform;
            cube.SetActive(true);
            cube0.SetActive(false);
        }
        if (other.gameObject.tag == "cube1")
        {
            car2.GetComponent<RCCCarControllerV2>().enabled = false;
            car3.GetComponent<RCCCarControllerV2>().enabled = true;
            obj.playerCar = car3.transform;
            cub1.SetActive(true);
            cube0.SetActive(false);
            cube.SetActive(false);
        }
        if (other.gameObject.tag == "Finish")
        {
            car2.GetComponent<RCCCarControllerV2>().enabled = false;
            car3.GetComponent<RCCCarControllerV2>().enabled = false;
            // Physics and time-scaled updates stay stopped until timeScale is set again.
            Time.timeScale = 0;
            cube.SetActive(false);
            cub1.SetActive(false);
        }
    }
   

}
