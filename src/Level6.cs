/*
 * Hands control from the second truck back to the first, then ends the level when the first
 * parking tag is reached. Each branch toggles cameras, trucks and parking markers on trigger
 * entry. Update reapplies parent every frame so the object stays attached to it.
 */
using UnityEngine;

public class Level6 : MonoBehaviour
{
    public Transform parent;
    public Camera maincam1;
    public Camera maincam2;
    public Camera maincam3;

    public GAMEStates states;
    public GameObject truck1;
    public GameObject truck2;

    public GameObject truck11;

    public GameObject truckpark1;
    public GameObject truckpark2;

    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        {
            // The order runs opposite to the tag names: the second park comes first and switches
            // the first marker on.
            if (col.collider.tag == "truckpark2")
            {
                truck2.gameObject.SetActive(false);
                maincam2.gameObject.SetActive(false);
                maincam1.gameObject.SetActive(true);
                truck11.rigidbody.isKinematic = false;
                truckpark2.gameObject.SetActive(false);
                truckpark1.gameObject.SetActive(true);
            }
            // Both trucks are made kinematic here, while the hand-off branch frees only the first
            // truck, so neither truck moves after isfinish.
            if (col.collider.tag == "truckpark")
            {

                truck1.rigidbody.isKinematic = true;
                truck2.rigidbody.isKinematic = true;
                truckpark1.gameObject.SetActive(false);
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
