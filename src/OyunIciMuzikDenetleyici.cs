/*
 * Switches music between three sources: this object plays village tracks, child 0 plays fight
 * tracks and child 2 plays the death track. On death, every other source is cleared and the death
 * clip loops. In a fight, the village track pauses and a fight track starts. After the fight, a
 * coroutine lets the fight music run five more seconds, then resumes the village rotation.
 */
using UnityEngine;
using System.Collections;

public class OyunIciMuzikDenetleyici : MonoBehaviour {

	public GameObject Oyuncu;

	public AudioClip[] listArkaPlanMuzikVillage;
	public AudioClip[] listArkaPlanMuzikFight;
	public AudioClip olumMuzigi;

	private int siradakiKoyMuzigi;
	private int secilenKavgaMuzigi;

	public bool kavgaMuzigiBirazDahaDevamEttiriliyorMu = false;
	// Use this for initialization
	private void Start () {

		GetComponent<SELDENOKamera> ().enabled = true;



	}
	
	// Update is called once per frame
	private void Update () {

			// Death takes priority. It cancels the post-fight delay flag and clears children 0 and
			// 1 and the village source.
			if (Oyuncu.GetComponent<OyuncuUI> ().olduMu) {
			if(kavgaMuzigiBirazDahaDevamEttiriliyorMu == true)
				{
					kavgaMuzigiBirazDahaDevamEttiriliyorMu = false;
				}
				if(transform.GetChild (0).audio.clip != null)
				{
					transform.GetChild(0).audio.clip = null;
				}
				if(transform.GetChild (1).audio.clip != null)
				{
					transform.GetChild(1).audio.clip = null;
				}
				if (audio.clip != null) {
					audio.clip = null;
				}

				// The death clip restarts whenever it stops, so it repeats until the player is
				// alive again.
				if(!transform.GetChild (2).audio.isPlaying)
				{
					transform.GetChild(2).audio.clip = null; 
					transform.GetChild(2).audio.clip = olumMuzigi;
					transform.GetChild (2).audio.Play();
				}
			}else{
						if(transform.GetChild(2).audio.clip != null)
						{
							transform.GetChild(2).audio.clip = null;
						}


					if(kavgaMuzigiBirazDahaDevamEttiriliyorMu == true)
					{

						// During the post-fight delay, volume falls 0.05 per second; from 0.25 it
						// would reach zero in about five seconds, matching the coroutine's wait.
						if(transform.GetChild(0).audio.volume > 0)
							{
							transform.GetChild(0).audio.volume -= Time.deltaTime * 0.05f;

						}
						else{
								transform.GetChild(0).audio.volume = 0;
					}
					}


				
				if (Oyuncu.GetComponent<OyuncuMekanikleriUI> ().oyuncuKavgadaMi == true) {
					if (audio.isPlaying) {
						audio.Pause ();
						// The integer Range returns only 0 or 1, so only the first two fight clips
						// are used.
						secilenKavgaMuzigi = Random.Range (0, 2);
						transform.GetChild (0).audio.volume = 0.25f;
						transform.GetChild (0).audio.clip = listArkaPlanMuzikFight [secilenKavgaMuzigi];
						transform.GetChild (0).audio.Play ();
					} else if (!transform.GetChild (0).audio.isPlaying) {
						transform.GetChild (0).audio.volume = 0.25f;
						transform.GetChild (0).audio.clip = listArkaPlanMuzikFight [secilenKavgaMuzigi];
						transform.GetChild (0).audio.Play ();
					}
				} else {
					if (transform.GetChild (0).audio.isPlaying && kavgaMuzigiBirazDahaDevamEttiriliyorMu == false) {
						StartCoroutine(KavgaMuziginiBirazDahaDevamEttir());
					}
					// The village track advances only when nothing is playing and no post-fight
					// delay is running.
					if (!audio.isPlaying && kavgaMuzigiBirazDahaDevamEttiriliyorMu == false) {
							audio.clip = listArkaPlanMuzikVillage [siradakiKoyMuzigi];
						// Each of the six village tracks has its own volume; for example, index 3
						// plays at 0.5 and index 5 plays at 0.1.
						switch (siradakiKoyMuzigi) {
						case 0:
							audio.volume = 0.05f;
							break;
						case 1:
							audio.volume = 0.05f;
							break;
						case 2:
							audio.volume = 0.05f;
							break;
						case 3:
							audio.volume = 0.5f;
							break;
						case 4:
							audio.volume = 0.05f;
							break;
						case 5:
							audio.volume = 0.1f;
							break;		
						}
						siradakiKoyMuzigi++;
							audio.Play ();
						// Wrapping at 6 means listArkaPlanMuzikVillage must hold at least six
						// clips.
						if (siradakiKoyMuzigi == 6) {
							siradakiKoyMuzigi = 0;
						}
					}
				}
			}
	}

	/// <summary>
	/// Holds the fight music for five seconds, stops it, and starts the next village track.
	/// </summary>
	IEnumerator KavgaMuziginiBirazDahaDevamEttir()
	{
		kavgaMuzigiBirazDahaDevamEttiriliyorMu = true;
		yield return new WaitForSeconds(5);
		transform.GetChild(0).audio.volume = 0;
		kavgaMuzigiBirazDahaDevamEttiriliyorMu = false;
		transform.GetChild(0).audio.Stop();
		audio.clip = listArkaPlanMuzikVillage[siradakiKoyMuzigi];
		switch (siradakiKoyMuzigi) {
		case 0:
			audio.volume = 0.05f;
			break;
		case 1:
			audio.volume = 0.05f;
			break;
		case 2:
			audio.volume = 0.05f;
			break;
		case 3:
			audio.volume = 0.5f;
			break;
		case 4:
			audio.volume = 0.05f;
			break;
		case 5:
			audio.volume = 0.1f;
			break;		
		}
		siradakiKoyMuzigi++;
		audio.Play();
		if (siradakiKoyMuzigi == 6) 
		{
			siradakiKoyMuzigi = 0;
		}

	}

}
