using UnityEngine;

public class visibleKontrol : MonoBehaviour {
    public bool visibleKontrol2 = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // X hides the mesh and C shows it again. If both are pressed in the same frame, C wins
        // because it runs second.
        if (Input.GetKeyDown(KeyCode.X))
        {
            GetComponent<MeshRenderer>().enabled = false;
        }
        if (Input.GetKeyDown(KeyCode.C))
        {
            GetComponent<MeshRenderer>().enabled = true;
        }
	}

}
