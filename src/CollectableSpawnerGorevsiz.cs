/*
 * Keeps a set of collectable or breakable items around this spawner while the player is within 200
 * units, and removes them all when the player moves away. Four arrays run in parallel by slot
 * index: SpawnerKonumu gives each slot's position and rotation, itemler holds the live instance,
 * olusturulabilirMi says whether the slot may hold an item, and olusturmaSayaclari times how long
 * an emptied slot has waited. Collecting an item pays a random amount of gold, saves it and shows
 * a floating text, while breaking a box just removes it. In both cases the slot is disabled, then
 * re-enabled after olusmaAraligi seconds.
 */
using UnityEngine;

public class CollectableSpawnerGorevsiz : MonoBehaviour
{
    public GameObject Oyuncu;
    public GameObject Item;
    /// <summary>
    /// Inclusive bounds of the gold paid per collected item. Random.Range with int arguments
    /// excludes its upper bound, so the +1 below makes the defaults pay 50 to 100.
    /// </summary>
    public int altinAralikDegeri_1 = 50;
    public int altinAralikDegeri_2 = 100;
    public GameObject GamePanel;
    public GameObject AltinKazandinText;
    public GameObject TiklamaDenetleyici; //TiklamaDenetleyici.cs
    /// <summary>
    /// All four slot arrays are indexed together and are expected to have the same length.
    /// </summary>
    public GameObject[] SpawnerKonumu;
    public GameObject[] itemler;
    public bool[] olusturulabilirMi;
    public float[] olusturmaSayaclari;
    public int sandiktanCikanAltin;
    public float olusmaAraligi;
    private GameObject olusturulanItem;
    public bool olusturulsunMu = true;
    public bool yokEdilsinMi;
    /// <summary>
    /// Starts true so the first in-range frame spawns every enabled slot.
    /// </summary>
    public bool yokEdildiMi = true;
    public bool olusturulduMu;
    private Quaternion yardimciRotasyon;
    public int miktar;
    private float mesafe;
    private int j;
    private GameObject altinYazisi;

