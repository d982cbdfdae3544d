// Stand-in for the road-building package's marker and road object components: only the settings that
// SurfaceScript reads.
using UnityEngine;

public class MarkerScript : MonoBehaviour
{
    public RoadObject objectScript;
}

public class RoadObject : MonoBehaviour
{
    public int materialType;
    public float surfaceOpacity;
}
