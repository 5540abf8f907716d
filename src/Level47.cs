/*
 * Runs a two-step parking sequence from tagged trigger zones on this object. The first park
 * freezes the first truck and activates the second truck, its camera and the second marker. The
 * second park freezes the second truck and reports the finish through states. Update keeps the
 * object under parent.
 */
using UnityEngine;

public class Level47 : MonoBehaviour
{
    public Transform parent;

    public Camera maincam1;
    public Camera maincam2;
    public Camera maincam3;

    public GAMEStates states;
    public GameObject truck1;
    public GameObject truck2;
    public GameObject truck11;
    public GameObject truck22;

    public GameObject truckpark1;
    public GameObject truckpark2;

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        // The second truck's isKinematic is left as it is here; only the first truck is frozen.
        if (col.collider.tag == "truckpark")
        {
            truck2.gameObject.SetActive(true);
            maincam2.gameObject.SetActive(true);
            maincam1.gameObject.SetActive(false);
            truck11.rigidbody.isKinematic = true;
            truckpark1.gameObject.SetActive(false);
            truckpark2.gameObject.SetActive(true);
        }
        if (col.collider.tag == "truckpark2")
        {
            truck22.rigidbody.isKinematic = true;
            
            states.isfinish();
        }
    }
    // Update is called once per frame
    void Update()
    {

        transform.parent = parent;
    }
}
