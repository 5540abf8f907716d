/*
 * Turns clicks in a level into in-game menu actions. Each frame a ray from uicam through the mouse
 * picks a collider; a press greys the same-named sprite, and a release whitens it and acts on the
 * collider name. Restart, next and menu call resetvalue on the GAMEStates on this object before
 * loading, which clears the pause flag and shows the loading panel.
 */
using UnityEngine;

public class ButtonsRaycasting : MonoBehaviour
{
	Ray ray;
	RaycastHit hit;
	public Camera uicam;

	void Update()
	{
		
		ray = uicam.ScreenPointToRay(Input.mousePosition);
		
		if (Physics.Raycast(ray,out hit))
		{
			if (Input.GetMouseButtonUp(0))
			{
				// The color is restored before any scene load is requested.
				ButtonSelector(hit.collider.name,false);
				
				if(hit.collider.name=="rate")
				{
					Application.OpenURL("market://details?id=com.gartera.dev.armyhelicoptercargo");
				}
				
				
				
				if(hit.collider.name=="resume"){

					GetComponent<GAMEStates>().ispause(false);
					
				}
				if(hit.collider.name=="restart")
				{
					
					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
					GetComponent<GAMEStates>().resetvalue();
					Application.LoadLevel(Application.loadedLevelName);
					
				}
				if(hit.collider.name=="manu")
				{
					GetComponent<GAMEStates>().resetvalue();
					Application.LoadLevel("ManuScene");
				}
				if(hit.collider.name=="pause")
				{
					GetComponent<GAMEStates>().ispause(true);
				}
				if(hit.collider.name=="next")
				{
					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();
					GetComponent<GAMEStates>().resetvalue();
					// Loads the scene with the next build index after the current one.
					Application.LoadLevel(Application.loadedLevel+1);		
					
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

		// The sprite is looked up by the collider's name; if none is found, recoloring is skipped.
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
