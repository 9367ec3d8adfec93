/*
 * Shares a plain-text store link through Android's system share chooser. OnShareSimpleText starts
 * a coroutine that waits for the end of the frame. It then builds an ACTION_SEND intent through
 * JNI, fills in the subject, title and body, and picks Turkish or English text from a saved
 * language setting. Finally it launches the chooser from Unity's current activity. OnOyla opens
 * the app's store listing instead.
 */
using System.Collections;
using UnityEngine;

public class SELDENOSharingHelper : MonoBehaviour
{
    private IEnumerator ShareAndroidText()
    {
        yield return new WaitForEndOfFrame();
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent", new object[0]);
        intentObject.Call<AndroidJavaObject>("setAction", new object[] {
            intentClass.GetStatic<string>("ACTION_SEND")
        });
        intentObject.Call<AndroidJavaObject>("setType", new object[] {
            "text/plain"
        });
        intentObject.Call<AndroidJavaObject>("putExtra", new object[] {
            intentClass.GetStatic<string>("EXTRA_SUBJECT"),
            this.konu
        });
        intentObject.Call<AndroidJavaObject>("putExtra", new object[] {
            intentClass.GetStatic<string>("EXTRA_TITLE"),
            this.baslik
        });
        // Any value other than exactly TURKISH, including an unset key, selects the English text;
        // the same check picks the chooser title below.
        if (PlayerPrefs.GetString("DilSecenegi") == "TURKISH")
        {
            this.paylasimBaglantisi = this.paylasimBaglantisiTR;
        }
        else
        {
            this.paylasimBaglantisi = this.paylasimBaglantisiENG;
        }
        intentObject.Call<AndroidJavaObject>("putExtra", new object[] {
            intentClass.GetStatic<string>("EXTRA_TEXT"),
            paylasimBaglantisi
        });
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        if (PlayerPrefs.GetString("DilSecenegi") == "TURKISH")
        {
            paylasimPlatformuBilgiMesaji = paylasimPlatformuBilgiMesajiTR;
        }
        else
        {
            paylasimPlatformuBilgiMesaji = paylasimPlatformuBilgiMesajiENG;
        }
        // createChooser wraps the intent so the system shows the localized title and lets the
        // player pick the target app.
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", new object[]
        {
            intentObject,
            paylasimPlatformuBilgiMesaji
        });
        // The chooser is started from the activity that currently runs the Unity player.
        currentActivity.Call("startActivity", new object[] {
            jChooser
        });
        yield break;
    }

    /// <summary>
    /// Runs the share coroutine on this component, so the component must stay active until the
    /// coroutine finishes.
    /// </summary>
    public void OnShareSimpleText()
    {
        base.StartCoroutine(this.ShareAndroidText());
    }

    public void OnOyla()
    {
        Application.OpenURL("market://details?id=com.seldeno.crimsonwarden1");
    }

    public bool paylasimSecicisiOlsunMu;

    public string konu = "SELDENO Games";

    public string baslik = "The Crimson Warden";

    public string paylasimBaglantisiENG = "Install Crimson Warden from Play Store: https://play.google.com/store/apps/details?id=com.seldeno.crimsonwarden1";

    public string paylasimBaglantisiTR = "Kızıl Muhafız oyununu Play Store üzerinden yükle: https://play.google.com/store/apps/details?id=com.seldeno.crimsonwarden1";

    /// <summary>
    /// Overwritten from the TR or ENG field on every share before it is read.
    /// </summary>
    private string paylasimBaglantisi = "Install Crimson Warden from Play Store: https://play.google.com/store/apps/details?id=com.seldeno.crimsonwarden1";

    public string paylasimPlatformuBilgiMesajiENG = "Share Via";

    public string paylasimPlatformuBilgiMesajiTR = "Paylaşım Platformu";

    /// <summary>
    /// Set the same way as paylasimBaglantisi and passed as the chooser title.
    /// </summary>
    private string paylasimPlatformuBilgiMesaji = "Share Via";
}
