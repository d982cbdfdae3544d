/*
 * Any collision destroys this object; only a collision with an object named "truck" spawns the
 * explosion first.
 */
using UnityEngine;

public class Explosve_Mines : MonoBehaviour
{
		public GameObject explosion;

		void OnCollisionEnter (Collision other)
		{
				if (other.gameObject.name == "truck") {
						Instantiate (explosion, transform.position, transform.rotation);
				}
				Destroy (gameObject);
		}
}
