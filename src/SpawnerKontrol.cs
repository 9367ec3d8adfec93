/*
 * Turns all child objects on when Oyuncu comes within bolgeSpawnerMesafesi and off when it moves
 * beyond. bolgeSpawneriAktifMi makes each switch fire once per crossing. Oyuncu must be assigned,
 * because it is read every frame.
 */
using UnityEngine;
using System.Collections;

public class SpawnerKontrol : MonoBehaviour {
	
	public Transform Oyuncu;
	public bool bolgeSpawneriAktifMi;
	public float bolgeSpawnerMesafesi=250;
	
	void Update () {
		if(!bolgeSpawneriAktifMi)
		{
			if(Vector3.Distance(transform.position,Oyuncu.position)<bolgeSpawnerMesafesi)
			{
				bolgeSpawneriAktifMi=true;
				StartCoroutine(EnumChildleriAktiflestir());
			}
		}
		else
		{
			// At exactly bolgeSpawnerMesafesi nothing switches, in either state.
			if(Vector3.Distance(transform.position,Oyuncu.position)>bolgeSpawnerMesafesi)
			{
				bolgeSpawneriAktifMi=false;

				StartCoroutine(EnumChildleriPasiflestir());
			}
		}
	
	}
	private void ChildleriPasiflestir()
	{
		for(int i=0;i<transform.childCount;i++)
			transform.GetChild(i).gameObject.SetActive(false);
	}
	private void ChildleriAktiflestir()
	{
		for(int i=0;i<transform.childCount;i++)
			transform.GetChild(i).gameObject.SetActive(true);
	}
	private IEnumerator EnumChildleriAktiflestir()
	{
		// The wait uses this frame's deltaTime, which delays the switch by about one frame.
		yield return new WaitForSeconds(Time.deltaTime);
		
		for(int i=0;i<transform.childCount;i++)
			transform.GetChild(i).gameObject.SetActive(true);
	}
	
	private IEnumerator EnumChildleriPasiflestir()
	{
		yield return new WaitForSeconds(Time.deltaTime);
		for(int i=0;i<transform.childCount;i++)
			transform.GetChild(i).gameObject.SetActive(false);
	}
}
