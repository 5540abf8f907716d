using UnityEngine;

/// <summary>
/// Only keeps itself parented; the helipad tag check has no effect.
/// </summary>
public class Level5 : MonoBehaviour
{
    

	// Use this for initialization
    public GAMEStates states;
     public Transform parent;
     public Camera maincam3;
	void Start ()
    {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.collider.tag == "halipad2")
        {
            
        }

    }
	// Update is called once per frame
	void Update ()
    {

        // Reapplied every frame to hold the parent.
        transform.parent = parent;
	}

}
