/*
 * Hands control from the second truck back to the first, then finishes the level, driven by tagged
 * trigger zones that this object enters. This level has no failure zone. isfinish is reached only
 * through the fourth parking tag, and Update reattaches the object to parent every frame.
 */
using UnityEngine;

public class Level38 : MonoBehaviour
{
    public Transform parent;
    public Camera maincam1;
    public Camera maincam2;
    public Camera maincam3;

    public GameObject truck1;
    public GameObject truck2;
    public GAMEStates states;

    public GameObject truck11;

    public GameObject truckpark3;
    public GameObject truckpark4;

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        {
            // The third park hides the second truck and camera, frees the first truck and turns on
            // the fourth marker.
            if (col.collider.tag == "truckpark3")
            {
                truck2.gameObject.SetActive(false);
                maincam2.gameObject.SetActive(false);
                maincam1.gameObject.SetActive(true);
                truck11.rigidbody.isKinematic = false;
                truckpark3.gameObject.SetActive(false);
                truckpark4.gameObject.SetActive(true);
            }
            // The first truck is made kinematic so it stays put once the finish is reported.
            if (col.collider.tag == "truckpark4")
            {
                truck1.rigidbody.isKinematic = true;
                
                truckpark3.gameObject.SetActive(false);
                states.isfinish();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

        transform.parent = parent;
    }
}
