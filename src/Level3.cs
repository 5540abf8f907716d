/*
 * Runs a two-truck level from trigger zones on this object. Entering a "dethzone" trigger reports
 * failure through states. The third parking zone hands control from the second truck back to the
 * first. The fourth parking zone freezes the first truck and reports the finish. Update reapplies
 * parent each frame.
 */
using UnityEngine;

public class Level3 : MonoBehaviour
{
    public Transform parent;
    public Camera maincam1;
    public Camera maincam2;
    public Camera maincam3;

    public GAMEStates states;
    public GameObject truck1;
    public GameObject truck2;
    public GameObject truck11;

    public GameObject truckpark3;
    public GameObject truckpark4;

    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.collider.tag == "dethzone")
        {
            print("faild");
            states.isfailed();
        }

        // The hand-off hides the second truck and its camera, frees the first truck and moves the
        // active marker from the third park to the fourth.
        if (col.collider.tag == "truckpark3")
        {
            truck2.gameObject.SetActive(false);
            maincam2.gameObject.SetActive(false);
            maincam1.gameObject.SetActive(true);
            truck11.rigidbody.isKinematic = false;
            truckpark3.gameObject.SetActive(false);
            truckpark4.gameObject.SetActive(true);
        }

        // Finishing freezes the first truck before isfinish is called.
        if (col.collider.tag == "truckpark4")
        {
            
            truck1.rigidbody.isKinematic = true;
            
            truckpark3.gameObject.SetActive(false);
            states.isfinish();
        }
    }

    // Update is called once per frame
    void Update()
    {

        transform.parent = parent;
    }
}
