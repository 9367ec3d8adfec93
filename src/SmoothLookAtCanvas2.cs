using UnityEngine;

public class SmoothLookAtCanvas2 : MonoBehaviour
{
public GameObject target;
public bool icerideMi;
public float damping = 6.0f;
public bool smooth =true;
public float bakmaUzakligi = 50;
	void Start ()
{
if (rigidbody) //set up for physics
rigidbody.freezeRotation = true;
}

void LateUpdate ()
{
	if(target)//at all times, there should be a target to focus in
		{
		// Beyond bakmaUzakligi the canvas keeps its last rotation.
		if(Vector3.Distance(transform.position,target.transform.position)<bakmaUzakligi)
			{
				if (smooth){
					//Look at target
					Quaternion rotation = Quaternion.LookRotation(target.transform.position - transform.position);
					// Slerp by deltaTime*damping closes a fixed fraction of the remaining angle
					// each frame, so turning slows near the target; damping 6 at 60 fps moves
					// about a tenth of the gap.
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
				}	
				else 
						transform.LookAt(target.transform);
			}
	}
}
}
