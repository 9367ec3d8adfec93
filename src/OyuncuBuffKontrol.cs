/*
 * Heals the living player when the first special attack effect appears, adding healing and
 * spending mana based on the skill level. It then blocks further heals for two seconds.
 */
using UnityEngine;
using System.Collections;

public class OyuncuBuffKontrol : MonoBehaviour {

	public GameObject SkillSecmeButonu;
	public bool healBasabilirMi = true;


	private bool healCoroutineCalisiyorMu = false;

	private SkillSecmeEkraniKontrol skillSecmeEkraniKontrol;
	private OyuncuUI oyuncuUI;
	// Use this for initialization
	void Start () {
	
		skillSecmeEkraniKontrol = SkillSecmeButonu.GetComponent<SkillSecmeEkraniKontrol>();

	}
	
	// Update is called once per frame
	void Update () {


		oyuncuUI = GetComponent<OyuncuUI>();
		if(!oyuncuUI.olduMu)
		{

			if(GetComponent<SkillBuyuEfektiKontrol>().efektOzelSaldiri_1_OlustuMu && healBasabilirMi == true)
			{
				// The level is 1-based, so HealingLeveli 1 reads index 0 of the power and mana
				// cost arrays.
				oyuncuUI.OyuncuCani += skillSecmeEkraniKontrol.healSkillPowerlari[skillSecmeEkraniKontrol.HealingLeveli- 1];
				oyuncuUI.OyuncuManasi -= skillSecmeEkraniKontrol.healManaCostlari[skillSecmeEkraniKontrol.HealingLeveli- 1];
				healBasabilirMi = false;
			}
			// The coroutine flag ensures only one cooldown runs; healBasabilirMi returns to true
			// after 2 seconds.
			if(healBasabilirMi == false && healCoroutineCalisiyorMu == false)
			{
				 StartCoroutine (TekrarEtmesiniEngelleHeal(2.0f));
			}
		}
	}

	IEnumerator TekrarEtmesiniEngelleHeal(float Zaman)
	{
		healCoroutineCalisiyorMu = true;
		yield return new WaitForSeconds(Zaman);
		healCoroutineCalisiyorMu = false;
		healBasabilirMi = true;
	}
}
