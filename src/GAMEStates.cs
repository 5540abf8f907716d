/*
 * Holds and applies a level's pause and end state. The static ispauseActive drives Time.timeScale
 * and audio volume every frame. ispause swaps the button and pause panels. isfailed and isfinish
 * show their panel and freeze play, and resetvalue unfreezes before a scene load.
 */
using UnityEngine;

public class GAMEStates : MonoBehaviour
{
	
	
	public GameObject failed;
	public GameObject pause;
	public GameObject complete;
	public GameObject butttons;
	public GameObject loading;
	/// <summary>
	/// Static, so other scripts can read it; Start clears it for each scene.
	/// </summary>
	public static bool ispauseActive;
	bool isfail;
	bool iscom;
	int ended;
	
	void Start()
	{
		ispauseActive=false;
		ended=0;
	}
	void Update()
	{
		
		if(ispauseActive==true)
		{
			Time.timeScale=0f;
			AudioListener.volume =0;
			
			
		}
		else
		{
			AudioListener.volume =1;
			
			Time.timeScale=1f;
		}
		
				if(Input.GetKeyDown(KeyCode.Escape))
				{
			
					// Escape only toggles pause while no end panel is showing. Visible buttons
					// mean play is running, so it pauses; otherwise it resumes.
					if(failed.activeSelf==false && complete.activeSelf==false)
					{
						if(butttons.activeSelf)
						{
							
							ispause(true);
						}
						else
						{
							
							ispause(false);
							
							
						}
					}		
					
				}
		
	}

	public void ispause(bool paused)
	{
		if(paused)
		{
			butttons.SetActive(false);
			pause.SetActive(true);
			ispauseActive=true;
		}
		else
		{
			butttons.SetActive(true);
			pause.SetActive(false);
			ispauseActive=false;
		}
		
	}
	public void isfailed()
	{
		// ended makes fail and finish one-shot per scene, so whichever comes first wins.
		if(ended==0)
			
		{
			
			butttons.SetActive(false);
			
			ended=1;
			isfail=true;
			ispauseActive=true;
			failed.SetActive(true);
		}
		
	}
	
	public void isfinish()
	{
		
		if(ended==0)
			
		{
			// "opl" keeps the highest finished build index, which LevelsScript uses to unlock
			// buttons. Finishing index 3 with opl 2 stores 3. Finishing index 2 with opl 3 changes
			// nothing.
			if(Application.loadedLevelName!="Level10"&& PlayerPrefs.GetInt("opl")<Application.loadedLevel)
			{
				
				PlayerPrefs.SetInt("opl",Application.loadedLevel);
				
				
				
			}
			ended=1;
			iscom=true;
			butttons.SetActive(false);
			// Setting the flag makes the next Update set timeScale to 0 behind the complete panel.
			ispauseActive=true;
			complete.SetActive(true);
		}
	}
	
	public void resetvalue()
	{
		
		ispauseActive=false;
		loading.SetActive(true);
		
	}
}
