/*
 * Listens on the main menu for the realm-start and skirmish buttons, checks the unlock rule for
 * the chosen mode, then pushes the menu panel out of view and shows the loader panel. Each mode
 * starts its own coroutine, and all three share the same steps: show the fade-in, wait, hide it,
 * wait, and then hand the scene name to one async loader. That loader drives the fill image and
 * the status text from the load progress and lets the new scene activate only once loading is
 * ready.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using TouchControlsKit;
using UnityEngine.UI;

public class RealmLoadingBeklemeEkraniKontrol : MonoBehaviour
{
	public GameObject InterfaceMainMenu;

	public GameObject RealmSelectMenuPanel;
	public GameObject ModSelectPanel;

	public GameObject RealmLoaderPanel;

	//LoaderObjeleri
	public Transform loadingBarFillTransform;
	public Transform _fadeIn;
	public Transform _fadeOut;

	public Text loadingBarText;

	private AsyncOperation operasyon;

	void Awake()
	{
		// The loader stays hidden until LateUpdate reacts to a start button.
		RealmLoaderPanel.SetActive (false);
	}

	void LateUpdate()
	{
		// The realm name is read from the InterfaceMainMenu component each time the button is
		// pressed. Names other than Realm1 and Realm2 do nothing.
		if (InputManager.GetButtonDown ("RealmStartButton")) {
			//Oyun başlasın.
			if (InterfaceMainMenu.GetComponent<InterfaceMainMenu> ().secilenRealm == "Realm1") {

				RealmLoaderPanel.SetActive (true);
				RealmLoaderPanel.transform.localPosition=new Vector3(0,0,0);
				// The select panel is moved 4000 units up in local space rather than deactivated,
				// while the loader is centred at the origin.
				RealmSelectMenuPanel.transform.localPosition=new Vector3(0,4000,0);
				Oyuncu_BolumuSecti_StartaBasti_OyunuBaslatti();

			} else if (InterfaceMainMenu.GetComponent<InterfaceMainMenu> ().secilenRealm == "Realm2") {
				// Realm2 is locked until the stored flag equals 1. A missing key reads as 0, so a
				// new save stays locked.
				if (PlayerPrefs.GetInt ("AnaGorevTamamlandiMi", 0) == 1) {

					RealmLoaderPanel.SetActive (true);
					RealmLoaderPanel.transform.localPosition=new Vector3(0,0,0);
					RealmSelectMenuPanel.transform.localPosition=new Vector3(0,4000,0);
					Oyuncu_BolumuSecti_StartaBasti_OyunuBaslatti_2();

				}
			}
		} 
		else if(InputManager.GetButtonDown("btnSkirmishMod")){
			// Skirmish needs a stored level of at least 10. A missing key reads as 1, so a new
			// save, or a level-9 save, ignores the button.
			if (PlayerPrefs.GetInt ("OyuncuLeveliYedek", 1) >= 10) {
				RealmLoaderPanel.SetActive (true);
				RealmLoaderPanel.transform.localPosition=new Vector3(0,0,0);
				ModSelectPanel.transform.localPosition=new Vector3(0,4000,0);
				Oyuncu_SkirmishiBaslatti ();
			}
		}
	}

	private void Oyuncu_BolumuSecti_StartaBasti_OyunuBaslatti () {
		StartCoroutine (LoadRealmSequence());
	}
	private void Oyuncu_BolumuSecti_StartaBasti_OyunuBaslatti_2 () {
		StartCoroutine (LoadRealmSequence_2());
	}

	private void Oyuncu_SkirmishiBaslatti () {
		StartCoroutine (LoadSkirmishSequence ());
	}

	/// <summary>
	/// The fade-in object is shown for one second, and there is one more second without it, so the
	/// load itself starts two seconds after the press.
	/// </summary>
	private IEnumerator LoadRealmSequence()
	{
		RealmLoaderPanel.SetActive (true);
		_fadeIn.gameObject.SetActive (true);
		loadingBarText.text = KALocalization.Get ("LutfenBekleyiniz");

		yield return new WaitForSeconds (1f);

		_fadeIn.gameObject.SetActive (false);

		yield return new WaitForSeconds(1f);

		// Yielding the nested coroutine keeps this sequence alive until the scene load has
		// finished.
		yield return StartCoroutine(BekleMainMenuSahnesiYuklenmesiIcinAsenkron("Realm1"));
	}
	private IEnumerator LoadRealmSequence_2()
	{
		RealmLoaderPanel.SetActive (true);
		_fadeIn.gameObject.SetActive (true);
		loadingBarText.text = KALocalization.Get ("LutfenBekleyiniz");

		yield return new WaitForSeconds (1f);

		_fadeIn.gameObject.SetActive (false);

		yield return new WaitForSeconds(1f);

		yield return StartCoroutine(BekleMainMenuSahnesiYuklenmesiIcinAsenkron("Realm2"));
	}

	private IEnumerator LoadSkirmishSequence()
	{
		RealmLoaderPanel.SetActive (true);
		_fadeIn.gameObject.SetActive (true);
		loadingBarText.text = KALocalization.Get ("LutfenBekleyiniz");

		yield return new WaitForSeconds (1f);

		_fadeIn.gameObject.SetActive (false);

		yield return new WaitForSeconds(1f);

		yield return StartCoroutine(BekleMainMenuSahnesiYuklenmesiIcinAsenkron("RealmSkirmish"));
	}

	private IEnumerator BekleMainMenuSahnesiYuklenmesiIcinAsenkron(string sahneAdi)
	{
		operasyon = Application.LoadLevelAsync (sahneAdi);
		// While activation is held back, Unity stops the reported progress at 0.9, so the 0.9 test
		// below is where the load counts as ready.
		operasyon.allowSceneActivation = false;
		BaslatBackgroundResimleriDongusu ();
		while (!operasyon.isDone) {
			if (operasyon.progress < 0.9f) {
				// Below 0.9 the bar shows the raw progress. For example, progress 0.45 gives a
				// fill of 0.45.
				loadingBarFillTransform.GetComponent<Image>().fillAmount = operasyon.progress;	
			}
			else if (operasyon.progress >= 0.9f) {
				// At 0.9 the bar jumps to full, since the last tenth is only reached once
				// activation is allowed.
				loadingBarFillTransform.GetComponent<Image>().fillAmount =1;
				//lutfen bekleyiniz to loading complete
				loadingBarText.text = KALocalization.Get ("YuklemeTamamlandi");
				operasyon.allowSceneActivation = true;
				// After activation is allowed, yielding the operation waits for the scene switch,
				// and isDone then ends the loop.
				yield return operasyon;
			}

			yield return null;
		}
	}

	private void BaslatBackgroundResimleriDongusu()
	{
	}

}
