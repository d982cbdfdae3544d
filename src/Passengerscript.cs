/*
 * Walks a passenger toward whichever of the bus's two doors is nearer, then boards by parenting
 * itself to the bus and deactivating. While it walks, it plays a gender-specific walk clip, faces
 * the door, and zeroes the bus's horizontal velocity each frame so the bus holds still. Start
 * fills any missing bus or door reference by tag or by name.
 */
using UnityEngine;

public class Passengerscript : MonoBehaviour {
    public GameObject bus;
    public Transform[] busDoor;
    public int moveToward;
    public float speedMoving;
    public bool inBus, destReached;
    float time;
    public float disappearAfter, stopDistance;
    public gender Gender;
    public enum gender
    {
        Male,
        Female        
    }
    void Start() {
        if (bus == null)
        {
            bus = GameObject.FindGameObjectWithTag("Player");
        }
        // busDoor must have at least two slots; empty ones are looked up by object name, and if no
        // such object exists, reading .transform throws.
        if (busDoor[0] == null)
        {
            busDoor[0] = GameObject.Find("Door1").transform;
        }
        if (busDoor[1] == null)
        {
            busDoor[1] = GameObject.Find("Door2").transform;
        }       
        // On a tie, the else branch picks door index 1.
        if (Vector3.Distance(transform.position, busDoor[0].position) < Vector3.Distance(transform.position, busDoor[1].position))
        {
            moveToward = 0;
        }
        else
        {
            moveToward = 1;
        }
    }
    void Update() {

        if (Vector3.Distance(transform.position,busDoor[moveToward].position) > 2 && !inBus)
        {
            transform.position = Vector3.MoveTowards(transform.position, busDoor[moveToward].position, Time.deltaTime * speedMoving);
            if (Gender == gender.Female)
            {
                GetComponent<Animation>().Play("walk");
            }
            else
                GetComponent<Animation>().Play("maleWalk"); 
                transform.LookAt(busDoor[moveToward]);
                // Only x and z are cleared; y is kept so the bus can still fall or settle.
                Vector3 v = bus.GetComponent<Rigidbody>().velocity;
                v.z = 0f;
                v.x = 0f;
                bus.GetComponent<Rigidbody>().velocity = v;
        }
        else if(Vector3.Distance(transform.position, busDoor[moveToward].position) <= 2 && !inBus)
        {         
            inBus = true;
            transform.parent = bus.transform;
            gameObject.SetActive(false);
        }
        else if (inBus)
        {
            // Reached only if the object is reactivated after boarding, since inactive objects get
            // no Update calls.
            if (Gender == gender.Female)
            {
                GetComponent<Animation>().Play("walk");
            }
            else
            {
                GetComponent<Animation>().Play("maleWalk");
            }
        }
        else if (disappearAfter > time)
        {
            time += Time.deltaTime;
            if (Gender == gender.Female)
            {
                GetComponent<Animation>().Play("idle");
            }
            else
            {
                GetComponent<Animation>().Play("maleIdle");
            }
             destReached = true; 
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
