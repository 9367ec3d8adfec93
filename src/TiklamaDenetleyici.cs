using UnityEngine;

public class TiklamaDenetleyici : MonoBehaviour
{

    /// <summary>
    /// Index 0 is the button tap sound and index 1 is the page flip sound.
    /// </summary>
    public AudioClip[] sfxButonlar;  //  0- button tap   1- page flip

    // Use this for initialization
    private void Start()
    {

    }



}
