/*
 * Spawns the collectables for one quest around this object while the player is within 200 units,
 * and clears them when the player leaves. The quest is looked up by aitOlduguGorevID and reloaded
 * whenever OyuncuGorevKontrol flags its caches for update. Once the quest's GorevDurum is "4", the
 * spawner moves the player's HolyShine object to (0, -1000, 0) and destroys itself.
 */
using UnityEngine;

public class CollectablesSpawner : MonoBehaviour
{
    public GameObject Oyuncu;
    public GameObject toplanabilirItem;
    public int aitOlduguGorevID;
    private DTOGorev aitOlduguGorev;
    public GameObject[] SpawnerKonumu;
    public GameObject[] toplanabilirItemler;
    public bool[] olusturulabilirMi;
    public bool olusturulsunMu = true;
    public bool yokEdilsinMi;
    public bool yokEdildiMi = true;
    public bool olusturulduMu;
    private Quaternion yardimciRotasyon;
    private GameObject olusturulanItem;
    public float olusmaAraligi;
    public int miktar;
    private int j;

    private void Update()
    {
        // Falls back to the object tagged Player when no reference was assigned.
        if (Oyuncu == null)
        {
            Oyuncu = GameObject.FindGameObjectWithTag("Player");
        }

        if (aitOlduguGorev == null || Oyuncu.GetComponent<OyuncuGorevKontrol>().cachelerGuncellensinMi == true)
        {
            aitOlduguGorev = EntityGorev.OkuGorevGorevIDIle(aitOlduguGorevID);
        }

        // At exactly 200 neither branch runs, and the flags keep their last values.
        if (Vector3.Distance(transform.position, Oyuncu.transform.position) < 200) //İki obje arasındaki mesafeyi ölçüyoruz
        {
            olusturulsunMu = true;
            yokEdilsinMi = false;
        }
        else if (Vector3.Distance(transform.position, Oyuncu.transform.position) > 200)
        {
            yokEdilsinMi = true;
            olusturulsunMu = false;
        }

        if (olusturulduMu == true && yokEdilsinMi == true) //Eğer spawner çıkmışsa ve objenin etrafına çıkmaması için true ise..
        {
            foreach (Transform child in this.transform) //Aynı zamanda bu objenin altındaki (spawner çıkanlar) clone'ları siliyoruz.
            {
                // Children tagged CollectableSlot survive; every other child is treated as a
                // spawned item.
                if (child.tag != "CollectableSlot") //Eğer başka objeler varsa, yok etme..
                {
                    Destroy(child.gameObject);
                }
            }
            yokEdildiMi = true; //Yok edildiğini true yapıyoruz.
            olusturulduMu = false; //Çıkmadığını true yapıyoruz.
        }

        // Slots are filled only here, once per approach. An item removed from a slot is not
        // replaced until the player moves out of range and comes back.
        if (yokEdildiMi == true && olusturulsunMu == true) //Eğer spawner yok edilmissse ve spawner'ın çıkmasına izin verilmişse..
        {
            for (int i = 0; i < SpawnerKonumu.Length; i++)
            {
                if (olusturulabilirMi[i] == true)
                {
                    olusturulanItem = Instantiate(toplanabilirItem, SpawnerKonumu[i].transform.position, Quaternion.identity) as GameObject;

                    // Listed tags are laid at pitch 270 with the slot's yaw and no roll, so a slot
                    // rotated (0, 90, 15) gives (270, 90, 0). Any other tag copies the slot's full
                    // rotation.
                    if (toplanabilirItem.tag == "herb" || toplanabilirItem.tag == "wood"
                        || toplanabilirItem.tag == "GreenMushroom" || toplanabilirItem.tag == "Book"
                        || toplanabilirItem.tag == "armor" || toplanabilirItem.tag == "Erzak"
                        || toplanabilirItem.tag == "Mektup" || toplanabilirItem.tag == "AntikBuyuTasi"
                        || toplanabilirItem.tag == "DegerliEsya" || toplanabilirItem.tag == "CanavarDisi"
                        || toplanabilirItem.tag == "Erzak2" || toplanabilirItem.tag == "AyinTasi"
                        || toplanabilirItem.tag == "KaraSembol" || toplanabilirItem.tag == "IlacKutusu")
                    {
                        yardimciRotasyon = olusturulanItem.transform.rotation;
                        yardimciRotasyon.eulerAngles = new Vector3(270, SpawnerKonumu[i].transform.eulerAngles.y, 0);
                        olusturulanItem.transform.rotation = yardimciRotasyon;
                    }
                    else
                    {
                        yardimciRotasyon = olusturulanItem.transform.rotation;
                        yardimciRotasyon.eulerAngles = new Vector3(SpawnerKonumu[i].transform.eulerAngles.x, SpawnerKonumu[i].transform.eulerAngles.y, SpawnerKonumu[i].transform.eulerAngles.z);
                        olusturulanItem.transform.rotation = yardimciRotasyon;
                    }
                    toplanabilirItemler[i] = olusturulanItem;
                    olusturulanItem.transform.parent = transform;
                }
            }
            olusturulduMu = true; //Yarattığı için safe olarak spawner'ı çıkardı diyebiliriz.
            yokEdildiMi = false;
        }

        // Destroy takes effect at the end of the frame, so the rest of this Update still
        // completes.
        if (aitOlduguGorev.GorevDurum == "4")
        {
            Oyuncu.GetComponent<OyuncuGorevKontrol>().HolyShine.transform.position = new Vector3(0, -1000, 0);
            Destroy(this.gameObject);
        }
    }
}
