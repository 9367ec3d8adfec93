using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The player's scripts, effects, spells and checkpoints (jobs D1-D7).</summary>
public static partial class Sahneler
{
	static void KurOyuncuParcalari()
	{
		Oyuncu.AddComponent<OyuncuUI>();
		Oyuncu.AddComponent<OyuncuHareket>();
		Oyuncu.AddComponent<OyuncuMekanikleriUI>();
		Oyuncu.AddComponent<SkillBuyuEfektiKontrol>();
		Oyuncu.AddComponent<OyuncuBuffKontrol>();
		Oyuncu.AddComponent<OyuncuBlokKontrol>();
		Oyuncu.AddComponent<ZirhKuresiKontrol>();
		Oyuncu.AddComponent<KosuBuyuEfektiKontrol>();
		Oyuncu.AddComponent<SilahBuyuEfektiKontrol>();
		Oyuncu.AddComponent<SilahSavurmaEfektiKontrol>();
		Oyuncu.AddComponent<SilahSesEfektiKontrol>();
		Oyuncu.AddComponent<Konusma>();
	}

	/// <summary>The player's animator controller: its states and the "trigger{From}To{To}" transitions the code fires.</summary>
	static RuntimeAnimatorController OyuncuAnimatorTablosu()
	{
		var t = new RuntimeAnimatorController { defaultState = "IDLE" };
		string[] durumlar = { "Idle", "Walk", "Run", "Jump", "Fall", "Cast", "Hit", "Combatidle", "Saldiri_1", "Saldiri_2", "Saldiri_3", "Saldiri_4" };
		Func<string, string> ad = d => d == "Combatidle" ? "COMBAT_IDLE" : d.ToUpperInvariant();
		t.State("IDLE", 2f, true).State("WALK", 1f, true).State("RUN", 0.8f, true).State("COMBAT_IDLE", 2f, true)
			.State("JUMP", 0.8f, false, "FALL").State("FALL", 1f, true).State("CAST", 1f).State("HIT", 0.5f, false, "COMBAT_IDLE")
			.State("SALDIRI_1", 0.6f, false, "COMBAT_IDLE").State("SALDIRI_2", 0.6f, false, "COMBAT_IDLE")
			.State("SALDIRI_3", 0.6f, false, "COMBAT_IDLE").State("SALDIRI_4", 0.8f, false, "COMBAT_IDLE").State("DEATH", 2f);
		foreach (string a in durumlar)
			foreach (string b in durumlar)
				if (a != b) t.Transition(ad(a), "trigger" + a + "To" + b, ad(b));
		return t;
	}
}
