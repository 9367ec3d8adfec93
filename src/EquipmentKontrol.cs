/*
 * Runs an in-game equipment shop with eight slot pages and dresses the avatar in whatever is
 * equipped. Start calls Yukle, which restores bought flags and equipped indexes from ObscuredPrefs
 * and puts the matching prefabs on through Wear. Update opens the screen on one of three buttons
 * and pauses time. It then pages through slots 0 to 7 (weapon, chest, pant, boot, belt, shoulder,
 * head, glove) and handles buy, confirm and equip presses. The per-slot equipped index fields are
 * the shared state: the buy and equip paths write and persist them, AyarlaItemCercevesi reads them
 * to place the highlight frame, and GecisYapEquipmentPanelden reads them to tear down and rebuild
 * the worn items when the screen closes.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Slot numbers 0 to 7 mean the same slot in the page index, in EquipmentSELDENO.itemTuru and in
/// EquipmentBilgileri.ItemTuru. EquipmentPanel's children 0 to 7 must be the slot pages in that
/// same order, because every page switch and frame move addresses them by that number.
/// </summary>
public class EquipmentKontrol : MonoBehaviour
{
    /// <summary>
    /// Player object; its OyuncuUI component holds SkorInt, the gold balance that purchases check
    /// against, subtract from, store under the "SkorInt" key and show in AltinMiktariText.
    /// </summary>
    public GameObject Oyuncu;
    /// <summary>
    /// Gives access to the stat, skill and achievements screens for the hand-off on opening, and to
    /// GenelMenuPanel and seciliPanelIndexi, which track the selected general menu page.
    /// </summary>
    public GenelMenuManager GenelMenuManager;
    /// <summary>
    /// Parent of the eight slot pages; child i is the page for slot i, and KusanilanItemCercevesi
    /// is reparented under whichever page is showing.
    /// </summary>
    public Transform EquipmentPanel;
    /// <summary>
    /// A localPosition other than zero is taken to mean another menu page is on screen, which
    /// triggers the hand-off from that page when the equipment screen opens.
    /// </summary>
    public Transform GamePanel;
    /// <summary>
    /// Purchase confirmation dialog; while it is active, Update handles only its Yes and No
    /// buttons.
    /// </summary>
    public Image YesNoPanel;
    /// <summary>
    /// Shows the gold balance; its parent object is shown when the screen opens and hidden when it
    /// closes.
    /// </summary>
    public Text AltinMiktariText;
    /// <summary>
    /// Warning shown when gold is below an item's price; Update hides it after 1.5 seconds of
    /// unscaled time.
    /// </summary>
    public Text YetersizAltinText;
    /// <summary>
    /// Receives the price line of the confirmation dialog.
    /// </summary>
    public Text ItemFiyatiYesNoPanelText;
    /// <summary>
    /// Highlight frame marking the equipped item on the visible page; it is moved to cokUzakKonum
    /// when the slot has nothing equipped.
    /// </summary>
    public GameObject KusanilanItemCercevesi;

    /// <summary>
    /// Frame positions per slot, indexed by that slot's equipped index; each array needs an entry
    /// for every index the slot can store, or AyarlaItemCercevesi reads past its end.
    /// </summary>
    public Vector3[] CerceveKonumlariWeapons;
    public Vector3[] CerceveKonumlariChests;
    public Vector3[] CerceveKonumlariPants;
    public Vector3[] CerceveKonumlariBoots; 
    public Vector3[] CerceveKonumlariBelts; 
    public Vector3[] CerceveKonumlariShoulders; 
    public Vector3[] CerceveKonumlariHeads; 
    public Vector3[] CerceveKonumlariGloves;

    /// <summary>
    /// Shop entries per slot, each carrying an EquipmentSELDENO with price, bought flag, storage
    /// key and button text. Position i pairs with the button name at position i in the matching
    /// SatinAlButonIsimleri array, so both arrays need the same length.
    /// </summary>
    public GameObject[] Weapons;
    public GameObject[] Chests;
    public GameObject[] Pants;
    public GameObject[] Boots;
    public GameObject[] Belts;
    public GameObject[] Shoulders;
    public GameObject[] Heads;
    public GameObject[] Gloves;
 
    /// <summary>
    /// Prefabs put on the avatar, indexed by the slot's stored equipped index; Yukle and
    /// GecisYapEquipmentPanelden pass the chosen one to Wear.
    /// </summary>
    public GameObject[] WeaponPrefabs;
    public GameObject[] ChestPrefabs;
    public GameObject[] PantPrefabs;
    public GameObject[] BootPrefabs;
    public GameObject[] BeltPrefabs;
    public GameObject[] ShoulderPrefabs;
    public GameObject[] HeadPrefabs;
    public GameObject[] GlovePrefabs;

    /// <summary>
    /// Attachment bones per slot; GetRootBone returns the entry whose position equals the item's
    /// ItemIndexi.
    /// </summary>
    public Transform[] WeaponRootBones;
    public Transform[] ChestRootBones;
    public Transform[] PantRootBones;
    public Transform[] BootRootBones;
    public Transform[] BeltRootBones;
    public Transform[] ShoulderRootBones;
    public Transform[] HeadRootBones;
    public Transform[] GloveRootBones;   

    /// <summary>
    /// Bones for companion pieces of pant, boot, glove and shoulder items; Wear indexes them by
    /// piece number plus the item's esRootBoneBaslangicIndexi.
    /// </summary>
    public Transform[] PantEslerRootBoneleri;
    public Transform[] BootEslerRootBoneleri;
    public Transform[] GloveEslerRootBoneleri;
    public Transform[] ShoulderEslerRootBoneleri;

    /// <summary>
    /// Local position, rotation and scale for each pant companion piece, indexed the same way as
    /// PantEslerRootBoneleri, so these tables must cover at least the same positions.
    /// </summary>
    public Vector3[] PantEslerPosition;
    public Vector3[] PantEslerRotation;
    public Vector3[] PantEslerScale;

    /// <summary>
    /// Same layout as the pant tables, for boot companion pieces.
    /// </summary>
    public Vector3[] BootEslerPosition;
    public Vector3[] BootEslerRotation;
    public Vector3[] BootEslerScale;

    /// <summary>
    /// Same layout as the pant tables, for shoulder companion pieces.
    /// </summary>
    public Vector3[] ShoulderEslerPosition;
    public Vector3[] ShoulderEslerRotation;
    public Vector3[] ShoulderEslerScale;

    /// <summary>
    /// Same layout as the pant tables, for glove companion pieces.
    /// </summary>
    public Vector3[] GloveEslerPosition;
    public Vector3[] GloveEslerRotation;
    public Vector3[] GloveEslerScale;

    /// <summary>
    /// Instances currently on the avatar, as returned by Wear; GecisYapEquipmentPanelden destroys
    /// them, with any companion pieces, and replaces them from the equipped indexes.
    /// </summary>
    public GameObject kusanilmisWeapon;
    public GameObject kusanilmisChest;
    public GameObject kusanilmisPant;
    public GameObject kusanilmisBoot;
    public GameObject kusanilmisBelt;
    public GameObject kusanilmisShoulder;
    public GameObject kusanilmisHead;
    public GameObject kusanilmisGlove;

    /// <summary>
    /// Touch button names per slot, parallel to the shop entry arrays; the same button buys an
    /// entry that is not yet bought and equips one that is.
    /// </summary>
    public string[] SilahSatinAlButonIsimleri;
    public string[] ChestSatinAlButonIsimleri;
    public string[] PantSatinAlButonIsimleri;
    public string[] BootSatinAlButonIsimleri;
    public string[] BeltSatinAlButonIsimleri;
    public string[] ShoulderSatinAlButonIsimleri;
    public string[] HeadSatinAlButonIsimleri;
    public string[] GloveSatinAlButonIsimleri;

    /// <summary>
    /// Equipped item per slot, or -1 for none; each is written to ObscuredPrefs under a key spelled
    /// like its field name whenever it changes.
    /// </summary>
    private int indexKusanilmisSilah = -1;
    private int indexKusanilmisChest = -1;
    private int indexKusanilmisPant = -1;
    private int indexKusanilmisBoot = -1;
    private int indexKusanilmisBelt = -1;
    private int indexKusanilmisShoulder = -1; 
    private int indexKusanilmisHead = -1;
    private int indexKusanilmisGlove = -1;

    /// <summary>
    /// Only the first clip is used, as the click sound for every press handled here.
    /// </summary>
    public AudioClip[] sfxButton;
    /// <summary>
    /// True while the equipment screen is open; Update uses it to choose between watching the open
    /// buttons and handling shop input.
    /// </summary>
    public bool equipmentEkraniAcikMi;
    /// <summary>
    /// True while the confirmation dialog is showing; it blocks paging and every buy and equip
    /// button.
    /// </summary>
    private bool yesNoPanelAcikMi;
    /// <summary>
    /// Deferred reset: setting this leaves yesNoPanelAcikMi true for the rest of the current frame,
    /// and the next Update clears both flags before it reads any input.
    /// </summary>
    private bool yesNoPanelAcikMiFalseOlmakUzereMi;
    /// <summary>
    /// Shop entry awaiting confirmation; set when the dialog opens and cleared on Yes, on No and on
    /// close.
    /// </summary>
    public GameObject SatinAlinmakUzereOlanItem;

    /// <summary>
    /// Page currently shown, 0 to 7; the previous and next buttons wrap around at both ends.
    /// </summary>
    public int indexAcikOlanEquipmentPanel;

    /// <summary>
    /// Seconds of unscaled time counted since the insufficient-gold warning appeared; reset to 0
    /// when the warning is shown and when it is hidden.
    /// </summary>
    private float sayacYetersizAltin;
    private bool yetersizAltinTextGosteriliyorMu;

    /// <summary>
    /// Point far off screen, used to park the highlight frame, the previous menu page and the
    /// equipment panel out of view.
    /// </summary>
    private Vector3 cokUzakKonum = new Vector3(0, 4000, 0);

    /// <summary>
    /// Character that skinned items are stitched onto in Wear.
    /// </summary>
    public GameObject avatar;
     /// <summary>
     /// Created in Awake so it exists before Start calls Yukle, which wears skinned items through
     /// it.
     /// </summary>
     private Stitcher stitcher;
   private int totalEquipmentSlots;

    public void Awake()
    {
        stitcher = new Stitcher();
    }

    /// <summary>
    /// Restores saved equipment first, then hides the dialog and pages 1 to 7 so only the weapon
    /// page stays active; EquipmentPanel needs at least eight children.
    /// </summary>
    private void Start()
    {
        Yukle();
        YesNoPanel.gameObject.SetActive(false);

        for (int i = 1; i < 8; i++)
        {
            EquipmentPanel.GetChild(i).gameObject.SetActive(false);
        }
    }

    void Update()
    {
        // Completes a deferred close of the confirmation dialog requested during an earlier frame,
        // before this frame's input is read.
        if (yesNoPanelAcikMiFalseOlmakUzereMi)
        {
            yesNoPanelAcikMi = false;
            yesNoPanelAcikMiFalseOlmakUzereMi = false;
        }

        // Counts in unscaled time because Time.timeScale is 0 while the screen is open. At 60
        // frames per second each frame adds about 0.0167, so the warning disappears after roughly
        // 90 frames, and the counter starts again at 0.
        if (yetersizAltinTextGosteriliyorMu)
        {
            sayacYetersizAltin += Time.unscaledDeltaTime;            

            if (sayacYetersizAltin > 1.5f)
            {
                sayacYetersizAltin = 0;
                YetersizAltinText.enabled = false;
            }
        }

        // While the screen is closed, only the three open buttons are watched.
        if (!equipmentEkraniAcikMi)
        {
            if (TouchControlsKit.InputManager.GetButtonDown("btnEquipmentPanel1") || TouchControlsKit.InputManager.GetButtonDown("btnEquipmentPanel2") || TouchControlsKit.InputManager.GetButtonDown("btnEquipmentPanel4"))
            {
                // Each handled press plays the first sfxButton clip through this component's audio
                // source; this same three-step sequence recurs for every button below.
                audio.clip = null;
                audio.clip = sfxButton[0];
                audio.Play();

                // When another menu page is on screen, it is closed through its own hand-off
                // method; only the first open one among stat, skill and achievements is handed
                // off.
                if (GamePanel.transform.localPosition != Vector3.zero)
                {
                    if (GenelMenuManager.StatEkraniKontrol.statEkraniAcikMi)
                    {
                        GenelMenuManager.StatEkraniKontrol.GecisYapStatPanelden();
                    }
                    else if (GenelMenuManager.SkillSecmeEkraniKontrol.skillSecmeEkraniAcikMi)
                    {
                        GenelMenuManager.SkillSecmeEkraniKontrol.GecisYapSkillPanelden();
                    }
                    else if (GenelMenuManager.AchievementsManager.achiPaneliAcikMi)
                    {
                       GenelMenuManager.AchievementsManager.GecisYapAchiPanelden();
                    }
                }

                // The screen always opens on the weapon page, with the frame placed at the
                // equipped weapon.
                indexAcikOlanEquipmentPanel = 0;
                AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);

                // Pauses game time while shopping; the warning timer therefore uses unscaled time.
                Time.timeScale = 0;
                // Moves the previously selected general menu page off screen and deactivates it
                // before the equipment panel is shown at the origin.
                GenelMenuManager.GenelMenuPanel.GetChild(GenelMenuManager.seciliPanelIndexi).transform.localPosition = cokUzakKonum;
                
                GenelMenuManager.GenelMenuPanel.GetChild(GenelMenuManager.seciliPanelIndexi).gameObject.SetActive(false);
                EquipmentPanel.gameObject.SetActive(true);
                EquipmentPanel.localPosition = Vector3.zero;
                
                // Records the equipment screen as general menu page 2 and clears the other
                // screens' open flags so only this screen counts as open.
                GenelMenuManager.seciliPanelIndexi = 2;
                GenelMenuManager.StatEkraniKontrol.statEkraniAcikMi = false;
                GenelMenuManager.SkillSecmeEkraniKontrol.skillSecmeEkraniAcikMi = false;
                GenelMenuManager.AchievementsManager.achiPaneliAcikMi = false;
                
                // Shows the weapon page and the gold display; the other pages stay as Start or the
                // last close left them.
                EquipmentPanel.GetChild(0).gameObject.SetActive(true);
                AltinMiktariText.transform.parent.gameObject.SetActive(true);

                // Formats gold with group separators and swaps commas for dots; under a culture
                // that groups with commas, 1234567 shows as 1.234.567.
                AltinMiktariText.text = Oyuncu.GetComponent<OyuncuUI>().SkorInt.ToString("N0").Replace(",", ".");
                // Refreshes weapon button texts to buy or equip wording from the current bought
                // flags.
                AyarlaEquipmentPanellerini(Weapons, "Silah");
                
                equipmentEkraniAcikMi = true;

                // Turns off the movement axes so touches on the shop do not steer the player;
                // GecEquipmentPaneldenGamePanele turns them back on.
                TouchControlsKit.InputManager.SetAxisEnable("Touchpad", "Horizontal", false);
                TouchControlsKit.InputManager.SetAxisEnable("Touchpad", "Vertical", false);
                TouchControlsKit.InputManager.SetAxisEnable("Joystick", "Horizontal", false);
                TouchControlsKit.InputManager.SetAxisEnable("Joystick", "Vertical", false);
            }
        }
        else
        {
            // While the dialog is open, only No and Yes are handled; paging and item buttons wait
            // until a later frame.
            if (yesNoPanelAcikMi)
            {
                if (TouchControlsKit.InputManager.GetButtonDown("SatinAlNoButton"))
                {
                    audio.clip = null;
                    audio.clip = sfxButton[0];
                    audio.Play();

                    // No cancels the pending purchase without touching gold, flags or the equipped
                    // item.
                    SatinAlinmakUzereOlanItem = null;

                    yesNoPanelAcikMiFalseOlmakUzereMi = true;
                    YesNoPanel.gameObject.SetActive(false);
                }
                else if (TouchControlsKit.InputManager.GetButtonDown("SatinAlYesButton"))
                {
                    audio.clip = null;
                    audio.clip = sfxButton[0];
                    audio.Play();

                    // Yes completes the purchase. SatinAlinmakUzereOlanItem is set whenever an
                    // item button opens the dialog, and the price was checked against gold at that
                    // moment.
                    OyuncuUI oyuncuUI = Oyuncu.GetComponent<OyuncuUI>();
                    EquipmentSELDENO equipmentSELDENO = SatinAlinmakUzereOlanItem.GetComponent<EquipmentSELDENO>();

                    // The bought flag is stored under the entry's own key, which Yukle reads back
                    // on the next start.
                    equipmentSELDENO.satinAlinmisMi = true;
                    ObscuredPrefs.SetBool(equipmentSELDENO.keyPlayerPrefs, true);

                    // Subtracts the price and stores the new balance: with 1500 gold and a price
                    // of 1200, SkorInt becomes 300 and the label shows 300.
                    oyuncuUI.SkorInt -= equipmentSELDENO.fiyat;
                    ObscuredPrefs.SetInt("SkorInt", oyuncuUI.SkorInt);

                    AltinMiktariText.text = Oyuncu.GetComponent<OyuncuUI>().SkorInt.ToString("N0").Replace(",", ".");
                    // This entry's button now shows the equip text instead of its buy text.
                    equipmentSELDENO.SatinAlKusanText.text = KALocalization.Get("Kusan");

                    // A bought item is equipped at once: the entry's own itemTuru picks the slot,
                    // not the page index, and its itemIndexi becomes that slot's stored equipped
                    // index. Values outside 0 to 7 equip nothing.
                    switch (equipmentSELDENO.itemTuru)
                    {
                        case 0:
                            indexKusanilmisSilah = equipmentSELDENO.itemIndexi;
                            ObscuredPrefs.SetInt("indexKusanilmisSilah", indexKusanilmisSilah);
                            break;
                        case 1:
                            indexKusanilmisChest = equipmentSELDENO.itemIndexi;
                            ObscuredPrefs.SetInt("indexKusanilmisChest", indexKusanilmisChest);
                            break;
                        case 2:
                            indexKusanilmisPant = equipmentSELDENO.itemIndexi;
                            ObscuredPrefs.SetInt("indexKusanilmisPant", indexKusanilmisPant);
                            break;
                        case 3:
                            indexKusanilmisBoot = equipmentSELDENO.itemIndexi;
                            ObscuredPrefs.SetInt("indexKusanilmisBoot", indexKusanilmisBoot);
                            break;
                        case 4:
                            indexKusanilmisBelt = equipmentSELDENO.itemIndexi;
                            ObscuredPrefs.SetInt("indexKusanilmisBelt", indexKusanilmisBelt);
                            break;
                        case 5:
                            indexKusanilmisShoulder = equipmentSELDENO.itemIndexi;
                            ObscuredPrefs.SetInt("indexKusanilmisShoulder", indexKusanilmisShoulder);
                            break;
                        case 6:
                            indexKusanilmisHead = equipmentSELDENO.itemIndexi;
                            ObscuredPrefs.SetInt("indexKusanilmisHead", indexKusanilmisHead);
                            break;
                        case 7:
                            indexKusanilmisGlove = equipmentSELDENO.itemIndexi;
                            ObscuredPrefs.SetInt("indexKusanilmisGlove", indexKusanilmisGlove);
                            break;
                    }

                    // Moves the frame to the newly equipped item on the page still showing.
                    AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);

                    SatinAlinmakUzereOlanItem = null;

                    // Closes the dialog; the open flag is cleared at the start of the next Update.
                    yesNoPanelAcikMiFalseOlmakUzereMi = true;
                    YesNoPanel.gameObject.SetActive(false);
                }
            }
            else
            {
            // This button is only answered with the click sound while the screen is open.
            if (TouchControlsKit.InputManager.GetButtonDown("btnEquipmentPanel3"))
            {
                    audio.clip = null;
                    audio.clip = sfxButton[0];
                    audio.Play();
            }

             else if (TouchControlsKit.InputManager.GetButtonDown("EquipmentPaneldenGamePanele"))
                {                    
                }

                else if (TouchControlsKit.InputManager.GetButtonDown("btnBirOncekiEqPanel"))
                {
                    // Previous page with wrap-around: from page 3 it goes to 2, and from page 0 it
                    // goes to 7, the glove page.
                    audio.clip = null;
                    audio.clip = sfxButton[0];
                    audio.Play();

                    if (indexAcikOlanEquipmentPanel != 0)
                    {
                        EquipmentPanel.GetChild(indexAcikOlanEquipmentPanel).gameObject.SetActive(false);
                        EquipmentPanel.GetChild(indexAcikOlanEquipmentPanel - 1).gameObject.SetActive(true);
                        indexAcikOlanEquipmentPanel -= 1;
                    }
                    else
                    {
                        EquipmentPanel.GetChild(0).gameObject.SetActive(false);
                        EquipmentPanel.GetChild(7).gameObject.SetActive(true);

                        indexAcikOlanEquipmentPanel = 7;
                    }

                    // Refreshes the button texts of the page now showing, passing the slot name
                    // that prefixes its localization keys.
                    switch (indexAcikOlanEquipmentPanel)
                    { 
                        case 0:
                            AyarlaEquipmentPanellerini(Weapons, "Silah");
                            break;
                        case 1:
                            AyarlaEquipmentPanellerini(Chests, "Chest");
                            break;
                        case 2:
                            AyarlaEquipmentPanellerini(Pants, "Pant"); 
                            break;
                        case 3:
                        AyarlaEquipmentPanellerini(Boots, "Boot");
                            break;
                        case 4:
                            AyarlaEquipmentPanellerini(Belts, "Belt");
                            break;
                        case 5:
                            AyarlaEquipmentPanellerini(Shoulders, "Shoulder");
                            break;
                        case 6:
                            AyarlaEquipmentPanellerini(Heads, "Head");
                            break;
                        case 7:
                            AyarlaEquipmentPanellerini(Gloves, "Glove");
                            break;
                    }

                    // Places the frame for the slot of the page now showing.
                    AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);
                }
                else if (TouchControlsKit.InputManager.GetButtonDown("btnBirSonrakiEqPanel"))
                {
                    // Next page with wrap-around: from page 2 it goes to 3, and from page 7 it
                    // returns to 0.
                    audio.clip = null;
                    audio.clip = sfxButton[0];
                    audio.Play();

                    if (indexAcikOlanEquipmentPanel != 7)
                    {
                        EquipmentPanel.GetChild(indexAcikOlanEquipmentPanel).gameObject.SetActive(false);
                        EquipmentPanel.GetChild(indexAcikOlanEquipmentPanel + 1).gameObject.SetActive(true);
                        indexAcikOlanEquipmentPanel += 1;
                    }
                    else
                    {
                        EquipmentPanel.GetChild(7).gameObject.SetActive(false);
                        EquipmentPanel.GetChild(0).gameObject.SetActive(true);
                    
                        indexAcikOlanEquipmentPanel = 0;
                    }

                    // Same label refresh as in the previous-page branch.
                    switch (indexAcikOlanEquipmentPanel)
                    {
                        case 0:
                            AyarlaEquipmentPanellerini(Weapons, "Silah");
                            break;
                        case 1:
                            AyarlaEquipmentPanellerini(Chests, "Chest");
                            break;
                        case 2:
                            AyarlaEquipmentPanellerini(Pants, "Pant");
                            break;
                        case 3:
                            AyarlaEquipmentPanellerini(Boots, "Boot");
                            break;
                        case 4:
                            AyarlaEquipmentPanellerini(Belts, "Belt");
                            break;
                        case 5:
                            AyarlaEquipmentPanellerini(Shoulders, "Shoulder");
                            break;
                        case 6:
                            AyarlaEquipmentPanellerini(Heads, "Head");
                            break;
                        case 7:
                            AyarlaEquipmentPanellerini(Gloves, "Glove");
                            break;
                    }

                    AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);
                }

                // Item buttons are checked only on the visible page; each entry's button buys the
                // entry if it is not bought, or equips it if it is.
                if (indexAcikOlanEquipmentPanel == 0)
                {
                    for (int i = 0; i < Weapons.Length; i++)
                    {
                        // The entry's bought flag picks between the buy branch and the equip
                        // branch for its button.
                        EquipmentSELDENO equipmentSELDENO = Weapons[i].GetComponent<EquipmentSELDENO>();

                        if (!equipmentSELDENO.satinAlinmisMi)
                        {
                            if (!yesNoPanelAcikMi)
                            {
                                if (TouchControlsKit.InputManager.GetButtonDown(SilahSatinAlButonIsimleri[i]))
                                {
                                    audio.clip = null;
                                    audio.clip = sfxButton[0];
                                    audio.Play();

                                    // Opens the confirmation only when gold covers the price; with
                                    // 1000 gold and a price of 1200 the warning appears instead,
                                    // and it is not restarted while it is already visible.
                                    OyuncuUI oyuncuUI = Oyuncu.GetComponent<OyuncuUI>();

                                    if (oyuncuUI.SkorInt >= equipmentSELDENO.fiyat)
                                    {
                                        SatinAlinmakUzereOlanItem = Weapons[i];
                                        YesNoPanel.gameObject.SetActive(true);
                                        // For a price of 1200 the text is an opening parenthesis,
                                        // 1200, a space, the localized "Altin" word and a closing
                                        // parenthesis.
                                        ItemFiyatiYesNoPanelText.text = "(" + equipmentSELDENO.fiyat.ToString() + " " + KALocalization.Get("Altin") + ")";
                                        YetersizAltinText.enabled = false;
                                        yesNoPanelAcikMi = true;
                                    }
                                    else if (!YetersizAltinText.enabled)
                                    {
                                        YetersizAltinText.enabled = true;
                                        yetersizAltinTextGosteriliyorMu = true;
                                        sayacYetersizAltin = 0;
                                    }
                                }
                            }
                        }
                        else if (!yesNoPanelAcikMi)
                        {
                            if (TouchControlsKit.InputManager.GetButtonDown(SilahSatinAlButonIsimleri[i]))
                            {
                                audio.clip = null;
                                audio.clip = sfxButton[0];
                                audio.Play();

                                // Equipping an owned item changes only the stored index and the
                                // frame; the avatar is rebuilt from the indexes when the screen
                                // closes.
                                indexKusanilmisSilah = equipmentSELDENO.itemIndexi;

                                ObscuredPrefs.SetInt("indexKusanilmisSilah", indexKusanilmisSilah);
                                AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);
                            }
                        }
                    }
                }
                else if (indexAcikOlanEquipmentPanel == 1)
                {
                    // Chest page: same buy-or-equip handling as the weapon page, writing
                    // indexKusanilmisChest.
                    for (int i = 0; i < Chests.Length; i++)
                    {
                        EquipmentSELDENO equipmentSELDENO = Chests[i].GetComponent<EquipmentSELDENO>();

                        if (!equipmentSELDENO.satinAlinmisMi)
                        {
                            if (!yesNoPanelAcikMi)
                            {
                                if (TouchControlsKit.InputManager.GetButtonDown(ChestSatinAlButonIsimleri[i]))
                                {
                                    audio.clip = null;
                                    audio.clip = sfxButton[0];
                                    audio.Play();

                                    OyuncuUI oyuncuUI = Oyuncu.GetComponent<OyuncuUI>();
                                    if (oyuncuUI.SkorInt >= equipmentSELDENO.fiyat)
                                    {
                                        SatinAlinmakUzereOlanItem = Chests[i];
                                        YesNoPanel.gameObject.SetActive(true);
                                        ItemFiyatiYesNoPanelText.text = "(" + equipmentSELDENO.fiyat.ToString() + " " + KALocalization.Get("Altin") + ")";
                                        YetersizAltinText.enabled = false;
                                        yesNoPanelAcikMi = true;
                                    }
                                    else if (!YetersizAltinText.enabled)
                                    {
                                        YetersizAltinText.enabled = true;
                                        yetersizAltinTextGosteriliyorMu = true;
                                        sayacYetersizAltin = 0;
                                    }
                                }
                            }
                        }
                        else if (!yesNoPanelAcikMi)
                        {
                            if (TouchControlsKit.InputManager.GetButtonDown(ChestSatinAlButonIsimleri[i]))
                            {
                                audio.clip = null;
                                audio.clip = sfxButton[0];
                                audio.Play();

                                indexKusanilmisChest = equipmentSELDENO.itemIndexi;

                                ObscuredPrefs.SetInt("indexKusanilmisChest", indexKusanilmisChest);
                                AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);
                            }
                        }
                    }
                }
                else if (indexAcikOlanEquipmentPanel == 2)
                {
                    // Pant page: same handling, writing indexKusanilmisPant.
                    for (int i = 0; i < Pants.Length; i++)
                    {
                        EquipmentSELDENO equipmentSELDENO = Pants[i].GetComponent<EquipmentSELDENO>();

                        if (!equipmentSELDENO.satinAlinmisMi)
                        {
                            if (!yesNoPanelAcikMi)
                            {
                                if (TouchControlsKit.InputManager.GetButtonDown(PantSatinAlButonIsimleri[i]))
                                {
                                    audio.clip = null;
                                    audio.clip = sfxButton[0];
                                    audio.Play();

                                    OyuncuUI oyuncuUI = Oyuncu.GetComponent<OyuncuUI>();
                                    if (oyuncuUI.SkorInt >= equipmentSELDENO.fiyat)
                                    {
                                        SatinAlinmakUzereOlanItem = Pants[i];
                                        YesNoPanel.gameObject.SetActive(true);
                                        ItemFiyatiYesNoPanelText.text = "(" + equipmentSELDENO.fiyat.ToString() + " " + KALocalization.Get("Altin") + ")";
                                        YetersizAltinText.enabled = false;
                                        yesNoPanelAcikMi = true;
                                    }
                                    else if (!YetersizAltinText.enabled)
                                    {
                                        YetersizAltinText.enabled = true;
                                        yetersizAltinTextGosteriliyorMu = true;
                                        sayacYetersizAltin = 0;
                                    }
                                }
                            }
                        }
                        else if (!yesNoPanelAcikMi)
                        {
                            if (TouchControlsKit.InputManager.GetButtonDown(PantSatinAlButonIsimleri[i]))
                            {
                                audio.clip = null;
                                audio.clip = sfxButton[0];
                                audio.Play();

                                indexKusanilmisPant = equipmentSELDENO.itemIndexi;

                                ObscuredPrefs.SetInt("indexKusanilmisPant", indexKusanilmisPant);
                                AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);
                            }
                        }
                    }
                }
                else if (indexAcikOlanEquipmentPanel == 3)
                {
                    // Boot page: same handling, writing indexKusanilmisBoot.
                    for (int i = 0; i < Boots.Length; i++)
                    {
                        EquipmentSELDENO equipmentSELDENO = Boots[i].GetComponent<EquipmentSELDENO>();

                        if (!equipmentSELDENO.satinAlinmisMi)
                        {
                            if (!yesNoPanelAcikMi)
                            {
                                if (TouchControlsKit.InputManager.GetButtonDown(BootSatinAlButonIsimleri[i]))
                                {
                                    audio.clip = null;
                                    audio.clip = sfxButton[0];
                                    audio.Play();

                                    OyuncuUI oyuncuUI = Oyuncu.GetComponent<OyuncuUI>();
                                    if (oyuncuUI.SkorInt >= equipmentSELDENO.fiyat)
                                    {
                                        SatinAlinmakUzereOlanItem = Boots[i];
                                        YesNoPanel.gameObject.SetActive(true);
                                        ItemFiyatiYesNoPanelText.text = "(" + equipmentSELDENO.fiyat.ToString() + " " + KALocalization.Get("Altin") + ")";
                                        YetersizAltinText.enabled = false;
                                        yesNoPanelAcikMi = true;
                                    }
                                    else if (!YetersizAltinText.enabled)
                                    {
                                        YetersizAltinText.enabled = true;
                                        yetersizAltinTextGosteriliyorMu = true;
                                        sayacYetersizAltin = 0;
                                    }
                                }
                            }
                        }
                        else if (!yesNoPanelAcikMi)
                        {
                            if (TouchControlsKit.InputManager.GetButtonDown(BootSatinAlButonIsimleri[i]))
                            {
                                audio.clip = null;
                                audio.clip = sfxButton[0];
                                audio.Play();

                                indexKusanilmisBoot = equipmentSELDENO.itemIndexi;

                                ObscuredPrefs.SetInt("indexKusanilmisBoot", indexKusanilmisBoot);
                                AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);
                            }
                        }
                    }
                }
                else if (indexAcikOlanEquipmentPanel == 4)
                {
                    // Belt page: same handling, writing indexKusanilmisBelt.
                    for (int i = 0; i < Belts.Length; i++)
                    {
                        EquipmentSELDENO equipmentSELDENO = Belts[i].GetComponent<EquipmentSELDENO>();

                        if (!equipmentSELDENO.satinAlinmisMi)
                        {
                            if (!yesNoPanelAcikMi)
                            {
                                if (TouchControlsKit.InputManager.GetButtonDown(BeltSatinAlButonIsimleri[i]))
                                {
                                    audio.clip = null;
                                    audio.clip = sfxButton[0];
                                    audio.Play();

                                    OyuncuUI oyuncuUI = Oyuncu.GetComponent<OyuncuUI>();
                                    if (oyuncuUI.SkorInt >= equipmentSELDENO.fiyat)
                                    {
                                        SatinAlinmakUzereOlanItem = Belts[i];
                                        YesNoPanel.gameObject.SetActive(true);
                                        ItemFiyatiYesNoPanelText.text = "(" + equipmentSELDENO.fiyat.ToString() + " " + KALocalization.Get("Altin") + ")";
                                        YetersizAltinText.enabled = false;
                                        yesNoPanelAcikMi = true;
                                    }
                                    else if (!YetersizAltinText.enabled)
                                    {
                                        YetersizAltinText.enabled = true;
                                        yetersizAltinTextGosteriliyorMu = true;
                                        sayacYetersizAltin = 0;
                                    }
                                }
                            }
                        }
                        else if (!yesNoPanelAcikMi)
                        {
                            if (TouchControlsKit.InputManager.GetButtonDown(BeltSatinAlButonIsimleri[i]))
                            {
                                audio.clip = null;
                                audio.clip = sfxButton[0];
                                audio.Play();

                                indexKusanilmisBelt = equipmentSELDENO.itemIndexi;

                                ObscuredPrefs.SetInt("indexKusanilmisBelt", indexKusanilmisBelt);
                                AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);
                            }
                        }
                    }
                }
                else if (indexAcikOlanEquipmentPanel == 5)
                {
                    // Shoulder page: same handling, writing indexKusanilmisShoulder.
                    for (int i = 0; i < Shoulders.Length; i++)
                    {
                        EquipmentSELDENO equipmentSELDENO = Shoulders[i].GetComponent<EquipmentSELDENO>();

                        if (!equipmentSELDENO.satinAlinmisMi)
                        {
                            if (!yesNoPanelAcikMi)
                            {
                                if (TouchControlsKit.InputManager.GetButtonDown(ShoulderSatinAlButonIsimleri[i]))
                                {
                                    audio.clip = null;
                                    audio.clip = sfxButton[0];
                                    audio.Play();

                                    OyuncuUI oyuncuUI = Oyuncu.GetComponent<OyuncuUI>();
                                    if (oyuncuUI.SkorInt >= equipmentSELDENO.fiyat)
                                    {
                                        SatinAlinmakUzereOlanItem = Shoulders[i];
                                        YesNoPanel.gameObject.SetActive(true);
                                        ItemFiyatiYesNoPanelText.text = "(" + equipmentSELDENO.fiyat.ToString() + " " + KALocalization.Get("Altin") + ")";
                                        YetersizAltinText.enabled = false;
                                        yesNoPanelAcikMi = true;
                                    }
                                    else if (!YetersizAltinText.enabled)
                                    {
                                        YetersizAltinText.enabled = true;
                                        yetersizAltinTextGosteriliyorMu = true;
                                        sayacYetersizAltin = 0;
                                    }
                                }
                            }
                        }
                        else if (!yesNoPanelAcikMi)
                        {
                            if (TouchControlsKit.InputManager.GetButtonDown(ShoulderSatinAlButonIsimleri[i]))
                            {
                                audio.clip = null;
                                audio.clip = sfxButton[0];
                                audio.Play();

                                indexKusanilmisShoulder = equipmentSELDENO.itemIndexi;

                                ObscuredPrefs.SetInt("indexKusanilmisShoulder", indexKusanilmisShoulder);
                                AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);
                            }
                        }
                    }
                }
                else if (indexAcikOlanEquipmentPanel == 6)
                {
                    // Head page: same handling, writing indexKusanilmisHead.
                    for (int i = 0; i < Heads.Length; i++)
                    {
                        EquipmentSELDENO equipmentSELDENO = Heads[i].GetComponent<EquipmentSELDENO>();

                        if (!equipmentSELDENO.satinAlinmisMi)
                        {
                            if (!yesNoPanelAcikMi)
                            {
                                if (TouchControlsKit.InputManager.GetButtonDown(HeadSatinAlButonIsimleri[i]))
                                {
                                    audio.clip = null;
                                    audio.clip = sfxButton[0];
                                    audio.Play();

                                    OyuncuUI oyuncuUI = Oyuncu.GetComponent<OyuncuUI>();
                                    if (oyuncuUI.SkorInt >= equipmentSELDENO.fiyat)
                                    {
                                        SatinAlinmakUzereOlanItem = Heads[i];
                                        YesNoPanel.gameObject.SetActive(true);
                                        ItemFiyatiYesNoPanelText.text = "(" + equipmentSELDENO.fiyat.ToString() + " " + KALocalization.Get("Altin") + ")";
                                        YetersizAltinText.enabled = false;
                                        yesNoPanelAcikMi = true;
                                    }
                                    else if (!YetersizAltinText.enabled)
                                    {
                                        YetersizAltinText.enabled = true;
                                        yetersizAltinTextGosteriliyorMu = true;
                                        sayacYetersizAltin = 0;
                                    }
                                }
                            }
                        }
                        else if (!yesNoPanelAcikMi)
                        {
                            if (TouchControlsKit.InputManager.GetButtonDown(HeadSatinAlButonIsimleri[i]))
                            {
                                audio.clip = null;
                                audio.clip = sfxButton[0];
                                audio.Play();

                                indexKusanilmisHead = equipmentSELDENO.itemIndexi;

                                ObscuredPrefs.SetInt("indexKusanilmisHead", indexKusanilmisHead);
                                AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);
                            }
                        }
                    }
                }
                else if (indexAcikOlanEquipmentPanel == 7)
                {
                    // Glove page: same handling, writing indexKusanilmisGlove.
                    for (int i = 0; i < Gloves.Length; i++)
                    {
                        EquipmentSELDENO equipmentSELDENO = Gloves[i].GetComponent<EquipmentSELDENO>();

                        if (!equipmentSELDENO.satinAlinmisMi)
                        {
                            if (!yesNoPanelAcikMi)
                            {
                                if (TouchControlsKit.InputManager.GetButtonDown(GloveSatinAlButonIsimleri[i]))
                                {
                                    audio.clip = null;
                                    audio.clip = sfxButton[0];
                                    audio.Play();

                                    OyuncuUI oyuncuUI = Oyuncu.GetComponent<OyuncuUI>();
                                    if (oyuncuUI.SkorInt >= equipmentSELDENO.fiyat)
                                    {
                                        SatinAlinmakUzereOlanItem = Gloves[i];
                                        YesNoPanel.gameObject.SetActive(true);
                                        ItemFiyatiYesNoPanelText.text = "(" + equipmentSELDENO.fiyat.ToString() + " " + KALocalization.Get("Altin") + ")";
                                        YetersizAltinText.enabled = false;
                                        yesNoPanelAcikMi = true;
                                    }
                                    else if (!YetersizAltinText.enabled)
                                    {
                                        YetersizAltinText.enabled = true;
                                        yetersizAltinTextGosteriliyorMu = true;
                                        sayacYetersizAltin = 0;
                                    }
                                }
                            }
                        }
                        else if (!yesNoPanelAcikMi)
                        {
                            if (TouchControlsKit.InputManager.GetButtonDown(GloveSatinAlButonIsimleri[i]))
                            {
                                audio.clip = null;
                                audio.clip = sfxButton[0];
                                audio.Play();

                                indexKusanilmisGlove = equipmentSELDENO.itemIndexi;

                                ObscuredPrefs.SetInt("indexKusanilmisGlove", indexKusanilmisGlove);
                                AyarlaItemCercevesi(indexAcikOlanEquipmentPanel);
                            }
                        }
                    }
                }            
            }
        }
    }

    /// <summary>
    /// Moves the highlight frame under page itemTuru and places it at that slot's stored frame
    /// position. With the chest page open and indexKusanilmisChest at 2, the frame goes to
    /// CerceveKonumlariChests[2]; with -1 it goes to cokUzakKonum. A value outside 0 to 7 leaves
    /// the frame where it was.
    /// </summary>
    private void AyarlaItemCercevesi(int itemTuru)
    {
        switch (itemTuru)
        {
            case 0:
                // SetParent keeps the world position by default, so the local position is assigned
                // right after it.
                KusanilanItemCercevesi.transform.SetParent(EquipmentPanel.transform.GetChild(0));

                if (indexKusanilmisSilah != -1)
                {
                    KusanilanItemCercevesi.transform.localPosition = CerceveKonumlariWeapons[indexKusanilmisSilah];
                }
                else
                {
                    KusanilanItemCercevesi.transform.localPosition = cokUzakKonum;
                }
                break;
            case 1:
                KusanilanItemCercevesi.transform.SetParent(EquipmentPanel.transform.GetChild(1));

                if (indexKusanilmisChest != -1)
                {
                    KusanilanItemCercevesi.transform.localPosition = CerceveKonumlariChests[indexKusanilmisChest];
                }
                else
                {
                    KusanilanItemCercevesi.transform.localPosition = cokUzakKonum;
                }
                break;
            case 2:
                KusanilanItemCercevesi.transform.SetParent(EquipmentPanel.transform.GetChild(2));

                if (indexKusanilmisPant != -1)
                {
                    KusanilanItemCercevesi.transform.localPosition = CerceveKonumlariPants[indexKusanilmisPant];
                }
                else
                {
                    KusanilanItemCercevesi.transform.localPosition = cokUzakKonum;
                }
                break;
            case 3:
                KusanilanItemCercevesi.transform.SetParent(EquipmentPanel.transform.GetChild(3));

                if (indexKusanilmisBoot != -1)
                {
                    KusanilanItemCercevesi.transform.localPosition = CerceveKonumlariBoots[indexKusanilmisBoot];
                }
                else
                {
                    KusanilanItemCercevesi.transform.localPosition = cokUzakKonum;
                }
                break;
            case 4:
                KusanilanItemCercevesi.transform.SetParent(EquipmentPanel.transform.GetChild(4));

                if (indexKusanilmisBelt != -1)
                {
                    KusanilanItemCercevesi.transform.localPosition = CerceveKonumlariBelts[indexKusanilmisBelt];
                }
                else
                {
                    KusanilanItemCercevesi.transform.localPosition = cokUzakKonum;
                }
                break;
            case 5:
                KusanilanItemCercevesi.transform.SetParent(EquipmentPanel.transform.GetChild(5));

                if (indexKusanilmisShoulder != -1)
                {
                    KusanilanItemCercevesi.transform.localPosition = CerceveKonumlariShoulders[indexKusanilmisShoulder];
                }
                else
                {
                    KusanilanItemCercevesi.transform.localPosition = cokUzakKonum;
                }
                break;
            case 6:
                KusanilanItemCercevesi.transform.SetParent(EquipmentPanel.transform.GetChild(6));

                if (indexKusanilmisHead != -1)
                {
                    KusanilanItemCercevesi.transform.localPosition = CerceveKonumlariHeads[indexKusanilmisHead];
                }
                else
                {
                    KusanilanItemCercevesi.transform.localPosition = cokUzakKonum;
                }
                break;
            case 7:
                KusanilanItemCercevesi.transform.SetParent(EquipmentPanel.transform.GetChild(7));

                if (indexKusanilmisGlove != -1)
                {
                    KusanilanItemCercevesi.transform.localPosition = CerceveKonumlariGloves[indexKusanilmisGlove];
                }
                else
                {
                    KusanilanItemCercevesi.transform.localPosition = cokUzakKonum;
                }
                break;
        }        
    }

    /// <summary>
    /// Sets each entry's button text. An entry not yet bought gets the key made of the slot name,
    /// the 1-based position and "SatinAl", so the third chest uses "Chest3SatinAl"; a bought entry
    /// gets the "Kusan" text.
    /// </summary>
    private void AyarlaEquipmentPanellerini(GameObject[] equipmentItemArray, string equipmentTuru)
    {
        for (int i = 0; i < equipmentItemArray.Length; i++)
        {
            EquipmentSELDENO equipmentSELDENO = equipmentItemArray[i].GetComponent<EquipmentSELDENO>();

            if (!equipmentSELDENO.satinAlinmisMi)
            {
                equipmentSELDENO.SatinAlKusanText.text = KALocalization.Get(equipmentTuru + (i + 1).ToString() + "SatinAl");
            }
            else
            {
                equipmentSELDENO.SatinAlKusanText.text = KALocalization.Get("Kusan");
            }
        }        
    }

    /// <summary>
    /// Restores each slot in turn: the bought flag of every entry from its own key, defaulting to
    /// not bought, then the equipped index, then the worn instance. Weapon and boot indexes default
    /// to 0 and the others to -1, so a fresh save starts with the first weapon and first boot on
    /// the avatar and nothing else.
    /// </summary>
    private void Yukle()
    {
        Weapons[0].GetComponent<EquipmentSELDENO>().satinAlinmisMi = true;
        Boots[0].GetComponent<EquipmentSELDENO>().satinAlinmisMi = true;

        for (int i = 0; i < Weapons.Length; i++)
        {
            EquipmentSELDENO equipmentSELDENO = Weapons[i].GetComponent<EquipmentSELDENO>();
            equipmentSELDENO.satinAlinmisMi = ObscuredPrefs.GetBool(equipmentSELDENO.keyPlayerPrefs, false);
        }

        indexKusanilmisSilah = ObscuredPrefs.GetInt("indexKusanilmisSilah", 0);

        // A stored -1 still puts the first weapon prefab on the avatar, while indexKusanilmisSilah
        // stays -1, so the frame stays hidden on the weapon page.
        if (indexKusanilmisSilah != -1)
        {
            kusanilmisWeapon = Wear(WeaponPrefabs[indexKusanilmisSilah], kusanilmisWeapon);
        }
        else
        {
            kusanilmisWeapon = Wear(WeaponPrefabs[0], kusanilmisWeapon);
        }

        for (int i = 0; i < Chests.Length; i++)
        {
            EquipmentSELDENO equipmentSELDENO = Chests[i].GetComponent<EquipmentSELDENO>();
            equipmentSELDENO.satinAlinmisMi = ObscuredPrefs.GetBool(equipmentSELDENO.keyPlayerPrefs, false);
        }

        // Chest, pant, belt, shoulder, head and glove are worn only when an index has been stored
        // for them.
        indexKusanilmisChest = ObscuredPrefs.GetInt("indexKusanilmisChest", -1);

        if (indexKusanilmisChest != -1)
        {
            kusanilmisChest = Wear(ChestPrefabs[indexKusanilmisChest], kusanilmisChest);
        }

        for (int i = 0; i < Pants.Length; i++)
        {
            EquipmentSELDENO equipmentSELDENO = Pants[i].GetComponent<EquipmentSELDENO>();
            equipmentSELDENO.satinAlinmisMi = ObscuredPrefs.GetBool(equipmentSELDENO.keyPlayerPrefs, false);
        }

        indexKusanilmisPant = ObscuredPrefs.GetInt("indexKusanilmisPant", -1);

        if (indexKusanilmisPant != -1)
        {
            kusanilmisPant = Wear(PantPrefabs[indexKusanilmisPant], kusanilmisPant);
        }

        for (int i = 0; i < Boots.Length; i++)
        {
            EquipmentSELDENO equipmentSELDENO = Boots[i].GetComponent<EquipmentSELDENO>();
            equipmentSELDENO.satinAlinmisMi = ObscuredPrefs.GetBool(equipmentSELDENO.keyPlayerPrefs, false);
        }

        // Boot follows the weapon rule: index 0 by default, and a stored -1 still wears the first
        // boot prefab.
        indexKusanilmisBoot = ObscuredPrefs.GetInt("indexKusanilmisBoot", 0);

        if (indexKusanilmisBoot != -1)
        {
            kusanilmisBoot = Wear(BootPrefabs[indexKusanilmisBoot], kusanilmisBoot);
        }
        else
        {
            kusanilmisBoot = Wear(BootPrefabs[0], kusanilmisBoot);
        }

        for (int i = 0; i < Belts.Length; i++)
        {
            EquipmentSELDENO equipmentSELDENO = Belts[i].GetComponent<EquipmentSELDENO>();
            equipmentSELDENO.satinAlinmisMi = ObscuredPrefs.GetBool(equipmentSELDENO.keyPlayerPrefs, false);
        }

        indexKusanilmisBelt = ObscuredPrefs.GetInt("indexKusanilmisBelt", -1);

        if (indexKusanilmisBelt != -1)
        {
            kusanilmisBelt = Wear(BeltPrefabs[indexKusanilmisBelt], kusanilmisBelt);
        }

        for (int i = 0; i < Shoulders.Length; i++)
        {
            EquipmentSELDENO equipmentSELDENO = Shoulders[i].GetComponent<EquipmentSELDENO>();
            equipmentSELDENO.satinAlinmisMi = ObscuredPrefs.GetBool(equipmentSELDENO.keyPlayerPrefs, false);
        }

        indexKusanilmisShoulder = ObscuredPrefs.GetInt("indexKusanilmisShoulder", -1);

        if (indexKusanilmisShoulder != -1)
        {
            kusanilmisShoulder = Wear(ShoulderPrefabs[indexKusanilmisShoulder], kusanilmisShoulder);
        }

        for (int i = 0; i < Heads.Length; i++)
        {
            EquipmentSELDENO equipmentSELDENO = Heads[i].GetComponent<EquipmentSELDENO>();
            equipmentSELDENO.satinAlinmisMi = ObscuredPrefs.GetBool(equipmentSELDENO.keyPlayerPrefs, false);
        }

        indexKusanilmisHead = ObscuredPrefs.GetInt("indexKusanilmisHead", -1);

        if (indexKusanilmisHead != -1)
        {
            kusanilmisHead = Wear(HeadPrefabs[indexKusanilmisHead], kusanilmisHead);
        }

        for (int i = 0; i < Gloves.Length; i++)
        {
            EquipmentSELDENO equipmentSELDENO = Gloves[i].GetComponent<EquipmentSELDENO>();
            equipmentSELDENO.satinAlinmisMi = ObscuredPrefs.GetBool(equipmentSELDENO.keyPlayerPrefs, false);
        }

        indexKusanilmisGlove = ObscuredPrefs.GetInt("indexKusanilmisGlove", -1);

        if (indexKusanilmisGlove != -1)
        {
            kusanilmisGlove = Wear(GlovePrefabs[indexKusanilmisGlove], kusanilmisGlove);
        }

        // Marks the first weapon and first boot as bought after the stored flags are read, so
        // these defaults can always be equipped.
        Weapons[0].GetComponent<EquipmentSELDENO>().satinAlinmisMi = true;
        Boots[0].GetComponent<EquipmentSELDENO>().satinAlinmisMi = true;
    }

    /// <summary>
    /// Destroys the given instance when there is one and returns null either way, so a caller can
    /// clear its reference in one assignment.
    /// </summary>
    GameObject RemoveWorn(GameObject wornClothing)
    {
        if (wornClothing == null)
            return null;

        Destroy(wornClothing);
        return null;
    }

    /// <summary>
    /// Instantiates clothing, attaches it to the avatar and returns the new instance; a null prefab
    /// returns null. It does not destroy the previous instance, so callers remove the old one
    /// first, as GecisYapEquipmentPanelden does.
    /// </summary>
    GameObject Wear(GameObject clothing, GameObject wornClothing)
    {
        if (clothing == null)
            return null;
        
        EquipmentBilgileri equipmentBilgileri = clothing.GetComponent<EquipmentBilgileri>();

        // Skinned items are copied, given the prefab's stored local offset, rotation and scale,
        // and the slot root bone, then passed with the avatar to Stitch; the object Stitch returns
        // is kept and the temporary copy is destroyed.
        if (clothing.GetComponent<SkinnedMeshRenderer>() != null)
        {
            clothing = Instantiate(clothing) as GameObject;
            clothing.transform.localPosition = equipmentBilgileri.MeshRendererPosition;
            clothing.transform.localEulerAngles = equipmentBilgileri.MeshRendererRotation;
            clothing.transform.localScale = equipmentBilgileri.MeshRendererScale;
            clothing.GetComponent<SkinnedMeshRenderer>().rootBone = GetRootBone(clothing);

            wornClothing = stitcher.Stitch(clothing, avatar);
            Destroy(clothing);

            // Head items (ItemTuru 6) are hidden when the plain PlayerPrefs value kapsonGorunsunMu
            // is 0; it defaults to 1, which leaves them shown.
            if (wornClothing.GetComponent<EquipmentBilgileri>().ItemTuru == 6 && PlayerPrefs.GetInt("kapsonGorunsunMu", 1) == 0)
            {
                wornClothing.GetComponent<SkinnedMeshRenderer>().enabled = false;
            }

            return wornClothing;
        }
        else
        {
            // Rigid items are parented directly to the slot root bone, then given their local
            // offset, rotation and scale relative to that bone.
            clothing = Instantiate(clothing) as GameObject;
            clothing.transform.parent = GetRootBone(clothing);
            // Reads the component from the new instance, so companion pieces are recorded on the
            // worn copy, where the close routine finds and destroys them.
            equipmentBilgileri = clothing.GetComponent<EquipmentBilgileri>();
            clothing.transform.localPosition = equipmentBilgileri.MeshRendererPosition;
            clothing.transform.localEulerAngles = equipmentBilgileri.MeshRendererRotation;
            clothing.transform.localScale = equipmentBilgileri.MeshRendererScale;

            if (clothing.GetComponent<EquipmentBilgileri>().EsiPrefab != null)
            {
                // Piece i uses table position i plus esRootBoneBaslangicIndexi; with a start of 2
                // and two pieces, positions 2 and 3 of the slot's companion bone and transform
                // tables are used. Only pant, boot, shoulder and glove pieces are parented and
                // placed. Esi must already have as many places as there are pieces to create.
                for (int i = 0; i < equipmentBilgileri.Esi.Length; i++)
                {
                    equipmentBilgileri.Esi[i] = Instantiate(equipmentBilgileri.EsiPrefab[i]) as GameObject;

                    if (equipmentBilgileri.ItemTuru == 2)
                    {
                        equipmentBilgileri.Esi[i].transform.SetParent(PantEslerRootBoneleri[i + equipmentBilgileri.esRootBoneBaslangicIndexi]);
                        equipmentBilgileri.Esi[i].transform.localPosition = PantEslerPosition[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                        equipmentBilgileri.Esi[i].transform.localEulerAngles = PantEslerRotation[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                        equipmentBilgileri.Esi[i].transform.localScale = PantEslerScale[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                    }
                    else if (equipmentBilgileri.ItemTuru == 3)
                    {
                        equipmentBilgileri.Esi[i].transform.SetParent(BootEslerRootBoneleri[i + equipmentBilgileri.esRootBoneBaslangicIndexi]);
                        equipmentBilgileri.Esi[i].transform.localPosition = BootEslerPosition[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                        equipmentBilgileri.Esi[i].transform.localEulerAngles = BootEslerRotation[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                        equipmentBilgileri.Esi[i].transform.localScale = BootEslerScale[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                    }
                    else if (equipmentBilgileri.ItemTuru == 5)
                    {
                        equipmentBilgileri.Esi[i].transform.SetParent(ShoulderEslerRootBoneleri[i + equipmentBilgileri.esRootBoneBaslangicIndexi]);
                        equipmentBilgileri.Esi[i].transform.localPosition = ShoulderEslerPosition[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                        equipmentBilgileri.Esi[i].transform.localEulerAngles = ShoulderEslerRotation[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                        equipmentBilgileri.Esi[i].transform.localScale = ShoulderEslerScale[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                    }
                    else if (equipmentBilgileri.ItemTuru == 7)
                    {
                        equipmentBilgileri.Esi[i].transform.SetParent(GloveEslerRootBoneleri[i + equipmentBilgileri.esRootBoneBaslangicIndexi]);
                        equipmentBilgileri.Esi[i].transform.localPosition = GloveEslerPosition[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                        equipmentBilgileri.Esi[i].transform.localEulerAngles = GloveEslerRotation[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                        equipmentBilgileri.Esi[i].transform.localScale = GloveEslerScale[i + equipmentBilgileri.esRootBoneBaslangicIndexi];
                    }
                }
            }

            // Same hood visibility rule as the skinned path, applied to the MeshRenderer.
            if (clothing.GetComponent<EquipmentBilgileri>().ItemTuru == 6 && PlayerPrefs.GetInt("kapsonGorunsunMu", 1) == 0)
            {
                clothing.GetComponent<MeshRenderer>().enabled = false;
            }

            return clothing;
        }
    }

    /// <summary>
    /// Returns the slot's root bone at position ItemIndexi, with the slot chosen by ItemTuru. The
    /// loop also checks bounds: an ItemIndexi of 3 with only two bones, a negative index or a type
    /// outside 0 to 7 all return null.
    /// </summary>
    private Transform GetRootBone(GameObject item)
    {
        EquipmentBilgileri equipmentBilgileri = item.GetComponent<EquipmentBilgileri>();

        if (equipmentBilgileri.ItemTuru == 0)
        {
            for (int i = 0; i < WeaponRootBones.Length; i++)
            {
                if (i == equipmentBilgileri.ItemIndexi)
                {
                    return WeaponRootBones[i];
                }
            }
        }
        else if (equipmentBilgileri.ItemTuru == 1) 
        {
            for (int i = 0; i < ChestRootBones.Length; i++)
            {
                if (i == equipmentBilgileri.ItemIndexi)
                {
                    return ChestRootBones[i];
                }
            }
        }
        else if (equipmentBilgileri.ItemTuru == 2) 
        {
            for (int i = 0; i < PantRootBones.Length; i++)
            {
                if (i == equipmentBilgileri.ItemIndexi)
                {
                    return PantRootBones[i];
                }
            }
        }
        else if (equipmentBilgileri.ItemTuru == 3) 
        {
            for (int i = 0; i < BootRootBones.Length; i++)
            {
                if (i == equipmentBilgileri.ItemIndexi)
                {
                    return BootRootBones[i];
                }
            }
        }
        else if (equipmentBilgileri.ItemTuru == 4) 
        {
            for (int i = 0; i < BeltRootBones.Length; i++)
            {
                if (i == equipmentBilgileri.ItemIndexi)
                {
                    return BeltRootBones[i];
                }
            }
        }
        else if (equipmentBilgileri.ItemTuru == 5)
        {
            for (int i = 0; i < ShoulderRootBones.Length; i++)
            {               
                if (i == equipmentBilgileri.ItemIndexi)
                {
                    return ShoulderRootBones[i];
                }
            }
        }
        else if (equipmentBilgileri.ItemTuru == 6) 
        {
            for (int i = 0; i < HeadRootBones.Length; i++)
            {
                if (i == equipmentBilgileri.ItemIndexi)
                {
                    return HeadRootBones[i];
                }
            }
        }
        else if (equipmentBilgileri.ItemTuru == 7) 
        {
           for (int i = 0; i < GloveRootBones.Length; i++)
            {
                if (i == equipmentBilgileri.ItemIndexi)
                {
                    return GloveRootBones[i];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Closes the screen and clears the warning, the dialog and the pending purchase, then rebuilds
    /// the worn items so changes made while shopping appear on the avatar.
    /// </summary>
    public void GecisYapEquipmentPanelden()
    {
        YetersizAltinText.enabled = false;
        sayacYetersizAltin = 0;
        
        YesNoPanel.gameObject.SetActive(false);
        SatinAlinmakUzereOlanItem = null;

        yesNoPanelAcikMiFalseOlmakUzereMi = true;
        EquipmentPanel.GetChild(0).gameObject.SetActive(true);
        EquipmentPanel.GetChild(indexAcikOlanEquipmentPanel).gameObject.SetActive(false);

        EquipmentPanel.transform.position = cokUzakKonum;
        EquipmentPanel.gameObject.SetActive(false);
        // From here Update watches only the open buttons again.
        equipmentEkraniAcikMi = false;

        AltinMiktariText.transform.parent.gameObject.SetActive(false);

        #region Yeniden Giyinme Kisimlari

        // Weapon and boot are destroyed only when an index is set, matching the conditions under
        // which they are put back on below.
        if (kusanilmisWeapon != null && indexKusanilmisSilah != -1)
        {
            Destroy(kusanilmisWeapon);
        }

        if (kusanilmisChest != null)
        {
            Destroy(kusanilmisChest);
        }

        // Pant, boot, shoulder and glove instances may own companion pieces that Wear recorded in
        // their Esi arrays; these are destroyed together with the main instance.
        if (kusanilmisPant != null)
        {
            EquipmentBilgileri equipmentBilgileri = kusanilmisPant.GetComponent<EquipmentBilgileri>();

            if (equipmentBilgileri.Esi != null)
            {
                for (int i = 0; i < equipmentBilgileri.Esi.Length; i++)
                {
                    Destroy(equipmentBilgileri.Esi[i]);
                }
            }
            Destroy(kusanilmisPant);
        }

        if (kusanilmisBoot != null && indexKusanilmisBoot != -1)
        {
            EquipmentBilgileri equipmentBilgileri = kusanilmisBoot.GetComponent<EquipmentBilgileri>();

            if (equipmentBilgileri.Esi != null)
            {
                for (int i = 0; i < equipmentBilgileri.Esi.Length; i++)
                {
                    Destroy(equipmentBilgileri.Esi[i]);
                }
            }
            Destroy(kusanilmisBoot);
        }

        if (kusanilmisBelt != null)
        {
            Destroy(kusanilmisBelt);
        }

        if (kusanilmisShoulder != null)
        {
            EquipmentBilgileri equipmentBilgileri = kusanilmisShoulder.GetComponent<EquipmentBilgileri>();

            if (equipmentBilgileri.Esi != null)
            {
                for (int i = 0; i < equipmentBilgileri.Esi.Length; i++)
                {
                    Destroy(equipmentBilgileri.Esi[i]);
                }
            }

            Destroy(kusanilmisShoulder);
        }

        if (kusanilmisHead != null)
        {
            Destroy(kusanilmisHead);
        }

        if (kusanilmisGlove != null)
        {
            EquipmentBilgileri equipmentBilgileri = kusanilmisGlove.GetComponent<EquipmentBilgileri>();

            if (equipmentBilgileri.Esi != null)
            {
                for (int i = 0; i < equipmentBilgileri.Esi.Length; i++)
                {
                    Destroy(equipmentBilgileri.Esi[i]);
                }
            }

            Destroy(kusanilmisGlove);
        }

        // Puts back on every slot that has an equipped index, from its prefab; slots at -1 are
        // left empty.
        if (indexKusanilmisSilah != -1)
        {
            kusanilmisWeapon = Wear(WeaponPrefabs[indexKusanilmisSilah], kusanilmisWeapon);
        }

        if (indexKusanilmisChest != -1)
        {
            kusanilmisChest = Wear(ChestPrefabs[indexKusanilmisChest], kusanilmisChest);
        }

        if (indexKusanilmisPant != -1)
        {
            kusanilmisPant = Wear(PantPrefabs[indexKusanilmisPant], kusanilmisPant);
        }

        if (indexKusanilmisBoot != -1)
        {
            kusanilmisBoot = Wear(BootPrefabs[indexKusanilmisBoot], kusanilmisBoot);
        }

        if (indexKusanilmisBelt != -1)
        {
            kusanilmisBelt = Wear(BeltPrefabs[indexKusanilmisBelt], kusanilmisBelt);
        }

        if (indexKusanilmisShoulder != -1)
        {
            kusanilmisShoulder = Wear(ShoulderPrefabs[indexKusanilmisShoulder], kusanilmisShoulder);
        }

        if (indexKusanilmisHead != -1)
        {
            kusanilmisHead = Wear(HeadPrefabs[indexKusanilmisHead], kusanilmisHead);
        }

        if (indexKusanilmisGlove != -1)
        {
            kusanilmisGlove = Wear(GlovePrefabs[indexKusanilmisGlove], kusanilmisGlove);
        }

        #endregion
    }

    /// <summary>
    /// Re-enables the touchpad and joystick axes turned off when the screen opened; it does not
    /// close the screen itself.
    /// </summary>
    public void GecEquipmentPaneldenGamePanele()
    {
        TouchControlsKit.InputManager.SetAxisEnable("Touchpad", "Horizontal", true);
        TouchControlsKit.InputManager.SetAxisEnable("Touchpad", "Vertical", true);
        TouchControlsKit.InputManager.SetAxisEnable("Joystick", "Horizontal", true);
        TouchControlsKit.InputManager.SetAxisEnable("Joystick", "Vertical", true);
    }
}
