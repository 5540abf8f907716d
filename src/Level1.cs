using UnityEngine;

/// <summary>
/// Trigger handler for one truck's body: each tag it touches moves the level one step on, so the
/// tags on scene colliders set the order of play.
/// </summary>
public class Level1 : MonoBehaviour
{
    public timerscript timer;
    public Transform parent;
    public GAMEStates states;
    public GameObject truck1;
    public GameObject truck2;

    public Camera maincam1;
    public Camera maincam2;
	
    public GameObject carpark1;
    public GameObject carpark2;

    public GameObject truck11;
    public GameObject truck22;
	
	// Use this for initialization
	void Start ()
    {
		
	}

    void OnTriggerEnter(Collider col)
    {
        // Every tag check is a separate if; a collider carries one tag, so each entry runs at
        // most one branch.
        if (col.collider.tag == "dethzone")
        {
            print("faild");
            states.isfailed();
        }
        // First spot reached: freeze the first truck, hand the camera to the second truck and
        // reveal the second parking spot.
        if (col.collider.tag == "truckpark")
        {
            carpark1.gameObject.SetActive(false);
            truck11.rigidbody.isKinematic = true;
            maincam1.gameObject.SetActive(false);
            truck2.gameObject.SetActive(true);
            maincam2.gameObject.SetActive(true);
            carpark2.gameObject.SetActive(true);
        }
        // Second spot reached: both trucks are frozen and all spots hidden before the finish state
        // is raised.
        if (col.collider.tag == "truckpark2")
        {
            truck11.rigidbody.isKinematic = true;
            maincam1.gameObject.SetActive(false);
            maincam2.gameObject.SetActive(false);
            carpark1.gameObject.SetActive(false);
            carpark2.gameObject.SetActive(false);
            truck22.rigidbody.isKinematic = true;
            states.isfinish();

        }
    }
	// Update is called once per frame
	void Update ()
    {

        // Reassigned every frame, so the object stays under this parent even if something else
        // reparents it.
        transform.parent = parent;
	}

}
