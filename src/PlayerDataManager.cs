using System;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public static class PlayerDataManager 
{
	//Bu fonksiyon tüm Player Playerefslarini ve Obscured karşılıklarını sıfırlar. Oyun testleri esnasında tüm oyunu geri sıfırlamamız gerektiğinde kullanılır.
	public static void SilTumPlayerPreferences()
	{		
		PlayerPrefs.DeleteAll();		
		ObscuredPrefs.DeleteAll();						
	}



	//Bu fonksiyon tüm verilerin bulunduğu veritabanı dosyasını siler. Editördeyse dosyaya dokunmaz.
	//Oyun testleri esnasında tüm oyunu geri sıfırlamamız gerektiğinde kullanılır.
	public static bool SilTumVeriTabaniVerileri()
	{	
		bool islemBasariliMi = true;
		string filepath = string.Empty;
		
		// The Windows editor uses the database in StreamingAssets; every other platform, the OSX
		// editor included, uses persistentDataPath.
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			filepath = Application.streamingAssetsPath + "/CrimsonWardenGame.db";
		}
		else
		{
			filepath = Application.persistentDataPath + "/CrimsonWardenGame.db";
		}
		
		// A missing file counts as success; false comes only when Delete throws.
		if (File.Exists(filepath))
		{
			try
			{								
				// In either editor the file is never deleted, yet true is still returned.
				if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor)
				{
				}				
				else
					File.Delete(filepath);																							
			}
			catch (Exception)
			{
				islemBasariliMi = false;
				return islemBasariliMi;
			}
		}				
		return islemBasariliMi;
	}
	
}
