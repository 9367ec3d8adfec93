/*
 * Makes sure two database files exist in persistent storage. Awake builds the source paths under
 * streaming assets and the target paths under persistentDataPath, then starts one check coroutine
 * per file. Each check copies its file from streaming assets only when the target does not exist
 * yet, so an existing copy is never overwritten.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class VeritabaniOnyukleyici : MonoBehaviour
{

    string persistentDataPathAndFile = string.Empty;
    string persistentDataPathAndFile2 = string.Empty;

    string streamingAssetsPathAndFile = string.Empty;
    string streamingAssetsPathAndFile2 = string.Empty;
   
    void Awake()
    {
        persistentDataPathAndFile = Application.persistentDataPath + "/CrimsonWardenGame.db";
        persistentDataPathAndFile2 = Application.persistentDataPath + "/CrimsonWardenGame2.db";

        streamingAssetsPathAndFile = Application.streamingAssetsPath + "/CrimsonWardenGame.db";
        streamingAssetsPathAndFile2 = Application.streamingAssetsPath + "/CrimsonWardenGame2.db";

        
        GetirBaglantiYoluVeDosya();
        GetirBaglantiYoluVeDosya2();
        
        
    }

    /// <summary>
    /// Each call starts another check and returns the target path at once, before any copy started
    /// here has finished.
    /// </summary>
    public string GetirBaglantiYoluVeDosya() {


        // The coroutine is started by name, so the string must match the method name exactly.
        StartCoroutine("KontrolEtVeritabani");
        return persistentDataPathAndFile;
    }

    public string GetirBaglantiYoluVeDosya2()
    {


        StartCoroutine("KontrolEtVeritabani2");
        return persistentDataPathAndFile2;
    }


    IEnumerator KontrolEtVeritabani()
    {
        if (!File.Exists(persistentDataPathAndFile))
        {
            // Yielding the nested coroutine makes this check wait until the copy coroutine ends.
            yield return StartCoroutine("AktarVeritabaniByteOlarak");
        }
        else
        {
            Debug.Log("persistandatapath' de veritabanı zaten yüklenmiş.");
            yield return null;
        }
    }

    IEnumerator KontrolEtVeritabani2() {
        if (!File.Exists(persistentDataPathAndFile2))
        {
            yield return StartCoroutine("AktarVeritabaniByteOlarak2");
        }
        else
        {
            Debug.Log("persistandatapath' de veritabanı2 zaten yüklenmiş.");
            yield return null;
        }
    }
    
    IEnumerator AktarVeritabaniByteOlarak()
    {
        Debug.Log("<color=white>AktarVeritabaniByteOlarak enumerator'ü çalıştı</color>");
        Debug.Log ("Started Copying database from : " + streamingAssetsPathAndFile);

        // The file is read through WWW because on some platforms, such as Android, streaming
        // assets sit inside the package and cannot be opened with File.
        WWW loadDB = new WWW(streamingAssetsPathAndFile);
        while (!loadDB.isDone) { }
        
        // A failed read writes nothing, so the copy is tried again at the next launch.
        if (string.IsNullOrEmpty(loadDB.error))
            File.WriteAllBytes(persistentDataPathAndFile, loadDB.bytes);
        yield return null;
    }


    IEnumerator AktarVeritabaniByteOlarak2()
    {
        Debug.Log("<color=white>AktarVeritabaniByteOlarak2 enumerator'ü çalıştı</color>");
        Debug.Log("Started Copying database from : " + streamingAssetsPathAndFile2);

        WWW loadDB = new WWW(streamingAssetsPathAndFile2);
        while (!loadDB.isDone) { }
        
        // A failed read writes nothing, so the copy is tried again at the next launch.
        if (string.IsNullOrEmpty(loadDB.error))
            File.WriteAllBytes(persistentDataPathAndFile2, loadDB.bytes);
        yield return null;
    }
   
   
}
