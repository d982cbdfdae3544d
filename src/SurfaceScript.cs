/*
 * Gives this surface its own copy of one of two Resources materials, chosen by the parent
 * MarkerScript's materialType (0 or any other value), with alpha taken from surfaceOpacity.
 */
using UnityEngine;

public class SurfaceScript : MonoBehaviour
{
		// Use this for initialization


		void Start ()
		{
				Material newMat;
				if (transform.parent.GetComponent<MarkerScript> ().objectScript.materialType == 0)
						newMat = Instantiate (Resources.Load ("surfaceMaterial", typeof(Material))) as Material;
				else
						newMat = Instantiate (Resources.Load ("surfaceAlphaMaterial", typeof(Material))) as Material;

				Color color = newMat.color;
				color.a = transform.parent.GetComponent<MarkerScript> ().objectScript.surfaceOpacity;
				newMat.color = color;
				// Because this is a copy, the alpha change leaves the loaded asset as it was.
				gameObject.GetComponent<MeshRenderer> ().sharedMaterial = newMat;
		}


}
