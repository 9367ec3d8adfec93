/*
 * Each frame shows tecrubeMiktari followed by the localized "TecrubeKazanildi" entry, then moves
 * down 30 units per second and fades.
 */
using UnityEngine;
using UnityEngine.UI;

public class YaziyiAsagiyaKaydirTecrube : MonoBehaviour
{
    public int tecrubeMiktari = 50;
    private Vector3 yerelKonum = Vector3.zero;
    private Color yaziRengi;

    void Update()
    {

       
        if (GetComponent<Text>().text != tecrubeMiktari.ToString() + " " + KALocalization.Get("TecrubeKazanildi"))
        {
            GetComponent<Text>().text = tecrubeMiktari.ToString() + " " + KALocalization.Get("TecrubeKazanildi");
        }


        yerelKonum = transform.localPosition;
        yerelKonum.y -= Time.deltaTime * 30f;
        transform.localPosition = yerelKonum;

        // At 0.2 per second, fully opaque text is invisible after five seconds.
        yaziRengi = GetComponent<Text>().color;
        yaziRengi.a -= Time.deltaTime * 0.2f;
        GetComponent<Text>().color = yaziRengi;
    }
}
