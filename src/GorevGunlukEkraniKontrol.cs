using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gorev gunlugu: HUD'un ve gorev okunun takip ettigi gorev. Butonu gunluk panelini acar ve bu realmde
/// devam eden gorevleri listeler; secilen gorev takip edilir, kapatma butonu oyuna doner.
/// </summary>
public class GorevGunlukEkraniKontrol : MonoBehaviour {

	public int trackedQuestID;
	public GameObject Oyuncu;
	public GameObject GamePanel;
	public GameObject GorevGunlukPaneli;
	public GameObject GorevAciklamaButon;
	float yeniButonYKonumu=119;

	void Update () {
		if (TouchControlsKit.InputManager.GetButtonDown ("GorevGunlukPanelButonu") && GamePanel.transform.localPosition == Vector3.zero) {
			int i=0;
			foreach (DTOGorev dtoGorev in EntityGorev.OkuInProgressGorevler()) {
				GameObject yeniButon=(GameObject)Instantiate (this.GorevAciklamaButon);
				yeniButon.transform.SetParent (GorevGunlukPaneli.transform.GetChild (0));
				yeniButon.transform.localScale = new Vector3 (1, 1, 1);
				yeniButon.transform.localPosition = new Vector3 (0, yeniButonYKonumu - i * 50, 0);
				yeniButon.transform.GetChild (1).GetComponent<Text> ().text = dtoGorev.GorevAdi;
				int gorevID = dtoGorev.GorevID;
				yeniButon.GetComponent<Button> ().onClick.AddListener (() => {
					GorevTakipEt (gorevID);
				});
				i++;
			}
			YardimciOperasyonlar.GetirGoturUI(GorevGunlukPaneli,GamePanel);
		}
		if (TouchControlsKit.InputManager.GetButtonDown ("GorevGunlukPaneldenGamePanele") && GorevGunlukPaneli.transform.localPosition == Vector3.zero) {
			foreach (Transform buton in GorevGunlukPaneli.transform.GetChild (0)) {
				Destroy (buton.gameObject);
			}
			YardimciOperasyonlar.GetirGoturUI(GamePanel,GorevGunlukPaneli);
		}
	}

	/// <summary>
	/// Secilen gorev takip edilir: bu alan, realmin anahtari ve oyuncunun HUD ile okun okudugu gorev.
	/// </summary>
	void GorevTakipEt(int gorevID){
		trackedQuestID = gorevID;
		if(Application.loadedLevelName == "Realm1"){
			PlayerPrefs.SetInt("TrackedQuestID",gorevID);
		}else if(Application.loadedLevelName == "Realm2"){
			PlayerPrefs.SetInt("TrackedQuestID_2",gorevID);
		}
		Oyuncu.GetComponent<OyuncuGorevKontrol> ().yardimciListOkuGorevGorevIDIle = EntityGorev.OkuGorevGorevIDIle(gorevID);
	}
}
