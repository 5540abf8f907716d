/*
 * Runs the level select screen. Start unlocks buttons from saved progress. Update returns to the
 * menu on Escape and otherwise raycasts from the main camera through the mouse. A press greys the
 * sprite named like the hit collider, and a release loads the scene matching that name ("1" to
 * "10"), or the menu for "back". In both cases the loading panel is then shown.
 */
using UnityEngine;

public class LevelsScript : MonoBehaviour {
	
	public GameObject[] levels;
	Ray ray;
	RaycastHit hit;
	// Use this for initialization
	void Start () {
		int opl=PlayerPrefs.GetInt("opl");
		
		
		// With opl 2, levels[0] to levels[2] become white and clickable. With no saved value,
		// GetInt returns 0, so only levels[0] is unlocked. The Length test keeps a large opl
		// inside the array.
		for(int i=0;i<=opl && i<levels.Length;i++)
		{
			levels[i].GetComponent<SpriteRenderer>().color=Color.white;
			levels[i].GetComponent<BoxCollider>().enabled=true;
        }
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
			
		if (Input.GetKeyDown(KeyCode.Escape))
		{		
			
			
			
			Application.LoadLevel("ManuScene");
			
		}
		
		
		
		
		
		
		
		
		
		// A button whose BoxCollider is left disabled cannot be hit by this ray, so it cannot be
		// clicked.
		ray=Camera.main.ScreenPointToRay (Input.mousePosition);
		
		if(Physics.Raycast (ray,out hit))
		
		{
			if(Input.GetMouseButtonUp(0))
			{
				ButtonSelector(hit.collider.name,false);
				
				if(hit.collider.name=="1")
				{
					Application.LoadLevel("Level 1");
				}
				if(hit.collider.name=="2")
				{
					
					Application.LoadLevel("Level 2");
				}
				if(hit.collider.name=="3")
				{
					
					Application.LoadLevel("Level 3");
				}
				
				
				if(hit.collider.name=="4")
				{
					
					Application.LoadLevel("Level 4");
				}
				if(hit.collider.name=="5")
				{
					
					Application.LoadLevel("Level 5");
				}
				if(hit.collider.name=="6")
				{
					
					Application.LoadLevel("Level 6");
				}
				
				if(hit.collider.name=="7")
				{
					
					Application.LoadLevel("Level 7");
				}
				
				if(hit.collider.name=="8")
				{
					
					Application.LoadLevel("Level 8");
				}
				
				if(hit.collider.name=="9")
				{
					
					Application.LoadLevel("Level 9");
				}
				if(hit.collider.name=="10")
				{
					
					Application.LoadLevel("Level 10");
				}
				
				
				if(hit.collider.name=="back")
				{
					
					
					AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
					AdController.loadAd();


					Application.LoadLevel("ManuScene");
				}
				
				// These run on every release over any collider, right after the LoadLevel call in
				// the same frame, so the loading panel replaces the background while the scene
				// loads.
				transform.FindChild("bg").gameObject.SetActive(false);
				transform.FindChild("loading").gameObject.SetActive(true);
				
				
				
			}
			
			if (Input.GetMouseButtonDown(0))
			{
				ButtonSelector(hit.collider.name,true);
				
			}
			
			
		}
		
		
		
	}

	void ButtonSelector(string buttonName,bool pressed)
	{
		
		
		// Grey while the mouse is held, white on release, on the object whose name matches the
		// collider.
		SpriteRenderer s = GameObject.Find(buttonName).GetComponent<SpriteRenderer>();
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
