/*
 * Moves its object along its own forward axis at hareketHizi units per second.
 */
using UnityEngine;

public class SkillHareket : MonoBehaviour {
	public float hareketHizi=5f;
	void Update(){
		transform.position+=transform.forward*Time.deltaTime*hareketHizi;
	}
}
