using UnityEngine;

/// <summary>
/// Swings the object back and forth about its local z axis, one fixed step per frame.
/// </summary>
public class AnimatioScript : MonoBehaviour
{
		int count, condition;

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// First pass turns 280 steps of 0.3 degrees (84 degrees); later swings go between
				// counts 12 and 280, 268 steps or 80.4 degrees.
				if (condition == 0) {
						transform.Rotate (new Vector3 (0, 0, -0.3f));
						count++;
						if (count == 280) {
								condition = 1;		
						}

				}
				// The two checks are not exclusive, so on the frame condition becomes 1 the
				// reverse step runs as well.
				if (condition == 1) {
						transform.Rotate (new Vector3 (0, 0, 0.3f));
						count--;
						if (count == 12) {
								condition = 0;		
						}	


			
				}
		}
}
