/*
 * Handles main menu input. It raycasts from cam through the mouse, greys the touched sprite on
 * press, and on release restores it and opens level selection or a store page by collider name.
 */
using UnityEngine;

public class ManuSceneScript : MonoBehaviour {

	public Camera cam;
	
	RaycastHit hit;
	
	Ray ray;
	
	void Start () 
	{
		// A level left while paused or ended has timeScale 0 from GAMEStates, so this restores
		// normal time.
		Time.timeScale=1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{		

		}
		ray=cam.ScreenPointToRay (Input.mousePosition);
		
		if(Physics.Raycast (ray,out hit))
		
		{
			if(Input.GetMouseButtonUp(0))
			{
			ButtonSelector(hit.collider.name,false);
			
			if(hit.collider.name=="play")
			{
				Application.LoadLevel("LevelsScene");
			}
				if(hit.collider.name=="more")
				{
					Application.OpenURL("market://search?q=pub:gartera+dev");
				}
				
				if(hit.collider.name=="rate")
				{
					Application.OpenURL("market://details?id=com.gartera.dev.armyhelicoptercargo");
				}
				
				
			}
			
			if (Input.GetMouseButtonDown(0))
			{
				ButtonSelector(hit.collider.name,true);
				
			}
			
			
		}
		
	}
	
	void ButtonSelector(string buttonName,bool pressed)
	{
		// Recoloring is skipped when the named object has no sprite.
		SpriteRenderer s = GameObject.Find(buttonName).GetComponent<SpriteRenderer>();
		
		
		if(s!=null)
		{
		if(pressed==true)
		{

			s.color=Color.gray;

		}
		else
		{

			s.color=Color.white;

		}
		
		} 
		
	}


}
