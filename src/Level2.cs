using UnityEngine;

/// <summary>
/// Hazard-only level: touching a death zone fails it, and the cameras are not used by this script.
/// </summary>
public class Level2 : MonoBehaviour
{

    public Transform parent;
    public GAMEStates states;

    public Camera maincam1;
    public Camera maincam2;
    public Camera maincam3;

	// Use this for initialization
	void Start ()
    {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.collider.tag == "dethzone")
        {
            print("faild");
            states.isfailed();
        }

    }
	// Update is called once per frame
	void Update ()
    {

        // Kept under the given parent every frame.
        transform.parent = parent;
	}

}
