/*
 * Rocks its object about the z axis by 0.3 degrees per frame, reversing direction when a frame
 * counter reaches its limits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AnimatioScript22: MonoBehaviour
{
    private int rotationCount;
    private int rotationDirection;
    void Start()
    {
       
    }

    void Update()
    {
       
        if (rotationDirection == 0)
        {
            transform.Rotate(new Vector3(0, 0, -0.3f));
            rotationCount++;
            // After the first pass, swings run between counts 12 and 230, which is 218 frames or
            // about 65.4 degrees each way.
            if (rotationCount == 230)
            {
                rotationDirection = 1;
            }
        }
        if (rotationDirection == 1)
        {
            transform.Rotate(new Vector3(0, 0, 0.3f));
            rotationCount--;
            if (rotationCount == 12)
            {
                rotationDirection = 0;
            }
        }
        

        
        }


    }
