/*
 * Moves control between two trucks as this object enters tagged trigger zones. Each zone tag
 * switches which cameras, parking markers and truck are active, and sets the trucks' isKinematic
 * flags so a parked truck stops being moved by physics. Tag checks are separate ifs, so each
 * trigger entry runs only the branch for its tag. Update puts the object back under parent every
 * frame.
 */
using UnityEngine;

public class Level10 : MonoBehaviour
{

    public Transform parent;
    public GameObject truck1;
    public GameObject truck2;

    public Camera maincam1;
    public Camera maincam2;
    public Camera maincam3;
    
    public GameObject carpark1;
    public GameObject carpark2;

    public GameObject truck11;
    public GameObject truck22;

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider col)
    {

        // First parking: the first truck is frozen and its camera and marker go off. The second
        // truck, camera and marker come on, and the second truck is made non-kinematic so physics
        // can move it.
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
        if (col.collider.tag == "truckpark2")
        {
            truck11.rigidbody.isKinematic = true;
            maincam1.gameObject.SetActive(false);
            maincam2.gameObject.SetActive(false);
            // Both truck cameras go off and the third camera takes over while both trucks are
            // frozen.
            maincam3.gameObject.SetActive(true);
            carpark1.gameObject.SetActive(false);
            carpark2.gameObject.SetActive(false);
            truck22.rigidbody.isKinematic = true;    
            
        }

        if (col.collider.tag == "truckpark5")
        {
            maincam2.gameObject.SetActive(false);
            maincam3.gameObject.SetActive(true);
            maincam1.gameObject.SetActive(false);

        }
        if (col.collider.tag == "truckpark6")
        {
            // Control goes back to the first truck, which ends non-kinematic so it can drive.
            truck11.rigidbody.isKinematic = false;
            truck1.gameObject.SetActive(true);
            maincam1.gameObject.SetActive(true);
            truck22.rigidbody.isKinematic = true;   
            maincam2.gameObject.SetActive(false);
            
        }

    }
    // Update is called once per frame
    void Update()
    {

        // Reassigning the parent every frame keeps this object under parent even if something else
        // reparents it.
        transform.parent = parent;
    }

}
