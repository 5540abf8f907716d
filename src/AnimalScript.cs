/*
 * Moves this object forward in fixed steps for its first frames, then walks it toward the target
 * given to settaarget. A short forward ray can swap that target for the final one. Touching the
 * final target switches to the idle clip, reparents the object and disables the script.
 */
using UnityEngine;
public class AnimalScript : MonoBehaviour 
{

	public Transform parent;
	Transform look1;
	Transform look2;
	public AnimationClip  idel;
	public AnimationClip  walk;
	bool islook;
	public int StepCount;
	RaycastHit hit;
	Vector3 forward;
	void Start () 
	{
	
		StepCount=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		animation.CrossFade(walk.name);

		// The check passes while StepCount is 0 through 30, so 31 frames each move 0.1 units, 3.1
		// in all. islook turns on at the 30th increment.
		if(StepCount<=30)
		{
			
			StepCount++;
			transform.Translate (0,0,0.1f);
			if(StepCount==30)
			{
				islook=true;
			}
			
			
		}
		
		if(islook)
		{
			transform.LookAt (look1);
			transform.position = Vector3.MoveTowards(transform.position,look1.position, 1 *Time.deltaTime);
			
			
			
		}
		

		
		
		forward= transform.TransformDirection(Vector3.forward);
		// The ray is only 0.2 units long, so it reacts just to what the object is touching.
		// Hitting "Cube" retargets to look2.
		if(Physics.Raycast (transform.position,forward,out hit,0.2f))
		
		{
			if(hit.collider.name=="Cube")
			{
				look1=look2;
			
			}
			
			
			if(hit.collider.gameObject==look2.gameObject)
			{

				animation.CrossFade(idel.name);

				islook=false;
				transform.parent=parent;
				// Disabling the script stops Update, so the walk and raycasts end here.
				enabled=false;
			}
			
			
		}
		
		
		
		

	}
	
	/// <summary>
	/// look1 is followed once the step phase ends; look2 is the final target.
	/// </summary>
	public void settaarget(Transform l1,Transform l2)
	{
		look1=l1;
		look2=l2;
		
		
	}
}
