/*
 * Spawns one NPC per slot when the player comes within SpawnerMesafesi, and destroys them when the
 * player moves beyond it. The olusturulabilirMi flag allows one spawn per approach.
 */
using UnityEngine;

public class NpcSpawner : MonoBehaviour {

	public GameObject Oyuncu;
	public GameObject[] Npcler;
	public GameObject[] NpcSlotlari;

	private bool olusturulabilirMi = true;
	public float SpawnerMesafesi = 200.0f;

	private GameObject olusturulanNpc;
	// Use this for initialization
	private void Start () {
	}
	
	// Update is called once per frame
	private void Update () {


		if (olusturulabilirMi == true) {
			if (Vector3.Distance (Oyuncu.transform.position, transform.position) < SpawnerMesafesi) {

				// Npcler and NpcSlotlari are paired by index, and i is stored on each NPC so
				// NpcDolan can find its slot's waypoints.
				for (int i = 0; i < Npcler.Length; i++) {

						olusturulanNpc = Instantiate (Npcler [i], NpcSlotlari [i].transform.position, Quaternion.identity) as GameObject;
						olusturulanNpc.transform.SetParent (transform);
						olusturulanNpc.GetComponent<NpcDolan> ().npcIndexi = i;
						olusturulanNpc.GetComponent<NavMeshAgent> ().speed = olusturulanNpc.GetComponent<NpcDolan> ().yurumeHizi;
						olusturulanNpc.GetComponent<Animation> () [olusturulanNpc.GetComponent<NpcDolan> ().yurumeAnimasyonuIsmi].speed = olusturulanNpc.GetComponent<NpcDolan> ().yurumeAnimasyonuHizi;

				}
				olusturulabilirMi = false;
			}
		} else {
			// At exactly SpawnerMesafesi, neither branch acts.
			if(Vector3.Distance(Oyuncu.transform.position, transform.position) > SpawnerMesafesi)
			{
					for (int i = 0; i < transform.childCount; i++) {
						// Only children tagged BasibosNpc are destroyed.
						if (transform.GetChild (i).tag == "BasibosNpc") {
							Destroy (transform.GetChild (i).gameObject);
						}
					}

				olusturulabilirMi = true;
			}
		
		}

	}

}
