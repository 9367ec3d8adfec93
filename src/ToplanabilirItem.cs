/*
 * Advances collect quests when the player walks onto a collectable item. On contact it reads the
 * in-progress collect quests and looks for the first one whose item key matches this object's tag
 * and that still needs more. For that quest it records the pickup and updates the player's
 * on-screen progress. If the pickup finishes the quest, it marks it done, pays any reward, and
 * moves the chain and the tracked quest forward. It then destroys the item. Player, controller and
 * panel references are found by tag in Update, and OnTriggerEnter uses them without looking them
 * up again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ToplanabilirItem : MonoBehaviour {

    public GameObject Oyuncu;

    public GameObject tiklamaDenetleyici;
    public GameObject GorevGunlukPanelButonu;
    public GameObject GamePanel;

    public GameObject ToplanabilirItemAudioSource;

    public AudioClip[] sfxButonlar;

    public UnityEngine.UI.Text ItemToplandiText;

    /// <summary>
    /// First holds the parts of GorevParametresi2: element 0 is the required amount and element 1
    /// is the amount collected so far. Once a quest finishes, it is reused for the parts of the
    /// completion message.
    /// </summary>
    private string[] splitString;
    /// <summary>
    /// Parts of GorevParametresi1. Element 1 is compared with this object's tag to find the quests
    /// that collect this kind of item.
    /// </summary>
    private string[] parametre1Parcalari;

    /// <summary>
    /// Fetched again on every contact and after a quest moves on, because the set of in-progress
    /// collect quests changes as quests complete.
    /// </summary>
    private List<DTOGorev> inProgressCollectGorevler;

    public int dizidekiSirasi;

    public bool itemeTiklandiMi;

    public int sandiktanCikanAltin;

    public bool iteminUzerineGidildiMi;
    public bool iteminUzerineHicGidildiMi;

    /// <summary>
    /// Each reference is looked up by tag only while it is null, so a lookup happens again if the
    /// referenced object is destroyed.
    /// </summary>
    void Update () {

        if (GorevGunlukPanelButonu == null)
        {
            GorevGunlukPanelButonu = GameObject.FindGameObjectWithTag("GorevGunlukPanelButonu");
        }

        if (Oyuncu == null)
        {
            Oyuncu = GameObject.FindGameObjectWithTag("Player");
        }

        if (tiklamaDenetleyici == null)
        {
            tiklamaDenetleyici = GameObject.FindGameObjectWithTag("TiklamaDenetleyici");
        }

        if (GamePanel == null)
        {
            GamePanel = GameObject.FindGameObjectWithTag("GamePanel");
        }

    }




    void OnTriggerEnter(Collider temas)
    {
        if (temas.gameObject.tag == "Player")
        {

            // iteminUzerineHicGidildiMi becomes true on the first contact and this class never
            // clears it, so iteminUzerineGidildiMi is set here only on that first contact.
            if (!iteminUzerineHicGidildiMi)
            {
                iteminUzerineGidildiMi = true;
            }


            iteminUzerineHicGidildiMi = true;

            // The sound below plays once per in-progress collect quest up to the first one this
            // item counts toward.
            inProgressCollectGorevler = EntityGorev.OkuInProgressCollectGorevler();
            for (int i = 0; i < inProgressCollectGorevler.Count; i++)
            {

                TiklamaDenetleyici tiklamaDenetleyiciScript =
                    tiklamaDenetleyici.GetComponent<TiklamaDenetleyici>();


                tiklamaDenetleyiciScript.audio.clip = null;
                tiklamaDenetleyiciScript.audio.clip = tiklamaDenetleyici.GetComponent<TiklamaDenetleyici>().sfxButonlar[0];
                tiklamaDenetleyiciScript.audio.Play();


                // GorevParametresi2 has the form "required|collected"; for example, "5|3" means
                // three of five are in.
                splitString = inProgressCollectGorevler[i].GorevParametresi2.Split('|');
                parametre1Parcalari = inProgressCollectGorevler[i].GorevParametresi1.Split('|');

                if (inProgressCollectGorevler.Count > 0)
                {
                    // Only quests whose item key equals this object's tag count. On a mismatch the
                    // loop moves on to the next quest.
                    if (parametre1Parcalari[1] == this.tag)
                    {
                        // A quest that already has its full amount is passed over, so the item
                        // stays and the loop tries the next quest. With "5|3" the player UI is
                        // told 4 of 5.
                        if (float.Parse(splitString[0]) > float.Parse(splitString[1]))
                        {
                            Oyuncu.GetComponent<OyuncuUI>().gorevItemiToplandiYazisiGosterilsinMi = true;

                            Oyuncu.GetComponent<OyuncuUI>().gorevItemiToplananMiktar = (int.Parse(splitString[1]) + 1);
                            Oyuncu.GetComponent<OyuncuUI>().gorevItemiGerekliMiktar = int.Parse(splitString[0]);
                            Oyuncu.GetComponent<OyuncuUI>().keyToplananGorevItemi = parametre1Parcalari[1];

                            // GuncelleMiktarGorev receives the amount strings as they were before
                            // this pickup. The player's cached quest lists are then read again
                            // from the store, the second one for the quest tracked in the journal.
                            EntityGorev.GuncelleMiktarGorev(inProgressCollectGorevler[i].GorevID, splitString[0], splitString[1], string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);                            
                           
                            Oyuncu.GetComponent<OyuncuGorevKontrol>().yardimciListOkuInProgress = EntityGorev.OkuInProgressGorevler();
                            Oyuncu.GetComponent<OyuncuGorevKontrol>().yardimciListOkuGorevGorevIDIle = EntityGorev.OkuGorevGorevIDIle(GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID);

                            // A cache refresh is requested only when cachelerGuncellensinMi is not
                            // already set. The same guard follows each later change to the store.
                            if (!Oyuncu.GetComponent<OyuncuGorevKontrol>().cachelerGuncellensinMi)
                            {
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().cacheGuncelleCoroutineCalissinMi = true;
                            }


                            // The pickup completes the quest when exactly one item was missing:
                            // with "5|4" the difference is 1. The test uses the counts from before
                            // the pickup, matching the collected + 1 shown above.
                            if (float.Parse(splitString[0]) - float.Parse(splitString[1]) == 1)
                            {

                                // The completion sound plays on the player's second child, so the
                                // player hierarchy must keep an audio source at child index 1.
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().transform.GetChild(1).audio.clip = null;
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().transform.GetChild(1).audio.clip =
                                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().sfxButonlar[0];
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().transform.GetChild(1).audio.Play();


                                EntityGorev.GuncelleGorevDurum(inProgressCollectGorevler[i].GorevID, '4'); //4:Completeandnotrewarded
                                // From here on splitString holds the completion message: element 0
                                // is "1" when a reward is given, element 1 is the gold and element
                                // 2 is the experience.
                                splitString = inProgressCollectGorevler[i].GorevTamamlandiMesaj.Split('|');
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().gorevTamamlandiYazisi.enabled = true;

                                Oyuncu.GetComponent<OyuncuGorevKontrol>().KazanilanAltinMiktari.enabled = true;
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().KazanilanTecrubeMiktari.enabled = true;

                                Oyuncu.GetComponent<OyuncuGorevKontrol>().AltinKazandinText.enabled = true;
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().TecrubeKazandinText.enabled = true;
                                
                                // The heading combines the localized "GorevTamamlandi" text with
                                // the quest name on a second line.
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().gorevTamamlandiYazisi.text = KALocalization.Get("GorevTamamlandi") + "\n" + inProgressCollectGorevler[i].GorevAdi;

                                // With a message such as "1|100|25", the player gets 100 gold and
                                // 25 experience. Each number is shown before its label text, and
                                // both totals are saved at once. Any other first element blanks
                                // the amount texts.
                                if (splitString[0] == "1")
                                {
                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().KazanilanAltinMiktari.text = 
                                        splitString[1] + " " + Oyuncu.GetComponent<OyuncuGorevKontrol>().AltinKazandinText.GetComponent<UnityEngine.UI.Text>().text;
                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().KazanilanTecrubeMiktari.text =
                                       splitString[2] + " " + Oyuncu.GetComponent<OyuncuGorevKontrol>().TecrubeKazandinText.GetComponent<UnityEngine.UI.Text>().text;

                                    Oyuncu.GetComponent<OyuncuUI>().SkorInt += int.Parse(splitString[1]);
                                    Oyuncu.GetComponent<OyuncuUI>().TecrubeInt += int.Parse(splitString[2]);

                                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("OyuncuTecrubesi", Oyuncu.GetComponent<OyuncuUI>().TecrubeInt);
                                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SkorInt",         Oyuncu.GetComponent<OyuncuUI>().SkorInt);
                                }
                                else
                                {
                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().KazanilanAltinMiktari.text = string.Empty;
                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().KazanilanTecrubeMiktari.text = string.Empty;
                                }

                                Oyuncu.GetComponent<OyuncuGorevKontrol>().gorevTamamlandiYazCrCalissinMi = true;



                                // The quest is the last sub-step of its chain step when its
                                // ZincirAltSiraID equals that of the first entry returned by
                                // OkuZincirAltSiraIDSonGorev. That call must return at least one
                                // entry, or indexing [0] throws.
                                if (inProgressCollectGorevler[i].ZincirAltSiraID ==
                                    EntityGorev.OkuZincirAltSiraIDSonGorev(
                                        inProgressCollectGorevler[i].ZincirSiraID, inProgressCollectGorevler[i].ZincirID)[0].ZincirAltSiraID)
                                {
                                    
                                    // After the last sub-step, the next chain step is made
                                    // available, and the tracked quest is chosen from what is
                                    // still in progress.
                                    EntityGorev.YapBirSonrakiGorevAvailable(inProgressCollectGorevler[i].ZincirSiraID, inProgressCollectGorevler[i].ZincirID);

                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().yardimciListOkuInProgress = EntityGorev.OkuInProgressGorevler();
                                    // With nothing in progress, the two text children of the quest
                                    // window are blanked and tracking is turned off by storing ID
                                    // 0.
                                    if (Oyuncu.GetComponent<OyuncuGorevKontrol>().yardimciListOkuInProgress.Count == 0)
                                    {
                                        Oyuncu.GetComponent<OyuncuGorevKontrol>().GorevPenceresi.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = string.Empty;
                                        Oyuncu.GetComponent<OyuncuGorevKontrol>().GorevPenceresi.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = string.Empty;

                                        GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID = 0;
                                        // The tracked ID is saved per realm: under
                                        // "TrackedQuestID" in scene Realm1 and under
                                        // "TrackedQuestID_2" in Realm2. In any other scene it is
                                        // not saved. The later branches follow the same rule.
                                        if (Application.loadedLevelName == "Realm1")
                                        {
                                            PlayerPrefs.SetInt("TrackedQuestID", 0);
                                        }
                                        else if (Application.loadedLevelName == "Realm2")
                                        {
                                            PlayerPrefs.SetInt("TrackedQuestID_2", 0);
                                        }
                                        Oyuncu.GetComponent<OyuncuGorevKontrol>().trackedQuestID = 0;
                                        Oyuncu.GetComponent<OyuncuGorevKontrol>().GorevOkuHakiki.GetComponent<MeshRenderer>().enabled = true;
                                    }
                                    else
                                    {
                                        // Otherwise tracking moves to the first quest in the
                                        // freshly read in-progress list.
                                        GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID = Oyuncu.GetComponent<OyuncuGorevKontrol>().yardimciListOkuInProgress[0].GorevID;
                                        if (Application.loadedLevelName == "Realm1")
                                        {
                                            PlayerPrefs.SetInt("TrackedQuestID", GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID);
                                        }
                                        else if (Application.loadedLevelName == "Realm2")
                                        {
                                            PlayerPrefs.SetInt("TrackedQuestID_2", GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID);
                                        }
                                        Oyuncu.GetComponent<OyuncuGorevKontrol>().trackedQuestID = GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID;
                                        Oyuncu.GetComponent<OyuncuGorevKontrol>().GorevOkuHakiki.GetComponent<MeshRenderer>().enabled = true;
                                    }

                                    inProgressCollectGorevler = EntityGorev.OkuInProgressCollectGorevler();
                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().yardimciListOkuGorevGorevIDIle = EntityGorev.OkuGorevGorevIDIle(GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID);

                                    if (!Oyuncu.GetComponent<OyuncuGorevKontrol>().cachelerGuncellensinMi)
                                    {
                                        Oyuncu.GetComponent<OyuncuGorevKontrol>().cacheGuncelleCoroutineCalissinMi = true;
                                    }

                                }
                                else
                                {
                                    // Within a chain step, the next sub-step is put in progress
                                    // and tracking moves to GorevID + 1. The tracked ID therefore
                                    // points at that sub-step only when its ID directly follows
                                    // this one.
                                    EntityGorev.YapBirSonrakiGorevInProgress(inProgressCollectGorevler[i].ZincirID, inProgressCollectGorevler[i].ZincirSiraID, inProgressCollectGorevler[i].ZincirAltSiraID);
                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().GorevOkuHakiki.GetComponent<MeshRenderer>().enabled = true;
                                    GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID =
                                        inProgressCollectGorevler[i].GorevID + 1;
                                    if (Application.loadedLevelName == "Realm1")
                                    {
                                        PlayerPrefs.SetInt("TrackedQuestID", GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID);
                                    }
                                    else if (Application.loadedLevelName == "Realm2")
                                    {
                                        PlayerPrefs.SetInt("TrackedQuestID_2", GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID);
                                    }
                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().trackedQuestID = GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID;

                                    inProgressCollectGorevler = EntityGorev.OkuInProgressCollectGorevler();

                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().yardimciListOkuInProgress = EntityGorev.OkuInProgressGorevler();
                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().yardimciListOkuGorevGorevIDIle = EntityGorev.OkuGorevGorevIDIle(GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID);

                                    if (!Oyuncu.GetComponent<OyuncuGorevKontrol>().cachelerGuncellensinMi)
                                    {
                                        Oyuncu.GetComponent<OyuncuGorevKontrol>().cacheGuncelleCoroutineCalissinMi = true;
                                    }

                                }


                                // The lists are read again after either branch, so the player's
                                // cache reflects the tracked ID chosen above.
                                inProgressCollectGorevler = EntityGorev.OkuInProgressCollectGorevler();
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().yardimciListOkuInProgress = EntityGorev.OkuInProgressGorevler();
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().yardimciListOkuGorevGorevIDIle = EntityGorev.OkuGorevGorevIDIle(GorevGunlukPanelButonu.GetComponent<GorevGunlukEkraniKontrol>().trackedQuestID);

                                if (!Oyuncu.GetComponent<OyuncuGorevKontrol>().cachelerGuncellensinMi)
                                {
                                    Oyuncu.GetComponent<OyuncuGorevKontrol>().cacheGuncelleCoroutineCalissinMi = true;
                                }


                                // The holy shine marker is flagged to hide on the map, and its
                                // object is moved to a height of -1000.
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().HolyShine.GetComponent<MapMarker2>().markerGizlensinMi = true;
                                Oyuncu.GetComponent<OyuncuGorevKontrol>().HolyShine.transform.position = new Vector3(0f, -1000f, 0f);

                            }

                            // The item is consumed only if it counted toward a quest; otherwise it
                            // stays in the scene. It counts toward one quest only.
                            Destroy(gameObject);
                            break;
                        }
                    }
                }

            }
        }
    }




}
