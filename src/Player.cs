/*
 * Moves and turns its object from keyboard input every frame and allows one jump at a time. Update
 * calls hareketEt, which handles movement, then rotation, then jumping; the yerdemi flag is shared
 * with OnCollisionEnter, which sets it back to true once the object touches something tagged
 * "Terrain".
 */
using UnityEngine;

public class Player : MonoBehaviour {

    public bool villager1ToElderQuest;
    public bool villager1ToElderQuestP2;

    public GameObject Quest1Taken;
    public GameObject Quest2Taken;

	
	public float movementSpeed = 5f;
	public float clockwise = 1000;
	public float counterClockwise = -5f;
	
	
	public float ziplamaHizi=5f;
    public bool yerdemi=true;
    


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {

        hareketEt();
	}
    void hareketEt() {
        
       
        // In this else-if chain, only the first held key of W, S, Q and E acts each frame, so at a
        // movementSpeed of 5 the object moves 5 units per second.
        if (Input.GetKey(KeyCode.W))
            transform.position += transform.forward * Time.deltaTime * movementSpeed;


        else if (Input.GetKey(KeyCode.S))
            rigidbody.position -= transform.forward * Time.deltaTime * movementSpeed;
        
         else if (Input.GetKey(KeyCode.Q))   
                rigidbody.position -= transform.right * Time.deltaTime * movementSpeed; 


        else if (Input.GetKey(KeyCode.E))
            rigidbody.position += transform.right * Time.deltaTime * movementSpeed;
     
     

        if (Input.GetKey(KeyCode.D))

            transform.Rotate(new Vector3(0, 1f, 0) * Time.deltaTime * 100f);
        else if (Input.GetKey(KeyCode.A))
            transform.Rotate(new Vector3(0, -1f, 0) * Time.deltaTime * 100f);


        if (yerdemi)
        {
            if (Input.GetKey(KeyCode.Space))
            {
                // The jump is an instant upward shift of ziplamaHizi units and is not scaled by
                // Time.deltaTime.
                rigidbody.position += Vector3.up * ziplamaHizi;
            
                yerdemi = false;
            }
        }
    }


    void OnCollisionEnter(Collision temas)
    {
        if (temas.gameObject.tag == "Terrain")
        {
            yerdemi = true;
        }
    }


    void OnGUI()
    {
        GUILayout.BeginArea(new Rect(1500, 1500, 1500, 1500));


        GUILayout.EndArea();
    }
}