    void Update()
    {
        mesafe = Vector3.Distance(transform.position, Oyuncu.transform.position); //İki obje arasındaki mesafeyi ölçüyoruz.
        // At exactly 200 neither branch runs, and the flags keep their previous values.
        if (mesafe < 200) // Eğer aradaki mesafe "200" den küçükse obje yok edilebilirmi ve etrafına çıkmamış olsun. Obje varsa da silinsin
        {
            olusturulsunMu = true;
            yokEdilsinMi = false;
        }
        else if (mesafe > 200) //Eğer aradaki mesafe "200" den büyükse obje çıkabilirmi ve etrafına çıksın. Obje yoksa da yok edilmesin.
        {
            yokEdilsinMi = true;
            olusturulsunMu = false;
        }

        if (olusturulduMu == true && yokEdilsinMi == true) //Eğer spawner çıkmışsa ve objenin etrafına çıkmaması için true ise..
        {
            // Removes every child, not only the spawned items, then sets the flags so the next
            // in-range frame respawns.
            foreach (Transform child in this.transform) //Aynı zamanda bu objenin altındaki (spawner çıkanlar) clone'ları siliyoruz.
            {
                Destroy(child.gameObject);
            }
            yokEdildiMi = true; //Yok edildiğini true yapıyoruz.
            olusturulduMu = false; //Çıkmadığını true yapıyoruz.
        }

        if (yokEdildiMi == true && olusturulsunMu == true) //Eğer spawner yok edilmissse ve spawner'ın çıkmasına izin verilmişse..
        {
            for (int i = 0; i < SpawnerKonumu.Length; i++)
            {
                if (olusturulabilirMi[i] == true)
                {
                    // Each spawned item records its slot index on its ToplanabilirItem, or on its
                    // KirilabilirKutu if it has none, so the prefab must carry one of the two.
                    olusturulanItem = Instantiate(Item, SpawnerKonumu[i].transform.position, SpawnerKonumu[i].transform.rotation) as GameObject;
                    itemler[i] = olusturulanItem;
                    ToplanabilirItem toplanabilirItem = olusturulanItem.GetComponent<ToplanabilirItem>();
                    if (toplanabilirItem != null)
                    {
                        toplanabilirItem.dizidekiSirasi = i;
                    }
                    else
                    {
                        olusturulanItem.GetComponent<KirilabilirKutu>().dizidekiSirasi = i;
                    }
                    olusturulanItem.transform.SetParent(transform);
                    if (Item.tag == "Maden" || Item.tag == "Kristal")
                    {
                        yardimciRotasyon = olusturulanItem.transform.rotation;
                        // Mines and crystals are tipped by 270 degrees on top of the slot's own
                        // pitch, keep its roll and drop its yaw: a slot at (10, 45, 5) gives (280,
                        // 0, 5).
                        yardimciRotasyon.eulerAngles = new Vector3(270 + SpawnerKonumu[i].transform.eulerAngles.x, 0, SpawnerKonumu[i].transform.eulerAngles.z);
                        olusturulanItem.transform.rotation = yardimciRotasyon;
                    }
                    
                }
            }
            olusturulduMu = true; //Yarattığı için safe olarak spawner'ı çıkardı diyebiliriz.
            yokEdildiMi = false;
        }

        #region Item Toplanmasına Ait
        // Items removed with Destroy read as null from the next frame on, which is how the else
        // branch notices an emptied slot.
        for (j = 0; j < itemler.Length; j++)
        {
            if (itemler[j] != null) //Eğer spawnerın etrafında item (juice, heart)..
            {
                if (Item.tag == "KirilabilirKutu")
                {
                    // A breaking box only frees its slot; it pays no gold.
                    if (itemler[j].GetComponent<KirilabilirKutu>().kutuKirilmakUzereMi == true) //Kutu kırıldıysa ayrı oluyor, ayrış bugı da burada çözülüyor.
                    {
                        olusturulabilirMi[j] = false;

                        Destroy((itemler[j]).gameObject); //itemi yok ettiriyoruz.
                    }
                }
                else
                {
                    if (itemler[j].GetComponent<ToplanabilirItem>().iteminUzerineGidildiMi == true)
                    {
                        olusturulabilirMi[j] = false; //Eleman boş dolduruluyor.

                        sandiktanCikanAltin = UnityEngine.Random.Range(altinAralikDegeri_1, altinAralikDegeri_2 + 1);
                        // Gold goes straight into the player's SkorInt and is written through
                        // ObscuredPrefs.
                        Oyuncu.GetComponent<OyuncuUI>().SkorInt += sandiktanCikanAltin;
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);

                        // The floating text is parented under GamePanel at local (0, 200, 0),
                        // receives the amount through altinMiktari and is destroyed after 5
                        // seconds.
                        altinYazisi = Instantiate(AltinKazandinText, Vector3.zero, Quaternion.identity) as GameObject;
                        Destroy(altinYazisi, 5f);
                        altinYazisi.transform.SetParent(GamePanel.transform);
                        altinYazisi.transform.localScale = Vector3.one;
                        altinYazisi.transform.localPosition = new Vector3(0f, 200f, 0f);
                        altinYazisi.GetComponent<YaziyiAsagiKaydir>().altinMiktari = sandiktanCikanAltin;                        

                        TiklamaDenetleyici tiklamaDenetleyici = TiklamaDenetleyici.GetComponent<TiklamaDenetleyici>();

                        // Chests play the second clip, tip their first child to 120 degrees on x
                        // and stay for 5 seconds before removal. Other items play the first clip
                        // and are removed at once.
                        if (itemler[j].tag == "Sandik")
                        {
                            tiklamaDenetleyici.audio.clip = null;
                            tiklamaDenetleyici.audio.clip = tiklamaDenetleyici.sfxButonlar[1];
                            tiklamaDenetleyici.audio.Play();

                            itemler[j].transform.GetChild(0).transform.localEulerAngles = new Vector3(120, 0,
                                itemler[j].transform.localEulerAngles.z);
                            Destroy((itemler[j]).gameObject, 5f); //Sandığı "5" sn sonra yok et.

                            
                        }
                        else
                        {
                            tiklamaDenetleyici.audio.clip = null;
                            tiklamaDenetleyici.audio.clip = tiklamaDenetleyici.sfxButonlar[0];
                            tiklamaDenetleyici.audio.Play();

                            Destroy((itemler[j]).gameObject); //itemi yok ettiriyoruz.
                        }                        
                        // This still works after Destroy because Unity removes the object only at
                        // the end of the frame. Clearing the flag matters for chests, which stay
                        // in itemler for 5 more seconds and would otherwise pay out again the next
                        // frame.
                        itemler[j].GetComponent<ToplanabilirItem>().iteminUzerineGidildiMi = false;
                    }
                }               
            }
            else if (itemler[j] == null && olusturulabilirMi[j] == true && olusturulsunMu == true) //Eğer spawnerın etrafında item kalmadıysa..
            {
                olusturulanItem = Instantiate(Item, SpawnerKonumu[j].transform.position, SpawnerKonumu[j].transform.rotation) as GameObject;
                itemler[j] = olusturulanItem;
                olusturulanItem.transform.SetParent(transform);
                if (Item.tag == "Maden" || Item.tag == "Kristal")
                {
                    yardimciRotasyon = olusturulanItem.transform.rotation;
                    yardimciRotasyon.eulerAngles = new Vector3(270 + SpawnerKonumu[j].transform.eulerAngles.x, 0, SpawnerKonumu[j].transform.eulerAngles.z);
                    olusturulanItem.transform.rotation = yardimciRotasyon;
                }
            }
        }
        #endregion
        // Disabled slots wait olusmaAraligi seconds of unscaled time, so the wait also runs while
        // the game is paused. With olusmaAraligi at 30, a slot emptied now is enabled again about
        // 30 seconds later.
        for (int i = 0; i < olusturulabilirMi.Length; i++) //Eğer eleman boşsa ve spawn çıkmasına müsade edilmişse..
        {
            if (olusturulabilirMi[i] == false) //Eğer arrayin bu elemanı boş ise..
            {
                olusturmaSayaclari[i] += Time.unscaledDeltaTime;
                if (olusturmaSayaclari[i] > olusmaAraligi)
                {
                    olusturulabilirMi[i] = true;
                    // Out of range the slot is only re-enabled. It is filled when the player
                    // returns and the full respawn above runs.
                    if (olusturulsunMu == true)
                    {
                        olusturulanItem = Instantiate(Item, SpawnerKonumu[i].transform.position, SpawnerKonumu[i].transform.rotation) as GameObject;
                        itemler[i] = olusturulanItem;
                        if (olusturulanItem.GetComponent<ToplanabilirItem>() != null)
                        {
                            olusturulanItem.GetComponent<ToplanabilirItem>().dizidekiSirasi = i;
                        }
                        else
                        {
                            olusturulanItem.GetComponent<KirilabilirKutu>().dizidekiSirasi = i;
                        }
                        olusturulanItem.transform.SetParent(transform);
                        if (Item.tag == "Maden" || Item.tag == "Kristal")
                        {
                            yardimciRotasyon = olusturulanItem.transform.rotation;
                            yardimciRotasyon.eulerAngles = new Vector3(270 + SpawnerKonumu[i].transform.eulerAngles.x, 0, SpawnerKonumu[i].transform.eulerAngles.z);
                            olusturulanItem.transform.rotation = yardimciRotasyon;
                        }
                    }
                    // The counter restarts at 0, so the next emptying waits the full interval
                    // again.
                    olusturmaSayaclari[i] = 0f;
                }
            }
        }
    }


}
