/*
 * Drives a slider and a chain of guide cubes. The slider drifts up while the last trigger entered
 * was tagged Finish and down after any other trigger. Each GloCube trigger advances which cube is
 * shown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ParkingScrpt : MonoBehaviour 
{
		public Slider mySlider;
		public bool SliderInc;
		public GameObject[] GloCube;
		private int length,DisableCubes,EnableCubes;

		void Start ()
		{
				mySlider.value = mySlider.minValue;

				SliderInc = false;
				length= GloCube.Length;

				// Starting at 1 leaves GloCube[0] as the only active cube.
				DisableCubes = 1;
				while (DisableCubes < GloCube.Length)
				{

						GloCube [DisableCubes].SetActive (false);
						DisableCubes++;
				}

		}

		void Update () 
	{

				if (SliderInc == true) 
				{
						// The change scales with timeScale, not frame time: at timeScale 1 and 60
						// frames per second the value moves 12 per second, within the Slider's
						// limits.
						mySlider.value = mySlider.value + Time.timeScale * 0.2f;

				} else if (SliderInc == false) 
				{
						mySlider.value = mySlider.value - Time.timeScale * 0.2f;
				}
		}


		public void OnTriggerEnter (Collider col)
		{
				if (col.gameObject.tag == "GloCube") 
				{
					
						// Hides the current cube and reveals the next, moving the guide one step
						// along the array; the last cube has no next.
						GloCube[EnableCubes].SetActive (false);

						if (EnableCubes + 1 < length)
						{
						GloCube [EnableCubes + 1].SetActive (true);
								
										EnableCubes = EnableCubes + 1;
						}

						}

				if (col.gameObject.tag == "Finish") 
				{
						SliderInc = true;
				} else 
				{
						SliderInc = false;
				}

		}

		IEnumerator SliderFill ()
		{
				yield return new WaitForSeconds (1f);
				mySlider.value = mySlider.value + 5f;

		}
	
}
