using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Kirilabilir kutu: CollectableSpawnerGorevsiz'in dizisindeki sirasi ve kirilmak uzere olup olmadigi.
/// Oyuncu ustune gidince kirilir: spawner'in altin araligindan altin verir, kirilan kutu basarimini
/// sayar; spawner bir sonraki karede yerini bosaltip yeniden olusturma sayacini baslatir.
/// </summary>
public class KirilabilirKutu : MonoBehaviour {

	public int dizidekiSirasi;
	public bool kutuKirilmakUzereMi;

	void OnTriggerEnter (Collider temas) {
		if (temas.gameObject.tag == "Player" && !kutuKirilmakUzereMi) {
			kutuKirilmakUzereMi = true;

			CollectableSpawnerGorevsiz spawner = transform.parent.GetComponent<CollectableSpawnerGorevsiz> ();
			OyuncuUI oyuncuUI = temas.gameObject.GetComponent<OyuncuUI> ();

			// Sandik ve bitkideki gibi: Range tam sayida ust siniri almaz, bu yuzden +1.
			int kutudanCikanAltin = Random.Range (spawner.altinAralikDegeri_1, spawner.altinAralikDegeri_2 + 1);
			oyuncuUI.SkorInt += kutudanCikanAltin;
			ObscuredPrefs.SetInt ("SkorInt", oyuncuUI.SkorInt);

			GameObject altinYazisi = Instantiate (spawner.AltinKazandinText, Vector3.zero, Quaternion.identity) as GameObject;
			Destroy (altinYazisi, 5f);
			altinYazisi.transform.SetParent (spawner.GamePanel.transform);
			altinYazisi.transform.localScale = Vector3.one;
			altinYazisi.transform.localPosition = new Vector3 (0f, 200f, 0f);
			altinYazisi.GetComponent<YaziyiAsagiKaydir> ().altinMiktari = kutudanCikanAltin;

			TiklamaDenetleyici tiklamaDenetleyici = spawner.TiklamaDenetleyici.GetComponent<TiklamaDenetleyici> ();
			tiklamaDenetleyici.audio.clip = null;
			tiklamaDenetleyici.audio.clip = tiklamaDenetleyici.sfxButonlar [0];
			tiklamaDenetleyici.audio.Play ();

			// Kirilan kutu basarimi: seyahat basarimi gibi 5 seviye, esige gelince seviye kaydedilir ve
			// uyari basarimlarin 4. sayfasini gosterir.
			AchievementsManager achievementsManager = oyuncuUI.AchievementsManager;
			if (achievementsManager.kirilabilirKutuAchiSeviyesi < 5) {
				achievementsManager.kirilanKutuMiktari++;
				ObscuredPrefs.SetInt ("KirilanKutuMiktari", achievementsManager.kirilanKutuMiktari);

				if (achievementsManager.kirilanKutuMiktari >= achievementsManager.kirilabilirKutuGerekliMiktarlar [achievementsManager.kirilabilirKutuAchiSeviyesi]) {
					achievementsManager.kirilabilirKutuAchiSeviyesi++;
					ObscuredPrefs.SetInt ("KirilabilirKutuAchiSeviyesi", achievementsManager.kirilabilirKutuAchiSeviyesi);

					achievementsManager.GosterUyariAchiKazanildi ();
					achievementsManager.suAndaGosterilenAchiSayfaIndexi = 4;
					achievementsManager.AchiKazanildiUyari.transform.GetChild (1).GetComponent<Text> ().text = KALocalization.Get ("Kutu");
				}
			}
		}
	}
}
