/*
 * Switches trucks and cameras when this object enters tagged trigger zones. "truckpark" freezes
 * truck11 and brings up truck2 with camera two and carpark2. "truckpark2" freezes both trucks and
 * moves to camera three. "halipad1" returns to camera two and gives truck22 back to physics.
 */
using UnityEngine;

public class TruckTriggerZone : MonoBehaviour
{

	public Transform parent;
	public GameObject truck1;
	public GameObject truck2;
	public Camera maincam1;
	public Camera maincam2;
	public Camera maincam3;
	public GameObject carpark2;

	public GameObject truck11;
	public GameObject truck22;

	// Use this for initialization
	void Start ()
	{
	

	}
	void OnTriggerEnter(Collider col)
	{



		if(col.collider.tag=="truckpark")
		{
			// isKinematic true stops physics moving truck11, so it stays where it parked.
			truck11.rigidbody.isKinematic=true;
			maincam1.gameObject.SetActive(false);
			truck2.gameObject.SetActive(true);
			maincam2.gameObject.SetActive(true);
			carpark2.gameObject.SetActive(true);
		}
		if(col.collider.tag=="truckpark2")
		{
			truck11.rigidbody.isKinematic=true;
			maincam1.gameObject.SetActive(false);
			maincam2.gameObject.SetActive(false);
			carpark2.gameObject.SetActive(false);
			maincam3.gameObject.SetActive(true);
			truck22.rigidbody.isKinematic=true;
		}
		if(col.collider.tag=="halipad1")
		{
			maincam1.gameObject.SetActive(false);
			truck11.rigidbody.isKinematic=true;
			maincam3.gameObject.SetActive(false);
			carpark2.gameObject.SetActive(false);
			maincam2.gameObject.SetActive(true);
			truck22.rigidbody.isKinematic=false;
		}
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		
		// The parent is reassigned every frame, so the object stays attached to parent even if
		// something else reparents it.
		transform.parent=parent;
		
		
	}
}
