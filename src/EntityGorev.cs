/*
 * Reads and updates quest rows in a SQLite database through Mono.Data.Sqlite. The loaded scene
 * picks both the database file and the table set: Realm1 uses the Gorev tables and Realm2 the
 * Gorev2 tables. Every method builds its own connection string, opens a connection, runs one
 * command and closes it again, so no connection or command is shared between calls. Read methods
 * join each quest row to three localized text tables, pick the language column from the
 * DilSecenegi player preference, and copy each result row into a DTOGorev. Write methods move
 * quests between GorevDurum values and rewrite a quest's second parameter string.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

/// <summary>
/// EntityGorev,SQLite veritabanindan bilgileri okuyan sinif.
/// </summary>

public static class EntityGorev
{
		/// <summary>
		/// Gives the database path under Application.persistentDataPath for the loaded scene.
		/// Realm1 and Realm2 each map to their own file name. Any other scene leaves dosyaYolu as
		/// the empty string set first, and the existence check below then logs its warning. Only
		/// the non-editor branch of each method reads this property, prefixing it with URI=file: to
		/// form the connection string.
		/// </summary>
		public static string BaglantiYolu {
				get {
						string dosyaYolu = string.Empty;

						// The scene name is read on every access and never cached, so a scene
						// change between calls switches the file the next query opens.
						if (Application.loadedLevelName == "Realm1") {
								dosyaYolu = Application.persistentDataPath + "/" + "CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								dosyaYolu = Application.persistentDataPath + "/" + "CrimsonWardenGame2.db";
						}

						// A missing file only logs a warning and the path is still returned, so
						// the calling method goes on to open a connection on it. The warning text
						// expects VeritabaniOnyukleyici's Awake to have placed the file before any
						// query runs.
						if (!System.IO.File.Exists(dosyaYolu)) {
								Debug.LogWarning("Veritabanı dosyası yüklenememiş. VeritabaniOnyukleyici Awake()' i düzgün çalışmamış / Sorun var!!!");
						}

						return dosyaYolu;
				}
		}

		//tüm projedeki tüm görevleri okuyan method
		public static List<DTOGorev> OkuTumGorevler()
		{

				// Gathers one DTOGorev per joined row with no WHERE filter. Because all three
				// joins are INNER JOINs, a quest appears only if its GorevID has a matching row in
				// each of the three text tables. An empty table gives an empty list, not null.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				// Stays empty if the platform is an editor and the scene is neither Realm1 nor
				// Realm2, since neither inner branch assigns it.
				string baglanti = string.Empty;

				// In the Windows and macOS editors the file is read straight from
				// Application.streamingAssetsPath, so edits made there change the bundled copy.
				// Built players use the persistent-data copy from BaglantiYolu instead. The two
				// editor branches are identical and differ only in the platform they test. For
				// example, in the Windows editor with Realm2 loaded, the string becomes URI=file:
				// followed by the streaming assets folder and the Realm2 file name.
				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						// Every platform other than the two editors goes through BaglantiYolu,
						// which also performs the missing-file check and warning.
						baglanti = "URI=file:" + BaglantiYolu;
				}

				IDbConnection dbBaglanti;
				// The connection is created and opened here, and closed only at the end of the
				// method after the reader and command.
				dbBaglanti = new SqliteConnection (baglanti);
				dbBaglanti.Open ();

				IDbCommand dbKomut;
				dbKomut = dbBaglanti.CreateCommand ();

				// Chooses the suffix of the localized text columns. It defaults to EN and switches
				// to TR only when DilSecenegi is exactly TURKISH. An unset preference or any other
				// value keeps EN. For example, TURKISH makes the query select GA.GorevAdiTR,
				// GKA.GorevKisaAciklamaTR and GVA.GorevVerenAciklamaTR.
				string dilKodu = "EN";
				if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
						dilKodu = "EN";
				} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
						dilKodu = "TR";
				}

				// Stays empty for any scene other than Realm1 or Realm2, so no query text is set
				// on the command in that case.
				string sqlQuery = string.Empty;
				if (Application.loadedLevelName == "Realm1") {
						// Gorev.* comes first, and the three localized columns follow it, which
						// fixes the column order the reader loop depends on. The language suffix
						// is spliced into the column names with +, so the two-letter code becomes
						// part of each identifier. The verbatim strings keep their line breaks and
						// indentation inside the SQL, which SQLite treats as whitespace.
						sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                         INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID
                                                        ";
				} else if (Application.loadedLevelName == "Realm2") {
						// Same query shape against the Realm2 tables Gorev2, GorevAdi2,
						// GorevKisaAciklama2 and GorevVerenAciklama2, so both schemas must keep
						// the same column order.
						sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                         INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID
                                                        ";
				}

				dbKomut.CommandText = sqlQuery;

				IDataReader dbVeriOkuyucu;
				// The reader walks the result rows forward only, one Read call per row.
				dbVeriOkuyucu = dbKomut.ExecuteReader ();

				// Read returns false once the rows are exhausted, so an empty result leaves
				// GorevList with zero entries.
				while (dbVeriOkuyucu.Read()) {

						// A fresh DTOGorev is created per row, so each list entry is a separate
						// object.
						Gorev = new DTOGorev ();
						// Columns 0 to 3 are read as 16-bit integers: the ID, chain ID, chain
						// order and sub-order. These positions assume the Gorev table starts with
						// exactly these four columns in this order.
						Gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
						Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
						Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
						Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
						// Columns 4 to 9 are the remaining Gorev columns read as strings: type,
						// completion message, the two parameters, status and the giving NPC. The
						// status is kept as text, such as 1, 3 or 4, matching the quoted values
						// the WHERE clauses compare against.
						Gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
						Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
						Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
						Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
						Gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
						Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
						// Indexes 10 to 12 are the three localized columns appended after Gorev.*,
						// so this mapping holds only while the Gorev table has exactly ten
						// columns. Adding a column to Gorev would shift these reads by one.
						Gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
						Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
						Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
						GorevList.Add (Gorev);
				}

				// Cleanup runs in reverse order of creation: the reader closes first, then the
				// command is disposed, and the connection closes last.
				dbVeriOkuyucu.Close ();
				dbVeriOkuyucu = null;
				dbKomut.Dispose ();
				dbKomut = null;
				dbBaglanti.Close ();
				dbBaglanti = null;
				return GorevList;
		}

		//GorevID ile Gorev okuyan method
		public static DTOGorev OkuGorevGorevIDIle (int gorevID)
		{
				// Looks up one quest by GorevID. If no row matches, this blank DTOGorev is
				// returned as created, not null, so callers cannot tell a missing quest from a
				// match by nullness alone.
				DTOGorev gorev = new DTOGorev ();

				string baglanti = string.Empty;

				// Same editor and player path selection as in OkuTumGorevler.
				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				// The using blocks dispose the connection and command when control leaves them,
				// whether normally or by an exception. The connection is disposed last because its
				// block encloses the others.
				using (IDbConnection dbBaglanti = new SqliteConnection(baglanti)) {
						dbBaglanti.Open ();

						using (IDbCommand dbKomut = dbBaglanti.CreateCommand()) {

								// The language suffix is chosen exactly as in OkuTumGorevler: TR
								// only for TURKISH, otherwise EN.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// The integer gorevID is turned into text by concatenation
										// and appended to the WHERE clause. For example, 12 yields
										// WHERE Gorev.GorevID=12.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                          INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                          INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                          INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.GorevID=" + gorevID;
								} else if (Application.loadedLevelName == "Realm2") {
										// The Realm2 form filters Gorev2.GorevID with the same
										// appended integer.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                          INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                          INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                          INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.GorevID=" + gorevID;
								}

								dbKomut.CommandText = sqlQuery;

								// The reader sits inside its own using block, so it is disposed
								// before the command and the connection.
								using (IDataReader dbVeriOkuyucu = dbKomut.ExecuteReader()) {
										// Each row overwrites gorev, so if several rows matched,
										// only the last one read would be returned.
										while (dbVeriOkuyucu.Read()) {
												gorev = new DTOGorev ();
												// The column positions follow the same Gorev.* plus
												// three localized columns layout as OkuTumGorevler.
												gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
										}
								}
						}
				}
				// The result is either the last matched row or the blank object created at the top
				// of the method.
				return gorev;
		}

		//Ana Görevi okuma methodu
		public static DTOGorev OkuAnaGorevAvailable ()
		{
				// Returns one quest from chain 1 whose status is 1. With no match it returns this
				// blank DTOGorev.
				DTOGorev gorev = new DTOGorev ();

				string baglanti = string.Empty;

				// Same connection string choice as the other methods: streaming assets in the two
				// editors, BaglantiYolu elsewhere.
				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				using (IDbConnection dbBaglanti = new SqliteConnection(baglanti)) {
						dbBaglanti.Open ();

						using (IDbCommand dbKomut = dbBaglanti.CreateCommand()) {

								// Language code follows the DilSecenegi preference and defaults to
								// EN.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// The filter is fixed in the SQL text: ZincirID equals 1
										// and GorevDurum equals the text 1. No caller value enters
										// this query.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                          INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                          INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                          INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.ZincirID=1 AND Gorev.GorevDurum='1'";
								} else if (Application.loadedLevelName == "Realm2") {
										// Applies the same chain 1 and status 1 filter to Gorev2.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                          INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                          INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                          INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.ZincirID=1 AND Gorev2.GorevDurum='1'";
								}

								dbKomut.CommandText = sqlQuery;

								using (IDataReader dbVeriOkuyucu = dbKomut.ExecuteReader()) {
										// The query has no ORDER BY, so when several chain 1
										// quests have status 1, the row kept is simply the last
										// one the reader returns.
										while (dbVeriOkuyucu.Read()) {
												gorev = new DTOGorev ();
												gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
										}
								}
						}
				}
				// A blank object here means no chain 1 quest currently has status 1.
				return gorev;
		}

		//Available bir Görevi okuma methodu
		public static DTOGorev OkuGorevAvailable ()
		{
				// Returns a single quest with status 1 from any chain, or a blank DTOGorev when
				// none has that status.
				DTOGorev gorev = new DTOGorev ();

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				using (IDbConnection dbBaglanti = new SqliteConnection(baglanti)) {
						dbBaglanti.Open ();

						using (IDbCommand dbKomut = dbBaglanti.CreateCommand()) {

								// The language suffix selects which localized columns fill
								// GorevAdi and the two descriptions.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// This filter is broader than OkuAnaGorevAvailable's
										// because it does not restrict ZincirID. It matches every
										// status 1 quest in the scene's table.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                          INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                          INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                          INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.GorevDurum='1'";
								} else if (Application.loadedLevelName == "Realm2") {
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                          INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                          INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                          INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.GorevDurum='1'";
								}

								dbKomut.CommandText = sqlQuery;

								using (IDataReader dbVeriOkuyucu = dbKomut.ExecuteReader()) {
										// Only one DTOGorev survives the loop. With no ORDER BY,
										// which of several status 1 quests is kept depends on the
										// row order SQLite returns.
										while (dbVeriOkuyucu.Read()) {
												gorev = new DTOGorev ();
												gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
										}
								}
						}
				}
				// Callers get at most one quest here. OkuNPCdenAlinabilirGorevler returns every
				// status 1 quest for a given NPC.
				return gorev;
		}

		//NPC den alınabilir Görev okuyan method
		public static List<DTOGorev> OkuNPCdenAlinabilirGorevler (string gorevVerenNPC)
		{
				// Lists every quest with status 1 whose GorevVerenNPC equals the given name, each
				// with its localized texts.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				// Unlike the using-based methods, this one cleans up with nested try/finally
				// blocks. Each finally releases one object: the reader, then the command, then the
				// connection.
				IDbConnection dbBaglanti;
				dbBaglanti = new SqliteConnection (baglanti);
				// Cleanup starts as soon as the connection object exists, so the finally below
				// closes it even if Open or a later step throws.
				try {
						dbBaglanti.Open ();

						IDbCommand dbKomut;
						dbKomut = dbBaglanti.CreateCommand ();

						try {
								// Language suffix choice as elsewhere, defaulting to EN.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// The NPC name is bound through the @gorevVerenNPC
										// parameter rather than concatenated, so quotes in the
										// name cannot end the SQL string literal.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                          INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                          INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                          INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.GorevVerenNPC = @gorevVerenNPC AND Gorev.GorevDurum = '1'";
								} else if (Application.loadedLevelName == "Realm2") {
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                          INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                          INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                          INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.GorevVerenNPC = @gorevVerenNPC AND Gorev2.GorevDurum = '1'";
								}

								dbKomut.CommandText = sqlQuery;

								// The parameter is created from the same command that runs the
								// query. Its name must match the @gorevVerenNPC placeholder in
								// both SQL variants.
								IDbDataParameter npcParametresi = dbKomut.CreateParameter ();
								npcParametresi.ParameterName = "@gorevVerenNPC";
								// A null name is replaced with the empty string, so the query then
								// matches only quests whose GorevVerenNPC is empty text.
								npcParametresi.Value = gorevVerenNPC ?? string.Empty;
								dbKomut.Parameters.Add (npcParametresi);

								IDataReader dbVeriOkuyucu;
								dbVeriOkuyucu = dbKomut.ExecuteReader ();

								// Wrapping the loop in try ensures the reader closes even if a
								// GetInt16 or GetString call throws mid-row.
								try {
										while (dbVeriOkuyucu.Read()) {
												Gorev = new DTOGorev ();
												// The row mapping is identical to the other Gorev.*
												// queries, with the localized texts at positions 10
												// to 12.
												Gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												Gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												Gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												Gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
												GorevList.Add (Gorev);
										}
								} finally {
										// Setting each variable to null after closing releases the
										// local reference. The objects are closed whether or not
										// the loop finished.
										dbVeriOkuyucu.Close ();
										dbVeriOkuyucu = null;
								}
						} finally {
								dbKomut.Dispose ();
								dbKomut = null;
						}
				} finally {
						dbBaglanti.Close ();
						dbBaglanti = null;
				}
				// Returns an empty list when the NPC gives no status 1 quest, or when the scene
				// matches neither realm table.
				return GorevList;
		}

		//NPC ye teslim edilebilir Görev okuyan method
		public static List<DTOGorev> OkuNPCyeTeslimEdilebilirGorevler (string gorevVerenNPC)
		{
				// Lists quests to hand in to an NPC: type returnto, status 3, with the NPC name
				// held in the first parameter column. The giving NPC column is not consulted.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				IDbConnection dbBaglanti;
				dbBaglanti = new SqliteConnection (baglanti);
				try {
						dbBaglanti.Open ();

						IDbCommand dbKomut;
						dbKomut = dbBaglanti.CreateCommand ();

						try {
								// Language suffix chosen from DilSecenegi, EN by default.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// Three conditions must all hold: Gorevparametre1 equals
										// the bound name, GorevDurum is 3, and GorevTipi is
										// exactly returnto. A returnto quest still at status 1
										// does not appear.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                         INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.Gorevparametre1 = @gorevVerenNPC AND Gorev.GorevDurum = '3' AND Gorev.GorevTipi = 'returnto'";
								} else if (Application.loadedLevelName == "Realm2") {
										// Same three-way filter against Gorev2.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                         INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.Gorevparametre1 = @gorevVerenNPC AND Gorev2.GorevDurum = '3' AND Gorev2.GorevTipi = 'returnto'";
								}

								dbKomut.CommandText = sqlQuery;

								// The placeholder is still called @gorevVerenNPC even though here
								// it is compared with the first parameter column, not the giver
								// column.
								IDbDataParameter npcParametresi = dbKomut.CreateParameter ();
								npcParametresi.ParameterName = "@gorevVerenNPC";
								// A null NPC name is sent as the empty string.
								npcParametresi.Value = gorevVerenNPC ?? string.Empty;
								dbKomut.Parameters.Add (npcParametresi);

								IDataReader dbVeriOkuyucu;
								dbVeriOkuyucu = dbKomut.ExecuteReader ();

								// The reader is closed in the finally below whether or not every
								// row was read.
								try {
										while (dbVeriOkuyucu.Read()) {
												Gorev = new DTOGorev ();
												// The mapping assumes the same ten Gorev columns
												// followed by three localized texts.
												Gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												Gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												Gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												Gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
												GorevList.Add (Gorev);
										}
								} finally {
										dbVeriOkuyucu.Close ();
										dbVeriOkuyucu = null;
								}
						} finally {
								dbKomut.Dispose ();
								dbKomut = null;
						}
				} finally {
						dbBaglanti.Close ();
						dbBaglanti = null;
				}
				// Each match is a separate DTOGorev, in the order the reader produced them.
				return GorevList;
		}

		//InProgress görevleri okuyan method
		public static List<DTOGorev> OkuInProgressGorevler ()
		{
				// Lists every quest with status 3 regardless of type, chain or NPC.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				IDbConnection dbBaglanti;
				dbBaglanti = new SqliteConnection (baglanti);
				// The three nested finally blocks run innermost first, so the connection is always
				// the last thing closed.
				try {
						dbBaglanti.Open ();

						IDbCommand dbKomut;
						dbKomut = dbBaglanti.CreateCommand ();

						try {
								// The language code affects only the three text columns, not which
								// rows are selected.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// The only condition is the quoted status 3.
										// YapBirSonrakiGorevInProgress writes this value, so
										// quests it advances show up here.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                         INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.GorevDurum = '3'";
								} else if (Application.loadedLevelName == "Realm2") {
										// Same status 3 filter on Gorev2.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                         INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.GorevDurum = '3'";
								}

								dbKomut.CommandText = sqlQuery;

								IDataReader dbVeriOkuyucu;
								dbVeriOkuyucu = dbKomut.ExecuteReader ();

								try {
										// Each row becomes one list entry. A quest missing any of
										// its three text rows is dropped by the inner joins.
										while (dbVeriOkuyucu.Read()) {
												Gorev = new DTOGorev ();
												Gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												Gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												Gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												Gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
												GorevList.Add (Gorev);
										}
								} finally {
										dbVeriOkuyucu.Close ();
										dbVeriOkuyucu = null;
								}
						} finally {
								dbKomut.Dispose ();
								dbKomut = null;
						}
				} finally {
						dbBaglanti.Close ();
						dbBaglanti = null;
				}
				// An empty list means no quest currently has status 3, or every such quest lacks
				// one of its text rows.
				return GorevList;
		}

		//InProgress Zincirin ilki görevleri okuyan method
		public static DTOGorev OkuInProgressGorevlerZincirinIlki (int ZincirID, int ZincirSiraID)
		{
				// Looks up the quest at sub-order 1 of the given chain and section. Despite the
				// method name, the query applies no status condition.
				DTOGorev gorev = new DTOGorev ();

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				// Disposal is handled by nested using blocks, as in OkuGorevGorevIDIle.
				using (IDbConnection dbBaglanti = new SqliteConnection(baglanti)) {
						dbBaglanti.Open ();

						using (IDbCommand dbKomut = dbBaglanti.CreateCommand()) {

								// Same EN or TR choice driven by DilSecenegi.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// Both integers are concatenated into the SQL, and
										// ZincirAltSiraID is fixed at 1. For example, ZincirID 4
										// and ZincirSiraID 2 select the row at chain 4, section 2,
										// sub-order 1. The trailing empty string adds nothing to
										// the query.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                         INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.ZincirAltSiraID = '1' AND Gorev.ZincirSiraID=" + ZincirSiraID + @" AND Gorev.ZincirID=" + ZincirID + @"";
								} else if (Application.loadedLevelName == "Realm2") {
										// The Realm2 form uses the same three conditions on
										// Gorev2.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                         INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.ZincirAltSiraID = '1' AND Gorev2.ZincirSiraID=" + ZincirSiraID + @" AND Gorev2.ZincirID=" + ZincirID + @"";
								}

								dbKomut.CommandText = sqlQuery;

								using (IDataReader dbVeriOkuyucu = dbKomut.ExecuteReader()) {
										// If the chain holds several rows at sub-order 1 of that
										// section, only the last one read is kept.
										while (dbVeriOkuyucu.Read()) {
												gorev = new DTOGorev ();
												gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
										}
								}
						}
				}
				// A blank DTOGorev comes back when no row has the given chain, section and
				// sub-order 1.
				return gorev;
		}

		//InProgress ve Completed görevleri okuyan method
		public static List<DTOGorev> OkuInProgressVeCompletedGorevler ()
		{
				// Lists every quest whose status is either 3 or 4, with no other condition.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				IDbConnection dbBaglanti;
				dbBaglanti = new SqliteConnection (baglanti);
				// As in the other try/finally readers, the connection is closed in the outermost
				// finally.
				try {
						dbBaglanti.Open ();

						IDbCommand dbKomut;
						dbKomut = dbBaglanti.CreateCommand ();

						try {
								// Language suffix choice, defaulting to EN when DilSecenegi is
								// unset.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// The two status values are combined with OR in a WHERE
										// clause that has no other terms, so no parentheses are
										// needed.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                         INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.GorevDurum = '3' OR Gorev.GorevDurum = '4'";
								} else if (Application.loadedLevelName == "Realm2") {
										// The same OR of statuses 3 and 4 on Gorev2.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                         INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.GorevDurum = '3' OR Gorev2.GorevDurum = '4'";
								}

								dbKomut.CommandText = sqlQuery;

								IDataReader dbVeriOkuyucu;
								dbVeriOkuyucu = dbKomut.ExecuteReader ();

								try {
										// Rows of both statuses arrive mixed in one list. Callers
										// can tell them apart by each entry's GorevDurum string.
										while (dbVeriOkuyucu.Read()) {
												Gorev = new DTOGorev ();
												Gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												Gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												Gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												Gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
												GorevList.Add (Gorev);
										}
								} finally {
										dbVeriOkuyucu.Close ();
										dbVeriOkuyucu = null;
								}
						} finally {
								dbKomut.Dispose ();
								dbKomut = null;
						}
				} finally {
						dbBaglanti.Close ();
						dbBaglanti = null;
				}
				// The list holds the union of the rows OkuInProgressGorevler and
				// OkuTamamlananGorevler would return.
				return GorevList;
		}

		//In Progress Collect görevleri okuyan method
		public static List<DTOGorev> OkuInProgressCollectGorevler ()
		{
				// Lists quests of type collect that have status 3.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				IDbConnection dbBaglanti;
				dbBaglanti = new SqliteConnection (baglanti);
				try {
						// Opening inside the try means a failed Open still reaches the finally
						// that closes the connection.
						dbBaglanti.Open ();

						IDbCommand dbKomut;
						dbKomut = dbBaglanti.CreateCommand ();

						try {
								// Only the localized text columns depend on this language code.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// The type must equal collect exactly, and the status must
										// be 3. Other types at status 3 are excluded.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                         INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.GorevTipi='collect' AND Gorev.GorevDurum = '3'";
								} else if (Application.loadedLevelName == "Realm2") {
										// Same collect and status 3 filter against Gorev2.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                         INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.GorevTipi='collect' AND Gorev2.GorevDurum = '3'";
								}

								dbKomut.CommandText = sqlQuery;

								IDataReader dbVeriOkuyucu;
								dbVeriOkuyucu = dbKomut.ExecuteReader ();

								try {
										// GorevParametresi1 and GorevParametresi2 come from
										// columns 6 and 7, as in every Gorev.* query here.
										while (dbVeriOkuyucu.Read()) {
												Gorev = new DTOGorev ();
												Gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												Gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												Gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												Gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
												GorevList.Add (Gorev);
										}
								} finally {
										dbVeriOkuyucu.Close ();
										dbVeriOkuyucu = null;
								}
						} finally {
								dbKomut.Dispose ();
								dbKomut = null;
						}
				} finally {
						dbBaglanti.Close ();
						dbBaglanti = null;
				}
				// Returns the collect quests at status 3 as separate DTOGorev entries.
				return GorevList;
		}

		//İnprogress defeat görevleri okuyan method
		public static List<DTOGorev> OkuTagaGoreInProgressDefeatGorevler (string tag)
		{
				// Lists defeat quests with status 3 whose first parameter equals the given tag.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				IDbConnection dbBaglanti;
				dbBaglanti = new SqliteConnection (baglanti);
				try {
						// The connection stays open only for the duration of this single query.
						dbBaglanti.Open ();

						IDbCommand dbKomut;
						dbKomut = dbBaglanti.CreateCommand ();

						try {
								// Language code choice is the same as in the other readers.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// The tag is bound through @tag, and all three conditions
										// must hold. For example, a tag value of X matches only
										// rows where GorevTipi is defeat, GorevDurum is 3, and
										// GorevParametre1 is X.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                         INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.GorevTipi='defeat' AND Gorev.GorevDurum = '3' AND Gorev.GorevParametre1=@tag";
								} else if (Application.loadedLevelName == "Realm2") {
										// Same three conditions against Gorev2.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                         INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.GorevTipi='defeat' AND Gorev2.GorevDurum = '3' AND Gorev2.GorevParametre1=@tag";
								}

								dbKomut.CommandText = sqlQuery;

								// The parameter name must match the @tag placeholder used in both
								// SQL strings.
								IDbDataParameter tagParametresi = dbKomut.CreateParameter ();
								tagParametresi.ParameterName = "@tag";
								// A null tag is sent as the empty string, so only rows with an
								// empty first parameter can match.
								tagParametresi.Value = tag ?? string.Empty;
								dbKomut.Parameters.Add (tagParametresi);

								IDataReader dbVeriOkuyucu;
								dbVeriOkuyucu = dbKomut.ExecuteReader ();

								try {
										// Every matching row is added, so several quests sharing
										// one tag are all returned.
										while (dbVeriOkuyucu.Read()) {
												Gorev = new DTOGorev ();
												Gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												Gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												Gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												Gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
												GorevList.Add (Gorev);
										}

								} finally {
										dbVeriOkuyucu.Close ();
										dbVeriOkuyucu = null;
								}
						} finally {
								dbKomut.Dispose ();
								dbKomut = null;
						}
				} finally {
						dbBaglanti.Close ();
						dbBaglanti = null;
				}
				// Returns an empty list when no in-progress defeat quest matches the tag.
				return GorevList;
		}

		//Inprogress defeat görevleri okuyan method
		public static List<DTOGorev> OkuInProgressDefeatGorevler ()
		{
				// Lists every defeat quest with status 3, regardless of its first parameter.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				IDbConnection dbBaglanti;
				dbBaglanti = new SqliteConnection (baglanti);
				try {
						// Opened inside try so the finally below always closes it.
						dbBaglanti.Open ();

						IDbCommand dbKomut;
						dbKomut = dbBaglanti.CreateCommand ();

						try {
								// EN unless DilSecenegi is exactly TURKISH.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// This is OkuTagaGoreInProgressDefeatGorevler's filter
										// without the tag condition.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                         INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.GorevTipi='defeat' AND Gorev.GorevDurum = '3'";
								} else if (Application.loadedLevelName == "Realm2") {
										// The same defeat and status 3 filter on Gorev2.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                         INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.GorevTipi='defeat' AND Gorev2.GorevDurum = '3'";
								}

								dbKomut.CommandText = sqlQuery;

								IDataReader dbVeriOkuyucu;
								dbVeriOkuyucu = dbKomut.ExecuteReader ();

								try {
										// Each row is mapped with the ten-column Gorev layout
										// followed by the three localized texts.
										while (dbVeriOkuyucu.Read()) {
												Gorev = new DTOGorev ();
												Gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												Gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												Gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												Gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
												GorevList.Add (Gorev);
										}
								} finally {
										dbVeriOkuyucu.Close ();
										dbVeriOkuyucu = null;
								}
						} finally {
								dbKomut.Dispose ();
								dbKomut = null;
						}
				} finally {
						dbBaglanti.Close ();
						dbBaglanti = null;
				}
				// Contains every in-progress defeat quest for the current scene's table.
				return GorevList;
		}

		//Inprogress collect görevleri okuyan method
		public static List<DTOGorev> OkuTagaGoreInProgressCollectGorevler ()
		{
				// Takes no tag, and its WHERE clause is the same as
				// OkuInProgressCollectGorevler's: type collect and status 3. Both therefore return
				// the same rows.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				IDbConnection dbBaglanti;
				dbBaglanti = new SqliteConnection (baglanti);
				try {

						// The connection opens only after the try starts, so the outer finally
						// handles it on every path.
						dbBaglanti.Open ();

						IDbCommand dbKomut;
						dbKomut = dbBaglanti.CreateCommand ();

						try {
								// The language suffix selects which text columns fill the DTO's
								// name and description fields.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// There is no tag condition, only the type collect and
										// status 3.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                         INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.GorevTipi='collect' AND Gorev.GorevDurum = '3'";
								} else if (Application.loadedLevelName == "Realm2") {
										// Same collect and status 3 filter on Gorev2.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                         INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.GorevTipi='collect' AND Gorev2.GorevDurum = '3'";
								}

								dbKomut.CommandText = sqlQuery;

								IDataReader dbVeriOkuyucu;
								dbVeriOkuyucu = dbKomut.ExecuteReader ();

								try {
										// Rows are appended in reader order.
										while (dbVeriOkuyucu.Read()) {
												Gorev = new DTOGorev ();
												Gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												Gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												Gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												Gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
												GorevList.Add (Gorev);
										}
								} finally {
										dbVeriOkuyucu.Close ();
										dbVeriOkuyucu = null;
								}
						} finally {
								dbKomut.Dispose ();
								dbKomut = null;
						}
				} finally {
						dbBaglanti.Close ();
						dbBaglanti = null;
				}
				// The returned list is a new object on every call and is not shared.
				return GorevList;
		}

		//Completed görevleri okuyan method
		public static List<DTOGorev> OkuTamamlananGorevler ()
		{
				// Lists every quest with status 4.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				IDbConnection dbBaglanti;
				dbBaglanti = new SqliteConnection (baglanti);
				try {

						// Opening inside try keeps the Close in the outer finally reachable on
						// failure.
						dbBaglanti.Open ();

						IDbCommand dbKomut;
						dbKomut = dbBaglanti.CreateCommand ();

						try {
								// The language code is read from PlayerPrefs on every call, so a
								// change in the preference applies to the next query.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// The only condition is the quoted status 4.
										// GuncelleGorevDurum can write that value for a given
										// quest.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                         INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE Gorev.GorevDurum = '4'";
								} else if (Application.loadedLevelName == "Realm2") {
										// Same status 4 filter on Gorev2.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                         INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE Gorev2.GorevDurum = '4'";
								}

								dbKomut.CommandText = sqlQuery;

								IDataReader dbVeriOkuyucu;
								dbVeriOkuyucu = dbKomut.ExecuteReader ();

								try {
										// Each completed quest becomes one list entry with its
										// localized texts.
										while (dbVeriOkuyucu.Read()) {
												Gorev = new DTOGorev ();
												Gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												Gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												Gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												Gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
												GorevList.Add (Gorev);
										}
								} finally {
										dbVeriOkuyucu.Close ();
										dbVeriOkuyucu = null;
								}
						} finally {
								dbKomut.Dispose ();
								dbKomut = null;
						}
				} finally {
						dbBaglanti.Close ();
						dbBaglanti = null;
				}
				// Empty when no quest in the scene's table has status 4.
				return GorevList;
		}

		//Zincirleme Görev max sıra ıdleri okuyan method
		public static List<DTOGorev> OkuZincirAltSiraIDSonGorev (int ZincirSiraID, int ZincirID)
		{
				// Reads the row with the highest sub-order in one section of one chain, returned
				// as a list that holds that single row.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				IDbConnection dbBaglanti;
				dbBaglanti = new SqliteConnection (baglanti);
				try {
						// Opens the scene's database file before building the aggregate query.
						dbBaglanti.Open ();

						IDbCommand dbKomut;
						dbKomut = dbBaglanti.CreateCommand ();

						try {
								// Language code chosen the same way as in the other readers.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// MAX over ZincirAltSiraID comes first, then Gorev.* and
										// the three localized columns. With no GROUP BY the
										// aggregate yields one row, and SQLite takes the bare
										// columns from the row that holds the maximum. For
										// example, if section 2 of chain 5 has sub-orders 1, 2 and
										// 3, the row at sub-order 3 is returned. The unqualified
										// ZincirSiraID and ZincirID refer to Gorev, the only
										// joined table that has those columns here.
										sqlQuery = @"SELECT MAX(Gorev.ZincirAltSiraID), Gorev.*,  GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE ZincirSiraID=" + ZincirSiraID + @" AND ZincirID=" + ZincirID + @"";
								} else if (Application.loadedLevelName == "Realm2") {
										// The Realm2 form applies the same aggregate over Gorev2.
										sqlQuery = @"SELECT MAX(Gorev2.ZincirAltSiraID), Gorev2.*,  GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2 INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE ZincirSiraID=" + ZincirSiraID + @" AND ZincirID=" + ZincirID + @"";
								}

								dbKomut.CommandText = sqlQuery;

								IDataReader dbVeriOkuyucu;
								// The reader yields at most the single aggregate row.
								dbVeriOkuyucu = dbKomut.ExecuteReader ();
								try {
										while (dbVeriOkuyucu.Read()) {
												Gorev = new DTOGorev ();
												// Column 0 holds the MAX value and is not read, so
												// every field sits one index later than in the other
												// readers. GorevID is at 1 and the localized texts
												// at 11 to 13. Changing the SELECT list here means
												// updating all thirteen indexes.
												Gorev.GorevID = dbVeriOkuyucu.GetInt16 (1);
												Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (2);
												Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (3);
												// ZincirAltSiraID is read from the row's own column
												// at index 4, which equals the maximum in column 0.
												Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (4);
												Gorev.GorevTipi = dbVeriOkuyucu.GetString (5);
												Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (6);
												Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (7);
												Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (8);
												Gorev.GorevDurum = dbVeriOkuyucu.GetString (9);
												Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (10);
												Gorev.GorevAdi = dbVeriOkuyucu.GetString (11);
												Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (12);
												Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (13);
												GorevList.Add (Gorev);
										}
								} finally {
										dbVeriOkuyucu.Close ();
										dbVeriOkuyucu = null;
								}
						} finally {
								dbKomut.Dispose ();
								dbKomut = null;
						}
				} finally {
						dbBaglanti.Close ();
						dbBaglanti = null;
				}
				// Callers read the first entry to get the last step of the section.
				return GorevList;
		}

		//Bir zincirleme görev bittikten sonra, zincirleme ikinci görevi açacak-Gorev durum 1 yapacak method
		public static void YapBirSonrakiGorevAvailable (int ZincirSiraID, int ZincirID)
		{
				// Sets status 1 on the first sub-step of the next section in the same chain. For
				// example, ZincirSiraID 2 and ZincirID 5 update the row at chain 5, section 3,
				// sub-order 1.
				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				// The connection is opened even when the scene matches neither realm. In that case
				// no UPDATE runs and the method returns with nothing changed.
				using (IDbConnection dbBaglanti = new SqliteConnection(baglanti)) {
						dbBaglanti.Open ();

						using (IDbCommand dbKomut = dbBaglanti.CreateCommand()) {
								// No language code is chosen here, because the update touches no
								// localized text.
								string sqlQuery = string.Empty;

								if (Application.loadedLevelName == "Realm1") {
										// The section number is incremented in C# before
										// concatenation, and the parentheses make it an addition,
										// not string appending. With ZincirSiraID 2 the text reads
										// ZincirSiraID =3, not 21. The status is written as the
										// unquoted number 1.
										sqlQuery = "UPDATE Gorev SET GorevDurum = 1 WHERE ZincirSiraID =" + (ZincirSiraID + 1) + " AND ZincirAltSiraID = 1 AND ZincirID=" + ZincirID;
										dbKomut.CommandText = sqlQuery;
										// ExecuteNonQuery runs the UPDATE. A target row that does
										// not exist, such as after the chain's last section,
										// simply matches nothing.
										dbKomut.ExecuteNonQuery ();
								} else if (Application.loadedLevelName == "Realm2") {
										// Same update against Gorev2, used when Realm2 is loaded.
										sqlQuery = "UPDATE Gorev2 SET GorevDurum = 1 WHERE ZincirSiraID =" + (ZincirSiraID + 1) + " AND ZincirAltSiraID = 1 AND ZincirID=" + ZincirID;
										dbKomut.CommandText = sqlQuery;
										dbKomut.ExecuteNonQuery ();
								}
						}
				}
		}

		//Bir zincirleme görev bittikten sonra, zincirleme ikinci görevin inProgress görev durumu 3 yapan method
		public static void YapBirSonrakiGorevInProgress (int ZincirID, int ZincirSiraID, int ZincirAltSiraID)
		{
				// Sets status 3 on the next sub-step within the same section and chain. For
				// example, ZincirID 5, ZincirSiraID 2 and ZincirAltSiraID 1 update the row at
				// chain 5, section 2, sub-order 2.
				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				// Each call opens its own connection. Several status changes in a row are
				// therefore separate operations, not one transaction.
				using (IDbConnection dbBaglanti = new SqliteConnection(baglanti)) {
						dbBaglanti.Open ();

						using (IDbCommand dbKomut = dbBaglanti.CreateCommand()) {
								string sqlQuery = string.Empty;

								if (Application.loadedLevelName == "Realm1") {
										// The parenthesized addition increments the sub-order as
										// an integer before it is concatenated. The section and
										// chain are used unchanged.
										sqlQuery = "UPDATE Gorev SET GorevDurum = 3 WHERE ZincirSiraID =" + ZincirSiraID + " AND ZincirAltSiraID =" + (ZincirAltSiraID + 1) + " AND ZincirID =" + ZincirID;
										dbKomut.CommandText = sqlQuery;
										// If no row has the next sub-order, the UPDATE affects
										// nothing and no error is raised by this code.
										dbKomut.ExecuteNonQuery ();
								} else if (Application.loadedLevelName == "Realm2") {
										// Realm2 applies the same update to Gorev2.
										sqlQuery = "UPDATE Gorev2 SET GorevDurum = 3 WHERE ZincirSiraID =" + ZincirSiraID + " AND ZincirAltSiraID =" + (ZincirAltSiraID + 1) + " AND ZincirID =" + ZincirID;
										dbKomut.CommandText = sqlQuery;
										dbKomut.ExecuteNonQuery ();
								}
						}
				}
		}

		//Bir sonraki zincirleme görevi okuyan method
		public static List<DTOGorev> OkuBirSonrakiZincirAltSiraID (int ZincirSiraID, int ZincirAltSiraID)
		{
				// Lists the rows at the next sub-order of the given section number. The query
				// applies no chain condition, so rows from every chain that share that section and
				// sub-order are all returned.
				List<DTOGorev> GorevList = new List<DTOGorev> ();
				DTOGorev Gorev;

				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				IDbConnection dbBaglanti;
				dbBaglanti = new SqliteConnection (baglanti);
				try {
						// Opened inside try so the outermost finally can always close it.
						dbBaglanti.Open ();

						IDbCommand dbKomut;
						dbKomut = dbBaglanti.CreateCommand ();

						try {
								// The next sub-order is computed once and concatenated into the
								// query. For example, ZincirAltSiraID 2 looks for sub-order 3.
								int sonrakiSira = ZincirAltSiraID + 1;

								// Language suffix choice, defaulting to EN.
								string dilKodu = "EN";
								if (PlayerPrefs.GetString ("DilSecenegi") == "ENGLISH") {
										dilKodu = "EN";
								} else if (PlayerPrefs.GetString ("DilSecenegi") == "TURKISH") {
										dilKodu = "TR";
								}

								string sqlQuery = string.Empty;
								if (Application.loadedLevelName == "Realm1") {
										// The unqualified ZincirSiraID and ZincirAltSiraID resolve
										// to Gorev's columns, since the joined text tables are
										// linked only by GorevID.
										sqlQuery = @"SELECT Gorev.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev
                                                         INNER JOIN GorevAdi GA ON Gorev.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama GKA ON Gorev.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama GVA ON Gorev.GorevID=GVA.GorevID WHERE ZincirSiraID=" + ZincirSiraID + " AND ZincirAltSiraID=" + sonrakiSira + @"";
								} else if (Application.loadedLevelName == "Realm2") {
										// Same two conditions against Gorev2.
										sqlQuery = @"SELECT Gorev2.*, GA.GorevAdi" + dilKodu + @", GKA.GorevKisaAciklama" + dilKodu + @", GVA.GorevVerenAciklama" + dilKodu + @" FROM Gorev2
                                                         INNER JOIN GorevAdi2 GA ON Gorev2.GorevID=GA.GorevID
                                                         INNER JOIN GorevKisaAciklama2 GKA ON Gorev2.GorevID=GKA.GorevID
                                                         INNER JOIN GorevVerenAciklama2 GVA ON Gorev2.GorevID=GVA.GorevID WHERE ZincirSiraID=" + ZincirSiraID + " AND ZincirAltSiraID=" + sonrakiSira + @"";
								}

								dbKomut.CommandText = sqlQuery;

								IDataReader dbVeriOkuyucu;
								dbVeriOkuyucu = dbKomut.ExecuteReader ();

								try {
										while (dbVeriOkuyucu.Read()) {
												// Every matching row is kept, so callers may receive
												// entries from several chains.
												Gorev = new DTOGorev ();
												Gorev.GorevID = dbVeriOkuyucu.GetInt16 (0);
												Gorev.ZincirID = dbVeriOkuyucu.GetInt16 (1);
												Gorev.ZincirSiraID = dbVeriOkuyucu.GetInt16 (2);
												Gorev.ZincirAltSiraID = dbVeriOkuyucu.GetInt16 (3);
												Gorev.GorevTipi = dbVeriOkuyucu.GetString (4);
												Gorev.GorevTamamlandiMesaj = dbVeriOkuyucu.GetString (5);
												Gorev.GorevParametresi1 = dbVeriOkuyucu.GetString (6);
												Gorev.GorevParametresi2 = dbVeriOkuyucu.GetString (7);
												Gorev.GorevDurum = dbVeriOkuyucu.GetString (8);
												Gorev.GorevVerenNPC = dbVeriOkuyucu.GetString (9);
												Gorev.GorevAdi = dbVeriOkuyucu.GetString (10);
												Gorev.GorevKisaAciklama = dbVeriOkuyucu.GetString (11);
												Gorev.GorevVerenAciklama = dbVeriOkuyucu.GetString (12);
												GorevList.Add (Gorev);
										}
								} finally {
										dbVeriOkuyucu.Close ();
										dbVeriOkuyucu = null;
								}
						} finally {
								dbKomut.Dispose ();
								dbKomut = null;
						}
				} finally {
						dbBaglanti.Close ();
						dbBaglanti = null;
				}
				// Returns an empty list when nothing exists at the next sub-order, for example
				// after the last step of a section.
				return GorevList;
		}

		//Görevler Entity Görev Durum update etmek için method
		public static void GuncelleGorevDurum (int GorevID, char GorevDurum)
		{
				// Writes a new status for one quest, chosen by GorevID, in the current scene's
				// table.
				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				// Using blocks close the command and then the connection once the update has run.
				using (IDbConnection dbBaglanti = new SqliteConnection(baglanti)) {
						dbBaglanti.Open ();

						using (IDbCommand dbKomut = dbBaglanti.CreateCommand()) {
								string sqlQuery = string.Empty;

								if (Application.loadedLevelName == "Realm1") {
										// A char joined to a string adds the character itself, not
										// its numeric code. For example, GorevDurum '4' and
										// GorevID 7 give SET GorevDurum = 4 WHERE GorevID = 7. The
										// value is unquoted, so only a digit character forms the
										// intended SQL.
										sqlQuery = "UPDATE Gorev SET GorevDurum = " + GorevDurum + " WHERE GorevID = " + GorevID;
										dbKomut.CommandText = sqlQuery;
										// Updates every row with that GorevID. If none exists,
										// nothing changes.
										dbKomut.ExecuteNonQuery ();
								} else if (Application.loadedLevelName == "Realm2") {
										// Realm2 writes the same status to Gorev2.
										sqlQuery = "UPDATE Gorev2 SET GorevDurum = " + GorevDurum + " WHERE GorevID = " + GorevID;
										dbKomut.CommandText = sqlQuery;
										dbKomut.ExecuteNonQuery ();
								}
						}
				}
		}

		//Miktar tabanlı görevlerin stringlerini update eden method
		public static void GuncelleMiktarGorev (int gorevID, string splitString0, string splitString1, string splitString2, string splitString3, string splitString4, string splitString5, string splitString6)
		{
				// Ayrı ayrı değişkenlerde olan stringleri tekrar eski birleştirme haline çeviriyoruz
				int sayac = int.Parse (splitString1);
				// The int.Parse above expects splitString1 to hold an integer. Non-numeric text
				// throws FormatException, and out-of-range text throws OverflowException, before
				// any database work starts.
				sayac++;
				// Stores the incremented count back into the local parameter. Only the new count
				// in sayac is used when the string is rebuilt below.
				splitString1 = sayac.ToString ();

				// Rebuilds the seven pipe-separated fields with the second one replaced by the
				// incremented count. For example, a, 2, b, c, d, e, f become a|3|b|c|d|e|f. Fields
				// that themselves contain a pipe would shift the positions when the string is
				// split again.
				string guncelleStrDB = splitString0 + '|' + sayac.ToString () + '|' + splitString2 + '|' + splitString3 + '|' + splitString4 + '|' + splitString5 + '|' + splitString6;

				// Connection string selection as in every other method here.
				string baglanti = string.Empty;

				if (Application.platform == RuntimePlatform.WindowsEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						if (Application.loadedLevelName == "Realm1") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame.db";
						} else if (Application.loadedLevelName == "Realm2") {
								baglanti = "URI=file:" + Application.streamingAssetsPath + "/CrimsonWardenGame2.db";
						}
				} else {
						baglanti = "URI=file:" + BaglantiYolu;
				}

				// One connection per call, disposed when the using block ends.
				using (IDbConnection dbBaglanti = new SqliteConnection(baglanti)) {
						dbBaglanti.Open ();

						using (IDbCommand dbKomut = dbBaglanti.CreateCommand()) {
								string sqlQuery = string.Empty;

								// The parameter is added to the command before CommandText is set.
								// It is bound when ExecuteNonQuery runs, so this order works.
								IDbDataParameter guncelleParametresi = dbKomut.CreateParameter ();
								guncelleParametresi.ParameterName = "@guncelleStrDB";
								// The rebuilt string is passed as a parameter, so pipes or quotes
								// inside it do not alter the SQL text.
								guncelleParametresi.Value = guncelleStrDB;
								dbKomut.Parameters.Add (guncelleParametresi);

								if (Application.loadedLevelName == "Realm1") {
										// Writes to GorevParametre2, the column the readers load
										// into GorevParametresi2 at index 7. The quest is chosen
										// by the gorevID concatenated into the WHERE clause.
										sqlQuery = "UPDATE Gorev SET GorevParametre2 = @guncelleStrDB WHERE GorevID = " + gorevID;
										dbKomut.CommandText = sqlQuery;
										dbKomut.ExecuteNonQuery ();
								} else if (Application.loadedLevelName == "Realm2") {
										// Realm2 applies the same update to Gorev2. In any other
										// scene the parameter is created but no statement runs.
										sqlQuery = "UPDATE Gorev2 SET GorevParametre2 = @guncelleStrDB WHERE GorevID = " + gorevID;
										dbKomut.CommandText = sqlQuery;
										dbKomut.ExecuteNonQuery ();
								}
						}
				}
		}
}
