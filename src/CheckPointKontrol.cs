/*
 * Records the player's latest checkpoint. While the player's helper collider stays inside this
 * trigger, this trigger's index becomes the player's current checkpoint and is stored in
 * PlayerPrefs.
 */
using UnityEngine;

public class CheckPointKontrol : MonoBehaviour
{
    public GameObject Oyuncu;
    public int checkPointColliderSirasi;
    public bool kayitEdildiMi = false;


    void Start()
    {

    }

    void Update()
    {
        if (Oyuncu.GetComponent<OyuncuUI>().olduMu == true) //Eğer oyuncu ölmüşse..
        {
            if (TouchControlsKit.InputManager.GetButtonDown("RespawnButonu") == true) //Eğer relase button'u basıldıysa,
            {
                // Cleared when the respawn button is pressed while the player is dead.
                kayitEdildiMi = false;
            }
        }
    }

    void OnTriggerStay(Collider temas)
    {
        // Comparing with the player's current index means the value is written once on arrival,
        // not on every physics step spent inside the trigger.
        if (temas.name == "OyuncuYardimciCollider" &&
            Oyuncu.GetComponent<OyuncuUI>().suAnkiCheckPointColliderSirasi != checkPointColliderSirasi)
        {
            Oyuncu.GetComponent<OyuncuUI>().suAnkiCheckPointColliderSirasi = checkPointColliderSirasi;
            PlayerPrefs.SetInt("CheckPointColliderSirasi", checkPointColliderSirasi);
        }
    }
}
