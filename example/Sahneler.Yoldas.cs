using UnityEngine;
using UnityEngine.UI;

/// <summary>The companions (job I1).</summary>
public static partial class Sahneler
{
	static void KurYoldaslar()
	{
		BosKalanlar.UnionWith(new[] { "suAnkiDusman", "yoldasaSaldiranDusman" });

		// the companion's dialog in the YoldasPanel: its words and the player's two answers and goodbye (TouchControlsKit buttons)
		GameObject panel = ArayuzRealm.YoldasPanel;
		Resim("YoldasPortre", panel);
		Text aciklama = Yazi("YoldasAciklamaText", panel);
		Text cevap1 = Yazi("OyuncudanYoldasaText_1", Resim("OyuncudanYoldasa_1", panel).gameObject);
		Text cevap2 = Yazi("OyuncudanYoldasaText_2", Resim("OyuncudanYoldasa_2", panel).gameObject, "", false);
		Yazi("YoldasGoodbyeText", Resim("YoldasGoodbye", panel).gameObject, "Goodbye");

		// the call button on the game panel (the talk button, OyuncuGorevKontrol.YoldasEtkilesimButonu, is built with the quests;
		// the call's "none with you" text and screen fade with the player); the player's companions: slot i holds yoldasID i + 1
		Yazi("btnYoldasCagirText", Resim("btnYoldasCagir", GamePanelNesnesi).gameObject, "Call");

		var mekanik = Oyuncu.GetComponent<OyuncuMekanikleriUI>();
		if (mekanik != null) mekanik.yoldaslar = new GameObject[5];
		if (Application.loadedLevelName != "Realm1") return;

		// Arlie (yoldasID 1) at her post by the village, with her clips, agent, voice and her world-space health bar
		var arlie = Nesne("Arlie", null, typeof(CapsuleCollider), typeof(NavMeshAgent), typeof(Animation), typeof(AudioSource));
		arlie.transform.position = new Vector3(12, 0, -4);
		arlie.transform.eulerAngles = new Vector3(0, 270, 0);
		var animasyon = arlie.GetComponent<Animation>();
		animasyon.wrapMode = WrapMode.Loop;
		animasyon.AddClip(new AnimationClip { length = 2f }, "Idle");
		animasyon.AddClip(new AnimationClip { length = 0.8f }, "Run");
		animasyon.AddClip(new AnimationClip { length = 2f }, "CombatIdle");
		animasyon.AddClip(new AnimationClip { length = 1f, wrapMode = WrapMode.Once }, "Attack1");
		animasyon.AddClip(new AnimationClip { length = 1.2f, wrapMode = WrapMode.Once }, "Attack2");
		animasyon.AddClip(new AnimationClip { length = 0.5f, wrapMode = WrapMode.Once }, "Hit");
		animasyon.AddClip(new AnimationClip { length = 1.5f, wrapMode = WrapMode.ClampForever }, "Death");
		var canvas = Nesne("YoldasCanBariCanvas", arlie, typeof(RectTransform), typeof(Canvas));
		canvas.transform.localPosition = new Vector3(0, 2.6f, 0);
		canvas.GetComponent<Canvas>().enabled = false;
		var kilic = Nesne("ArlieKilic", arlie, typeof(AudioSource));
		kilic.transform.localPosition = new Vector3(0.4f, 1f, 0.3f);

		var yoldas = arlie.AddComponent<Yoldas>();
		yoldas.yoldasID = 1;
		yoldas.YoldasPanel = panel;
		yoldas.YoldasCanBari = Nesne("YoldasCanBari", canvas, typeof(RectTransform)).AddComponent<Slider>();
		yoldas.YoldasAciklamaText = aciklama;
		yoldas.OyuncudanYoldasaText_1 = cevap1;
		yoldas.OyuncudanYoldasaText_2 = cevap2;
		yoldas.yoldasAnimation = animasyon;
		yoldas.YoldasNavMeshAgent = arlie.GetComponent<NavMeshAgent>();
		yoldas.idleAnimasyonuIsmi = "Idle";
		yoldas.kosmaAnimasyonuIsmi = "Run";
		yoldas.kavgaIdleAnimasyonuIsmi = "CombatIdle";
		yoldas.yoldasSaldiriAnimasyonuIsmi_1 = "Attack1";
		yoldas.yoldasSaldiriAnimasyonuIsmi_2 = "Attack2";
		yoldas.hitAnimasyonuIsmi = "Hit";
		yoldas.olmeAnimasyonuIsmi = "Death";
		yoldas.saldiriAnimasyonuHasarVermeAni_1 = 0.4f;
		yoldas.saldiriAnimasyonuHasarVermeAni_2 = 0.5f;
		kilic.AddComponent<YoldasSilahMekanikleri>().ParentYoldas = arlie;
	}
}
