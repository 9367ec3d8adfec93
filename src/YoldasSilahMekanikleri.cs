using UnityEngine;
using System.Collections;

/// <summary>
/// Plays a random weapon clip when the companion's attack animation restarts, at most once per
/// cooldown.
/// </summary>
public class YoldasSilahMekanikleri : MonoBehaviour
{
	public GameObject ParentYoldas;
	public AudioClip[] SilahSesleri;
	
	private Yoldas yoldas;
	private bool silahSesiCdDeMi; // true iken 1.5 sn ses yok, silah sesini çakmasını önlemek için.
	private float sayacSilahSesi;
	
	void Start()
	{
		yoldas = ParentYoldas.GetComponent<Yoldas>();
	}
	
	void Update()
	{
		yoldas = ParentYoldas.GetComponent<Yoldas>();
		
		
		if (yoldas.oyuncuylaBirlikteMi && silahSesiCdDeMi) //silah sesi cd kontrol
		{
			sayacSilahSesi += Time.deltaTime;
			// The 1.5 second cooldown only counts down while the companion is with the player;
			// otherwise the flag stays set and no sound plays.
			if (sayacSilahSesi > 1.5f)
			{
				sayacSilahSesi = 0.0f;
				silahSesiCdDeMi = false;
			}
		}		
		
		if (yoldas.Oyuncu.GetComponent<OyuncuMekanikleriUI>().oyuncuKavgadaMi  && silahSesiCdDeMi == false)
		{
			// Time equal to zero matches only the first frame of an attack animation, so each
			// swing triggers at most one sound.
			if 	(
				  (yoldas.yoldasAnimation.IsPlaying(yoldas.yoldasSaldiriAnimasyonuIsmi_1) && yoldas.yoldasAnimation[yoldas.yoldasSaldiriAnimasyonuIsmi_1].time == 0) ||
				  (yoldas.yoldasAnimation.IsPlaying(yoldas.yoldasSaldiriAnimasyonuIsmi_2) && yoldas.yoldasAnimation[yoldas.yoldasSaldiriAnimasyonuIsmi_2].time == 0)
				)
			{
				if (!audio.isPlaying) //ses durma kontrol
				{
					if (Vector3.Distance(ParentYoldas.transform.position, yoldas.YoldasNavMeshAgent.destination) < 0.04f) // yoldas birine saldırmakta olduğu için oynuyor zaten,
					//silah sesi çalması için yoldas ilgili hedefe yakın durmalı, yoksa rakiple anim yüzünden ortalığa silah sesi çakıyor.
					{
						silahSesiCdDeMi = true; //silah sesi cd true
						StartCoroutine(OynatSilahSesleri());						
					}
				}
			}
		}
	}
	
	IEnumerator OynatSilahSesleri() // animasyon ilerledikten sonra ses başlasın diye
	{
		yield return new WaitForSeconds(0.2f);
		// Integer Random.Range excludes the upper bound, so any index from 0 to Length-1 can be
		// picked; an empty array throws here.
		audio.clip = SilahSesleri[Random.Range(0, SilahSesleri.Length)];
		audio.Play();		
	}
}
