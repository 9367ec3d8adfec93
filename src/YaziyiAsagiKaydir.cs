/*
 * Floating pickup message. Each frame it shows "<tag> Collected" for Iron, wood or herb objects,
 * and otherwise the gold amount with a localized suffix. It then drifts down 30 units per second
 * and loses 0.2 alpha per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class YaziyiAsagiKaydir : MonoBehaviour
{
    public int altinMiktari = 50;
    private Vector3 yerelKonum = Vector3.zero;
    private Color yaziRengi;

    bool yokEdiliyorMu;

    void Update()
    {

        if (gameObject.tag == "Iron" || gameObject.tag == "wood" || gameObject.tag == "herb")
        {
            // The flag makes the five-second Destroy get scheduled once rather than every frame.
            if (!yokEdiliyorMu)
            { 
                Destroy(this.gameObject, 5f);
                yokEdiliyorMu = true;
            }

            if (GetComponent<Text>().text != gameObject.tag + " Collected")
            {
                GetComponent<Text>().text = gameObject.tag + " Collected";
            }
        }
        else
        {
            if (GetComponent<Text>().text != altinMiktari.ToString() + " " + KALocalization.Get("AltinKazanildi"))
            {
                GetComponent<Text>().text = altinMiktari.ToString() + " " + KALocalization.Get("AltinKazanildi");
            }
        }



        yerelKonum = transform.localPosition;
        yerelKonum.y -= Time.deltaTime * 30f;
        transform.localPosition = yerelKonum;

        yaziRengi = GetComponent<Text>().color;
        // At this rate, fully opaque text reaches zero alpha after five seconds.
        yaziRengi.a -= Time.deltaTime * 0.2f;
        GetComponent<Text>().color = yaziRengi;
    }
}
