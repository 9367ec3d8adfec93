using UnityEngine;

/// <summary>
/// Tracks whether this object's trigger is inside a collider tagged "Zemin".
/// </summary>
public class TerraineGirmeyiEngeller: MonoBehaviour {

    private Vector3 YardimciVektor;
    public bool KameraZemineDegiyorMu;

	// Use this for initialization
	void Start () {
        
	}
    
	// Update is called once per frame
	void Update ()
	{
	}


    /// <summary>
    /// Set on every stay frame, not only on enter, so the flag recovers if another script clears
    /// it.
    /// </summary>
    void OnTriggerStay(Collider temas) {
        if (temas.tag == "Zemin")
            KameraZemineDegiyorMu = true;
    }


    void OnTriggerExit(Collider temas)
    {
        if (temas.tag == "Zemin")
            KameraZemineDegiyorMu = false;
    }

}
