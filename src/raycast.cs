/*
 * Casts two rays from this object every frame. The forward ray, 10 units long, picks the interior
 * or exterior camera from the tags "cam" and "cam1". The downward ray, 4.2 units long, reacts to
 * landing pads by tag: halipad1 and halipad2 finish the level, while halipad3 and halipad4 hand
 * control to a truck with its camera and buttons.
 */
using UnityEngine;

public class raycast : MonoBehaviour {
	
	RaycastHit hit;
	public GameObject truck1;
	public GameObject truck2;
	public GameObject truckpark2;
	
	public GameObject buttons;
	public GameObject joysticks;
	
	public GAMEStates states;
	public GameObject InteriorCamera;
	public GameObject ExteriorCamera;


	public Camera maincam1;
	public Camera maincam2;
	public Camera maincam3;




	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		Debug.DrawRay(transform.position,fwd,Color.red);
		// The camera swap repeats every frame the ray stays on a tagged collider. SetActive on an
		// object already in that state changes nothing.
		if(Physics.Raycast(transform.position,fwd,out hit,10)){
			
			if(hit.collider.tag=="cam"){
				InteriorCamera.SetActive(false);
				ExteriorCamera.SetActive(true);
			}
			
			if(hit.collider.tag=="cam1"){
				InteriorCamera.SetActive(true);
				ExteriorCamera.SetActive(false);
			}
			
			
		}
		
		
		
		Vector3 down = transform.TransformDirection(Vector3.down);
		Debug.DrawRay(transform.position,down,Color.red);
		if(Physics.Raycast(transform.position,down,out hit,4.2f)){
			
			// A pad tag only counts on a collider named Terrain or Plane.
			if(hit.collider.name =="Terrain" || hit.collider.name == "Plane" ){
				
				if(hit.collider.tag=="halipad1")
				{
					print ("finish");
					joysticks.gameObject.SetActive(false);
					// isfinish acts only once per scene, so staying on the pad for more frames
					// does not save progress again.
					states.isfinish();
					
				}
				
				if(hit.collider.tag=="halipad2")
				{
					joysticks.gameObject.SetActive(false);
					states.isfinish();
					
				}
				if(hit.collider.tag=="halipad3")
				{
					joysticks.gameObject.SetActive(false);
					maincam3.gameObject.SetActive(false);
					truck1.gameObject.SetActive(true);
					maincam1.gameObject.SetActive(true);
					buttons.gameObject.SetActive(true);
					joysticks.gameObject.SetActive(false);
					
				}
				if(hit.collider.tag=="halipad4")
				{
					// Freezing truck2 keeps physics from moving it while camera two and truckpark2
					// come up.
					truck2.rigidbody.isKinematic=true;
					maincam3.gameObject.SetActive(false);
					maincam2.gameObject.SetActive(true);
					truckpark2.gameObject.SetActive(true);
					buttons.gameObject.SetActive(true);
					joysticks.gameObject.SetActive(false);


					
				}
				
				
			
		}       
			
			
			
			
		}
		
		
	}
	
}
