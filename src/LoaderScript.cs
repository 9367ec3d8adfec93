/*
 * Shows a preloader panel and plays its fade-in, then loads the MainMenu scene asynchronously
 * while filling a loading bar. Scene activation is held back until a fade-out has played. Awake
 * must find the panel and bar before Start's coroutine uses them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoaderScript : MonoBehaviour {

	private GameObject preloaderPanel;
	private Transform loadingBarFillTransform;
	private float loadingProgress;
	private AsyncOperation operasyon;

	void Awake() {
		preloaderPanel = transform.Find("PreloaderPanel").gameObject;
		loadingBarFillTransform = preloaderPanel.transform.FindChild("LoadingBar/Fill");

		loadingBarFillTransform.GetComponent<Image>().fillAmount = 0f;
		preloaderPanel.SetActive(false);
	}


	void Start() {
		Debug.Log("[LoaderScript] Start called");
		StartCoroutine(LoadLevelSequence());
	}


	IEnumerator LoadLevelSequence() {
		preloaderPanel.SetActive(true);
		preloaderPanel.transform.Find("FadeIn").gameObject.SetActive(true);

		yield return new WaitForSeconds(1f);

		preloaderPanel.transform.Find("FadeIn").gameObject.SetActive(false);

		yield return new WaitForSeconds(1f);
		yield return StartCoroutine(BekleMainMenuSahnesiYuklenmesiIcinAsenkron("MainMenu"));
	}

	IEnumerator BekleMainMenuSahnesiYuklenmesiIcinAsenkron(string sahneAdi) {

		operasyon = Application.LoadLevelAsync(sahneAdi);

		// With activation held, progress stops at 0.9 and isDone stays false, so the loop keeps
		// running until activation is allowed below.
		operasyon.allowSceneActivation = false;
		
		while(!operasyon.isDone) {

			if(operasyon.progress < 0.9f) {
				// For example, a progress of 0.45 fills the bar about halfway; the jump to a full
				// bar happens in the branch below.
				loadingBarFillTransform.GetComponent<Image>().fillAmount = operasyon.progress;
		}
		else if(operasyon.progress >= 0.9f) {
				loadingBarFillTransform.GetComponent<Image>().fillAmount = 1f;
				// The full bar shows for 1 s, the fade-out then gets 2 s, and only after that does
				// the scene activate.
				yield return new WaitForSeconds(1f);

				preloaderPanel.transform.Find("FadeOut").gameObject.SetActive(true);
				yield return new WaitForSeconds(2f);

				operasyon.allowSceneActivation = true;
				yield return operasyon;

			}
			yield return null;
		}
	}



}
