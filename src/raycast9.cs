/*
 * Casts a 4.2-unit ray downward each frame and reacts to landing pads on colliders named Terrain
 * or Plane. halipad3 moves play to camera two, activates truck2, gives truck22 back to physics,
 * hides truckpark5 and swaps joysticks for buttons. halipad1 finishes the level.
 */
using UnityEngine;

public class raycast9 : MonoBehaviour {

	RaycastHit hit;
	public GameObject truck1;
	public GameObject truck2;
	public GameObject truckpark5;
	
	public GameObject truck22;
	
	public GameObject joysticks;
	public GameObject buttons;
	
	public Camera maincam1;
	public Camera maincam2;
	public Camera maincam3;
	
	public GAMEStates states;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Vector3 down = transform.TransformDirection(Vector3.down);
		Debug.DrawRay(transform.position,down,Color.red);
		if(Physics.Raycast(transform.position,down,out hit,4.2f)){
			
			if(hit.collider.name =="Terrain" || hit.collider.name == "Plane" ){
				
				if(hit.collider.tag=="halipad3")
				{
					maincam3.gameObject.SetActive(false);
					truck2.gameObject.SetActive(true);
					maincam2.gameObject.SetActive(true);
					// isKinematic false lets physics move truck22 again.
					truck22.rigidbody.isKinematic=false;
					truckpark5.gameObject.SetActive(false);

					joysticks.gameObject.SetActive(false);
					buttons.gameObject.SetActive(true);

				}	
				
				
				if(hit.collider.tag=="halipad1")
				{
					// No joystick hiding happens here, unlike the halipad3 branch.
					states.isfinish();
				}		
				
				
			}       
			
			
			
			
		}


	}
}
