/*
 * Handles a gold pickup. When an object tagged Player enters the trigger, it rolls a random amount
 * around altinDegeri, adds it to the player's score and saves it, and plays the tap sound on the
 * click controller's audio. It then shows a floating text under the game panel and destroys
 * itself. Scene references that are not assigned are found by tag, both in Update while they are
 * null and again on contact.
 */
using UnityEngine;
using System;

public class ToplanabilirAltin : MonoBehaviour
{

    public int altinDegeri = 50;

    public GameObject Oyuncu;
    public GameObject MainCamera;
    public GameObject tiklamaDenetleyici;

    public AudioClip AltinSesi;

    public GameObject AltinKazandinText;
    public GameObject GamePanel;
    private GameObject altinYazisi;

    private int mobdanDusenAltin;

    private int yardimciInt;

    void Start()
    {

    }


    void Update()
    {

        if (tiklamaDenetleyici == null)
        {
            tiklamaDenetleyici = GameObject.FindGameObjectWithTag("TiklamaDenetleyici");
        }

        if (MainCamera == null)
        {
            MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
        }

        if (GamePanel == null)
        {
            GamePanel = GameObject.FindGameObjectWithTag("GamePanel");
        }


        TiklamaDenetleyici tiklamaDenetleyiciScript =
                tiklamaDenetleyici.GetComponent<TiklamaDenetleyici>();

    }



    void OnTriggerEnter(Collider temas)
    {
        if (temas.gameObject.tag == "Player")
        {

            if (MainCamera == null)
            {
                MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
            }

            if (GamePanel == null)
            {
                GamePanel = GameObject.FindGameObjectWithTag("GamePanel");
            }


            // With int arguments Random.Range excludes the upper bound, so the amount lies between
            // altinDegeri - 10 and altinDegeri + 10 inclusive; with the default of 50 that is 40
            // to 60.
            yardimciInt = UnityEngine.Random.Range(altinDegeri - 10, altinDegeri + 11);
            mobdanDusenAltin = yardimciInt;


            if (tiklamaDenetleyici == null)
            {
                tiklamaDenetleyici = GameObject.FindGameObjectWithTag("TiklamaDenetleyici");
            }

            TiklamaDenetleyici tiklamaDenetleyiciScript =
                tiklamaDenetleyici.GetComponent<TiklamaDenetleyici>();



            // The clip is set to entry 0 of the controller's list, the button tap sound, and Play
            // restarts it even if it was already playing.
            tiklamaDenetleyiciScript.audio.clip = null;
            tiklamaDenetleyiciScript.audio.clip =
                tiklamaDenetleyici.GetComponent<TiklamaDenetleyici>().sfxButonlar[0];
            tiklamaDenetleyiciScript.audio.Play();

            if (Oyuncu == null)
            {
                Oyuncu = GameObject.FindGameObjectWithTag("Player");
            }

            Oyuncu.GetComponent<OyuncuUI>().SkorInt += mobdanDusenAltin;
            // The new total is written under "SkorInt" as soon as it changes, so the pickup is
            // stored before this object is destroyed.
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);
            altinYazisi = Instantiate(AltinKazandinText, Vector3.zero, Quaternion.identity) as GameObject;
            // Removal of the text is scheduled 5 seconds ahead, so it disappears without further
            // code.
            Destroy(altinYazisi, 5f);
            altinYazisi.transform.SetParent(GamePanel.transform);
            // SetParent keeps the world transform by default, so scale and position are reset in
            // panel-local terms after parenting; the text starts 200 units above the panel's
            // origin.
            altinYazisi.transform.localScale = new Vector3(1f, 1f, 1f);
            altinYazisi.transform.localPosition = new Vector3(0f, 200f, 0f);
            // The rolled amount is handed to the text's own component before the local copies are
            // zeroed below.
            altinYazisi.GetComponent<YaziyiAsagiKaydir>().altinMiktari = mobdanDusenAltin;

        

            yardimciInt = 0;
            mobdanDusenAltin = 0;
            Destroy(gameObject);
        }
    }

   

}
