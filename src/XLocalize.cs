/*
 * On Awake, fills a sibling Text with the XLocalization entry for Key, or else loads an Image
 * sprite or RawImage texture from Resources.
 */
using UnityEngine;
using UnityEngine.UI;

public class XLocalize : MonoBehaviour {
    public string Key;
    [HideInInspector]
    public string filePath;

    void Awake()
    {
        LoadKey();
    }

    void Start () {		
	}

    public void LoadKey()
    {
        if(GetComponent<Text>() != null)
        {
            GetComponent<Text>().text = XLocalization.Get(gameObject, Key);
        }
        else if (GetComponent<Image>() != null)
        {
            // The "FilePath" entry is joined directly to the keyed name, so it must carry any
            // trailing separator.
            filePath = XLocalization.Get(gameObject, "FilePath");
            GetComponent<Image>().sprite = Resources.Load<Sprite>(filePath + XLocalization.Get(gameObject, Key));
        }
        else if (GetComponent<RawImage>() != null)
        {
            filePath = XLocalization.Get(gameObject, "FilePath");
            GetComponent<RawImage>().texture = Resources.Load<Texture>(filePath + XLocalization.Get(gameObject, Key));
        }

    }
}
