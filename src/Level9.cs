/*
 * Runs a four-step, two-truck sequence from tagged trigger zones that this object enters. The
 * first park passes control to the second truck. The second park freezes both trucks, moves to the
 * third camera and swaps the on-screen controls. The fifth park returns control to the first
 * truck, and the sixth reports the finish. Update keeps the object parented to parent.
 */
using UnityEngine;

public class Level9 : MonoBehaviour
{
    public Transform parent;
    public GameObject truck1;
    public GameObject truck2;

    public GameObject joysticks;
    public GameObject buttons;

    public Camera maincam1;
    public Camera maincam2;
    public Camera maincam3;
    
    public GameObject carpark1;
    public GameObject carpark2;

    public GameObject truck11;
    public GameObject truck22;

    public GAMEStates states;
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider col)
    {

        if (col.collider.tag == "truckpark")
        {
            carpark1.gameObject.SetActive(false);
            truck11.rigidbody.isKinematic = true;
            maincam1.gameObject.SetActive(false);
            truck2.gameObject.SetActive(true);
            maincam2.gameObject.SetActive(true);
            truck22.rigidbody.isKinematic = false;
            carpark2.gameObject.SetActive(true);
        }
        // With both trucks frozen and the third camera active, the joystick set is shown and the
        // button set is hidden. These are the only lines that touch either control set.
        if (col.collider.tag == "truckpark2")
        {
            truck11.rigidbody.isKinematic = true;
            maincam1.gameObject.SetActive(false);
            maincam2.gameObject.SetActive(false);
            maincam3.gameObject.SetActive(true);
            carpark1.gameObject.SetActive(false);
            carpark2.gameObject.SetActive(false);
            truck22.rigidbody.isKinematic = true;
            joysticks.gameObject.SetActive(true);
            buttons.gameObject.SetActive(false);
            
        }

        // Control goes back to the first truck; as in the tenth level, it ends non-kinematic so
        // it can drive.
        if (col.collider.tag == "truckpark5")
        {
            
            truck11.rigidbody.isKinematic = false;
            truck1.gameObject.SetActive(true);
            maincam1.gameObject.SetActive(true);
            truck22.rigidbody.isKinematic = true;
            truck11.rigidbody.isKinematic = false;
            maincam2.gameObject.SetActive(false);
           
        }
        // The finish is reported only from this zone, and this level has no branch that reports
        // failure.
        if (col.collider.tag == "truckpark6")
        {
            states.isfinish();
        }
    }
    // Update is called once per frame
    void Update()
    {

        // The parent is reassigned every frame rather than once, so any other reparenting lasts no
        // more than a frame.
        transform.parent = parent;
    }
}
