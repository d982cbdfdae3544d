using UnityEngine;

public class Explode : MonoBehaviour
{
		public GameObject playertruck;

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		/// <summary>
		/// Plays this particle system and removes the player truck once it finishes.
		/// </summary>
		public void explode ()
		{
				ParticleSystem ps = GetComponent<ParticleSystem> ();
				ps.Play ();
				// Delay equals the effect's duration, so the truck disappears as the explosion
				// ends.
				Destroy (playertruck, ps.duration);
		}
}
