/*
 * Runs a pausable in-game magic shop where gold (the player's SkorInt) buys healing and mana
 * potions at a fixed 200 each. While the shop is closed, Update only watches the shop button.
 * Opening the shop freezes game time, swaps the game panel for the shop panel and fills the price,
 * stock and gold labels. While it is open, each frame refreshes those labels from the player's
 * OyuncuUI, counts down the not-enough-gold warning, and handles at most one button press: leaving
 * the shop or buying one potion. A purchase writes both the new gold total and the potion count
 * through ObscuredPrefs right away.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class BuyuluMarketKontrol : MonoBehaviour
{
    public GameObject Oyuncu;

    public InterfaceRealm InterfaceRealm;
    public GameObject BuyuluMarketPanel;
    public GameObject GamePanel;

    public Text ToplamAltinText;
    public Text HealPotFiyati;
    public Text ManaPotFiyati;
    public Text SuAnkiHealPotMiktari;
    public Text SuAnkiManaPotMiktari;

    public Text YetersizAltinText;
    /// <summary>
    /// Set when a purchase fails for lack of gold. While it is true, Update counts
    /// sayacYetersizAltin up and hides the warning after 3 seconds.
    /// </summary>
    public bool yetersizAltinTextGosteriliyorMu = false;
    /// <summary>
    /// Seconds the warning has been visible, measured in unscaled time because the shop runs with
    /// Time.timeScale at 0.
    /// </summary>
    public float sayacYetersizAltin = 0f;

    public AudioClip[] sfxButonlar;

    /// <summary>
    /// Selects which half of Update runs: shop input and label refreshes when true, only the
    /// open-shop button when false.
    /// </summary>
    public bool buyuluMarketPaneliAcikMi = false;

    private OyuncuUI oyuncuUI;

    

    

    private void Update()
    {
        // Looked up every frame, so the helper methods below always read the OyuncuUI currently on
        // Oyuncu. They depend on this assignment having run first.
        oyuncuUI = Oyuncu.GetComponent<OyuncuUI>();

        if (buyuluMarketPaneliAcikMi == true)
        {
            if (yetersizAltinTextGosteriliyorMu == true)
            {
                // Unscaled delta keeps counting while the shop has time frozen; scaled deltaTime
                // would stay at 0 and the warning would never hide. Pressing buy again while the
                // warning shows does not restart the count, so it hides 3 seconds after it first
                // appeared.
                sayacYetersizAltin += Time.unscaledDeltaTime;
                if (sayacYetersizAltin > 3f)
                {
                    YetersizAltinText.enabled = false;
                    yetersizAltinTextGosteriliyorMu = false;
                    sayacYetersizAltin = 0f;
                }
            }

            // Text is reassigned only when it differs, so an unchanged label is not rewritten
            // every frame.
            if (ToplamAltinText.text != AyarlaToplamAltinText())
            {
                ToplamAltinText.text = AyarlaToplamAltinText();
            }

            if (SuAnkiHealPotMiktari.text != GetirSifaIksiriMiktari().ToString())
            {
                SuAnkiHealPotMiktari.text = GetirSifaIksiriMiktari().ToString();
            }

            if (SuAnkiManaPotMiktari.text != GetirManaIksiriMiktari().ToString())
            {
                SuAnkiManaPotMiktari.text = GetirManaIksiriMiktari().ToString();
            }


            // The three buttons form an else-if chain, so leaving the shop takes priority and only
            // one action is handled per frame.
            if (TouchControlsKit.InputManager.GetButtonDown("BuyuluMarkettenGamePanele") == true)  //Buyulu Marketten Game Panel'e Geçiş
            {
                // Undoes the freeze set when the shop opened.
                Time.timeScale = 1f;

                audio.clip = null;
                audio.clip = sfxButonlar[0];
                audio.Play();

                YardimciOperasyonlar.GetirGoturUI(GamePanel, BuyuluMarketPanel);
                GamePanel.SetActive(true);
                BuyuluMarketPanel.SetActive(false);
                buyuluMarketPaneliAcikMi = false;

                // Copies the potion counts to the game HUD, since purchases may have changed them
                // while the HUD was hidden.
                oyuncuUI.HealPotMiktariText.text = GetirSifaIksiriMiktari().ToString();
                oyuncuUI.ManaPotMiktariText.text = GetirManaIksiriMiktari().ToString();

                // Clears the warning and its timer so a reopened shop starts without it.
                YetersizAltinText.enabled = false;
                yetersizAltinTextGosteriliyorMu = false;
                sayacYetersizAltin = 0f;

                //farklı paneller üzerine yapılan pozisyon değişiminin yeni paneli etkilememesi için aşağıdaki düzeltmeleri yapıyoruz.
                //Yoksa başka panele geçiş yapıldığında bunlar sorun yaratıyor.
                if (InterfaceRealm.BuyuluMarkettenStatPanele.GetComponent<RectTransform>().sizeDelta != Vector2.zero)
                {
                    InterfaceRealm.BuyuluMarkettenStatPanele.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
                    InterfaceRealm.BuyuluMarkettenStatPanele.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
                }



                if (InterfaceRealm.BuyuluMarkettenSkillPanele.GetComponent<RectTransform>().sizeDelta != Vector2.zero)
                {
                    InterfaceRealm.BuyuluMarkettenSkillPanele.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
                    InterfaceRealm.BuyuluMarkettenSkillPanele.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
                }
                // Switches movement input from the touchpad and joystick axes back on when
                // returning to the game panel.
                TouchControlsKit.InputManager.SetAxisEnable("Touchpad", "Horizontal", true);
                TouchControlsKit.InputManager.SetAxisEnable("Touchpad", "Vertical", true);

                TouchControlsKit.InputManager.SetAxisEnable("Joystick", "Horizontal", true);
                TouchControlsKit.InputManager.SetAxisEnable("Joystick", "Vertical", true);
            }
            #region Sifa ve Mana Ayarları

            else if (TouchControlsKit.InputManager.GetButtonDown("btnSatinAlHealPotu") == true) //Sifa İksiri Satın Al
            {                
                audio.clip = null;
                audio.clip = sfxButonlar[1];
                audio.Play();

                // Price check: with 250 gold a purchase leaves 50 and adds one potion. With 199
                // gold nothing changes and the warning appears.
                if (oyuncuUI.SkorInt >= 200)
                {
                    oyuncuUI.SkorInt -= 200;
                    ObscuredPrefs.SetInt("SkorInt", oyuncuUI.SkorInt);

                    oyuncuUI.healPotMiktari++;
                    oyuncuUI.HealPotMiktariText.text = oyuncuUI.healPotMiktari.ToString();
                    // The stored value is read back through GetirSifaIksiriMiktari, so it is the
                    // count that was just incremented.
                    ObscuredPrefs.SetInt("HealPotMiktari", GetirSifaIksiriMiktari());

                }
                else
                {
                    YetersizAltinText.enabled = true;
                    // Starts the 3-second countdown handled in the open-shop branch above.
                    yetersizAltinTextGosteriliyorMu = true;
                }
            }
            else if (TouchControlsKit.InputManager.GetButtonDown("btnSatinAlManaPotu") == true) //Mana İksiri Satın Al
            {                
                audio.clip = null;
                audio.clip = sfxButonlar[1];
                audio.Play();

                // Same 200-gold rule as the healing potion, applied to the mana count and its own
                // saved key.
                if (oyuncuUI.SkorInt >= 200)
                {
                    oyuncuUI.SkorInt -= 200;
                    ObscuredPrefs.SetInt("SkorInt", oyuncuUI.SkorInt);

                    oyuncuUI.manaPotMiktari++;
                    oyuncuUI.ManaPotMiktariText.text = oyuncuUI.manaPotMiktari.ToString();
                    ObscuredPrefs.SetInt("ManaPotMiktari", GetirManaIksiriMiktari());
                }
                else
                {
                    YetersizAltinText.enabled = true;
                    yetersizAltinTextGosteriliyorMu = true;
                }
            }
            #endregion
        }
        else
        {
            if (TouchControlsKit.InputManager.GetButtonDown("MagicStoreButon") == true) //Buyulu Markete Geçiş
            {
                // Freezes scaled game time while browsing; only unscaled timers, such as the
                // warning countdown, keep running.
                Time.timeScale = 0f;

                audio.clip = null;
                audio.clip = sfxButonlar[0];
                audio.Play();

                YardimciOperasyonlar.GetirGoturUI(BuyuluMarketPanel, GamePanel);
                BuyuluMarketPanel.SetActive(true);
                GamePanel.SetActive(false);
                buyuluMarketPaneliAcikMi = true;

                // Prices are fixed text matching the 200 deducted on purchase; the currency word
                // comes from localization.
                HealPotFiyati.text = "200 " + KALocalization.Get("Altin");
                ManaPotFiyati.text = "200 " + KALocalization.Get("Altin");

                SuAnkiHealPotMiktari.text = GetirSifaIksiriMiktari().ToString();
                SuAnkiManaPotMiktari.text = GetirManaIksiriMiktari().ToString();

                // Filled once here so the labels are correct on the first open frame. Later frames
                // update them only when they change.
                ToplamAltinText.text = AyarlaToplamAltinText();
            }
        }
    }

    /// <summary>
    /// Builds the gold label from the localized heading, a newline, then SkorInt with thousands
    /// grouping. N0 follows the current culture; where that culture groups with commas, 1234567
    /// becomes 1,234,567 and then 1.234.567. The Replace covers the whole string, so any comma in
    /// the localized heading also turns into a dot.
    /// </summary>
    private string AyarlaToplamAltinText()
    {
        return (KALocalization.Get("ToplamAltin") + "\n" + oyuncuUI.SkorInt.ToString("N0")).Replace(",", ".");
    }

    /// <summary>
    /// Both getters read straight from oyuncuUI and need Update to have assigned it first.
    /// </summary>
    private int GetirSifaIksiriMiktari()
    {
        return oyuncuUI.healPotMiktari;
    }

    private int GetirManaIksiriMiktari()
    {
        return oyuncuUI.manaPotMiktari;
    }
}
