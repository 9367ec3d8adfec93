/*
 * Static helpers for swapping UI panels and testing network reach. GetirGoturUI shows one object
 * at the local origin and hides the other, moving it up to y 4000. HasConnection and
 * CheckConnection block the calling thread on a web request and return false on any exception.
 * CheckInternetConnection is a coroutine that reports the result through its callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Net;

public static class YardimciOperasyonlar
{
    public static void GetirGoturUI(GameObject Getirilecek, GameObject Goturulecek)
    {
        Getirilecek.gameObject.SetActive(true);
        Goturulecek.gameObject.SetActive(false);

        Getirilecek.transform.localPosition = new Vector3(0,0,0);
        Goturulecek.transform.localPosition = new Vector3(0, 4000, 0);
    }

    public static bool HasConnection()
    {
        try
        {
            // Opening the read stream is the whole test: any failure throws and is caught as
            // false.
            using (var client = new WebClient())
            using (var stream = client.OpenRead("http://www.google.com"))
                return true;
        }
        catch
        {
            return false;
        }
    }

    public static bool CheckConnection(string URL)
    {
        try
        {
            Debug.Log("CheckConnection çalıştı");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
            // Timeout is in milliseconds, so the request gives up after five seconds.
            request.Timeout = 5000;
            request.Credentials = CredentialCache.DefaultNetworkCredentials;
            using var response = (HttpWebResponse)request.GetResponse();
    
            // Only status 200 counts as reachable; any other reply that doesn't throw still
            // returns false.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        catch
        {
            return false;
        }
    }

	public static IEnumerator CheckInternetConnection(Action<bool> action)
    {
        Debug.Log("İnternet Bağlantısı kontrol edilecek");
        WWW www = new WWW("http://google.com");
        // Run through StartCoroutine; the yield waits for the request to finish before error is
        // checked.
        yield return www;
        if (www.error != null)
        {
            Debug.Log("İnternet Bağlantısı yok");
            action(false);
            Debug.Log("İnternet Bağlantısı YOK(Action methodu çalıştı)");
        }
        else
        {
            Debug.Log("İnternet Bağlantısı var");
            action(true);
            Debug.Log("İnternet Bağlantısı VAR(Action methodu çalıştı)");
        }
    }
}
