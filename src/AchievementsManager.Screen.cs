/*
 * Runs the achievements screen of the game menu. Update opens it from three buttons and pages
 * through five page children in a ring. On each frame it checks the claim buttons of the page that
 * is showing. A claim raises a saved claimed level, pays gold through OdeAltin and redraws that
 * row. A press with nothing to claim opens a description overlay, and that overlay blocks all
 * other panel input until it is closed. Update also times out the notice that
 * GosterUyariAchiKazanildi raises and can jump from it to the earned page, while
 * GecisYapAchiPanelden undoes the open state.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using TouchControlsKit;

public partial class AchievementsManager : MonoBehaviour {

	/// <summary>
	/// Update runs every frame and first branches on achiPaneliAcikMi. When the panel is closed, it
	/// only listens for the three open buttons. When the panel is open, the description overlay is
	/// handled first, then the page buttons, then the claim buttons of whichever page is current
	/// after paging. The notice block at the end runs in either state. Because opening sets
	/// Time.timeScale to 0, Update keeps being called, but Time.deltaTime stays 0 while the panel
	/// is up.
	/// </summary>
	void Update () {
		if(achiPaneliAcikMi==false){
			if(InputManager.GetButtonDown("btnAchievementPanel1")||InputManager.GetButtonDown("btnAchievementPanel2")||InputManager.GetButtonDown("btnAchievementPanel3")){
				// Every button sound in this class follows the same three steps on one shared
				// AudioSource: clear the clip, set it, then Play. Play restarts playback from the
				// start of the new clip. sfxButton[0] is used for opening, paging and claim
				// presses. sfxButton[1] is used only when the description overlay is closed.
				audio.clip=null;
				audio.clip=sfxButton[0];
				audio.Play();

				// When GamePanel is not at the origin, the code closes whichever of the stat,
				// skill or equipment screens reports itself open, using that screen's own
				// transition method. The else-if chain calls at most one of them, checked in the
				// order stat, skill, equipment. When GamePanel sits at the origin, none of them is
				// called.
				if(GamePanel.transform.localPosition!=Vector3.zero){
					if(GenelMenuManager.StatEkraniKontrol.statEkraniAcikMi==true){
						GenelMenuManager.StatEkraniKontrol.GecisYapStatPanelden();
					}else if(GenelMenuManager.SkillSecmeEkraniKontrol.skillSecmeEkraniAcikMi==true){
						GenelMenuManager.SkillSecmeEkraniKontrol.GecisYapSkillPanelden();
					}else if(GenelMenuManager.EquipmentKontrol.equipmentEkraniAcikMi==true){
						GenelMenuManager.EquipmentKontrol.GecisYapEquipmentPanelden();
					}
				}

				// This freeze is what stops both gameplay and the notice timer at the bottom of
				// Update while the panel is open, because that timer counts scaled Time.deltaTime.
				Time.timeScale=0;
				// The menu child at seciliPanelIndexi is parked at cokUzakKonum and deactivated
				// before that index is overwritten with 3 below. If the two steps were swapped,
				// child 3 would be hidden instead of the screen that was showing.
				GenelMenuManager.GenelMenuPanel.GetChild(GenelMenuManager.seciliPanelIndexi).transform.localPosition=cokUzakKonum;
				GenelMenuManager.GenelMenuPanel.GetChild(GenelMenuManager.seciliPanelIndexi).gameObject.SetActive(false);

				// Opening from the buttons places the panel at y -7.5. The jump from the notice
				// further down uses -7.7, so the two ways in leave the panel at slightly different
				// heights.
				AchievementPanel.gameObject.SetActive(true);
				AchievementPanel.localPosition=new Vector3(0,-7.5f,0);
				GenelMenuManager.seciliPanelIndexi=3;

				// All three open flags are cleared, even though the transition above may already
				// have cleared one of them. This way no other screen stays marked open behind the
				// achievements panel.
				GenelMenuManager.StatEkraniKontrol.statEkraniAcikMi=false;
				GenelMenuManager.SkillSecmeEkraniKontrol.skillSecmeEkraniAcikMi=false;
				GenelMenuManager.EquipmentKontrol.equipmentEkraniAcikMi=false;
				// Both movement axes of the touchpad and of the joystick are switched off while
				// the panel is open. Nothing in this class turns them back on.
				InputManager.SetAxisEnable("Touchpad", "Horizontal", false);
				InputManager.SetAxisEnable("Touchpad", "Vertical", false);
				InputManager.SetAxisEnable("Joystick", "Horizontal", false);
				InputManager.SetAxisEnable("Joystick", "Vertical", false);

				// The flag is set only after everything above is in place. From the next frame on,
				// the open branch handles input, so one press opens the panel exactly once.
				achiPaneliAcikMi=true;

				// Opening through these buttons starts on page 0, whatever page was showing when
				// the panel was last left. The jump from the notice instead starts on the earned
				// page.
				acikOlanAchiPanelIndexi=0;
				AchievementPanel.transform.GetChild(0).gameObject.SetActive(true);
				AchievementPanel.transform.GetChild(0).transform.localPosition=Vector3.zero;
				ToplamAltinText.gameObject.SetActive(true);
				// N0 groups thousands with the current culture's separator, and the Replace then
				// swaps commas for dots. For example, 1234567 becomes 1.234.567 under a culture
				// that groups with commas. OdeAltin formats the total the same way after each
				// payout.
				ToplamAltinText.text=oyuncuUI.SkorInt.ToString("N0").Replace(",",".");

				// DuzenleAchiPanelSayfa0 is called each time page 0 comes into view. Every page
				// change below does the same for its own page, so a page is redrawn whenever it is
				// shown.
				DuzenleAchiPanelSayfa0();

			}
		}else{ //achiPaneli acikken

			// While the description overlay is up, only its close button is read. Paging and every
			// claim button are skipped, so no claim can fire behind the overlay.
			if(achiAciklamaAktifMi==true){
				if(InputManager.GetButtonDown("AchiAciklamadanAchiPanele")){
					audio.clip=null;
					audio.clip=sfxButton[1];
					audio.Play();
					achiAciklamaAktifMi=false;
					// The overlay is the parent of the AchiAciklama text, so deactivating that
					// parent hides the whole box and not just the words. The claim branches below
					// activate the same parent to show it.
					AchiAciklama.transform.parent.gameObject.SetActive(false);
				}
			}else{

				// Next and previous form a ring over the five pages, 0 to 4: next from 4 goes to
				// 0, and previous from 0 goes to 4. Each step parks the old page child far away
				// and deactivates it, then activates the new child at the origin and redraws it. A
				// sixth page would need a new case in both switches and in the claim switch below.
				if(InputManager.GetButtonDown("btnBirSonrakiAchiPanel")){
					audio.clip=null;
					audio.clip=sfxButton[0];
					audio.Play();
					// Example: on page 2, a next press sets the index to 3, parks and hides child
					// 2, shows child 3 at the origin and runs DuzenleAchiPanelSayfa3.
					switch(acikOlanAchiPanelIndexi){
					case 0:
						acikOlanAchiPanelIndexi=1;
						AchievementPanel.transform.GetChild(0).transform.localPosition=cokUzakKonum;
						AchievementPanel.transform.GetChild(0).gameObject.SetActive(false);
						AchievementPanel.transform.GetChild(1).gameObject.SetActive(true);
						AchievementPanel.transform.GetChild(1).transform.localPosition=Vector3.zero;
						DuzenleAchiPanelSayfa1();
						break;
					case 1:
						acikOlanAchiPanelIndexi=2;
						AchievementPanel.transform.GetChild(1).transform.localPosition=cokUzakKonum;
						AchievementPanel.transform.GetChild(1).gameObject.SetActive(false);
						AchievementPanel.transform.GetChild(2).gameObject.SetActive(true);
						AchievementPanel.transform.GetChild(2).transform.localPosition=Vector3.zero;
						DuzenleAchiPanelSayfa2();
						break;
					case 2:
						acikOlanAchiPanelIndexi=3;
						AchievementPanel.transform.GetChild(2).transform.localPosition=cokUzakKonum;
						AchievementPanel.transform.GetChild(2).gameObject.SetActive(false);
						AchievementPanel.transform.GetChild(3).gameObject.SetActive(true);
						AchievementPanel.transform.GetChild(3).transform.localPosition=Vector3.zero;
						DuzenleAchiPanelSayfa3();
						break;
					case 3:
						acikOlanAchiPanelIndexi=4;
						AchievementPanel.transform.GetChild(3).transform.localPosition=cokUzakKonum;
						AchievementPanel.transform.GetChild(3).gameObject.SetActive(false);
						AchievementPanel.transform.GetChild(4).gameObject.SetActive(true);
						AchievementPanel.transform.GetChild(4).transform.localPosition=Vector3.zero;
						DuzenleAchiPanelSayfa4();
						break;
					case 4:
						// This is the wrap-around step: from the last page back to page 0.
						acikOlanAchiPanelIndexi=0;
						AchievementPanel.transform.GetChild(4).transform.localPosition=cokUzakKonum;
						AchievementPanel.transform.GetChild(4).gameObject.SetActive(false);
						AchievementPanel.transform.GetChild(0).gameObject.SetActive(true);
						AchievementPanel.transform.GetChild(0).transform.localPosition=Vector3.zero;
						DuzenleAchiPanelSayfa0();
						break;
					}

				}else if(InputManager.GetButtonDown("btnBirOncekiAchiPanel")){
					audio.clip=null;
					audio.clip=sfxButton[0];
					audio.Play();
					// This switch mirrors the one above in the other direction, and page 0 wraps
					// to page 4. Only one of next and previous is handled per frame, because they
					// sit in an else-if chain.
					switch(acikOlanAchiPanelIndexi){
					case 0:
						acikOlanAchiPanelIndexi=4;
						AchievementPanel.transform.GetChild(0).transform.localPosition=cokUzakKonum;
						AchievementPanel.transform.GetChild(0).gameObject.SetActive(false);
						AchievementPanel.transform.GetChild(4).gameObject.SetActive(true);
						AchievementPanel.transform.GetChild(4).transform.localPosition=Vector3.zero;
						DuzenleAchiPanelSayfa4();
						break;
					case 1:
						acikOlanAchiPanelIndexi=0;
						AchievementPanel.transform.GetChild(1).transform.localPosition=cokUzakKonum;
						AchievementPanel.transform.GetChild(1).gameObject.SetActive(false);
						AchievementPanel.transform.GetChild(0).gameObject.SetActive(true);
						AchievementPanel.transform.GetChild(0).transform.localPosition=Vector3.zero;
						DuzenleAchiPanelSayfa0();
						break;
					case 2:
						acikOlanAchiPanelIndexi=1;
						AchievementPanel.transform.GetChild(2).transform.localPosition=cokUzakKonum;
						AchievementPanel.transform.GetChild(2).gameObject.SetActive(false);
						AchievementPanel.transform.GetChild(1).gameObject.SetActive(true);
						AchievementPanel.transform.GetChild(1).transform.localPosition=Vector3.zero;
						DuzenleAchiPanelSayfa1();
						break;
					case 3:
						acikOlanAchiPanelIndexi=2;
						AchievementPanel.transform.GetChild(3).transform.localPosition=cokUzakKonum;
						AchievementPanel.transform.GetChild(3).gameObject.SetActive(false);
						AchievementPanel.transform.GetChild(2).gameObject.SetActive(true);
						AchievementPanel.transform.GetChild(2).transform.localPosition=Vector3.zero;
						DuzenleAchiPanelSayfa2();
						break;
					case 4:
						acikOlanAchiPanelIndexi=3;
						AchievementPanel.transform.GetChild(4).transform.localPosition=cokUzakKonum;
						AchievementPanel.transform.GetChild(4).gameObject.SetActive(false);
						AchievementPanel.transform.GetChild(3).gameObject.SetActive(true);
						AchievementPanel.transform.GetChild(3).transform.localPosition=Vector3.zero;
						DuzenleAchiPanelSayfa3();
						break;
					}

				}else if(InputManager.GetButtonDown("btnAchievementPanel4")){
					audio.clip=null;
					audio.clip=sfxButton[0];
					audio.Play();
				}
					

				// This switch runs in the same frame as any page change above, so it already reads
				// the claim buttons of the page just brought in. Each case reads only its own
				// page's claim buttons, so buttons belonging to hidden pages are never checked.
				switch(acikOlanAchiPanelIndexi){
				case 0: //en çok bitirilen düşmanlar

					// Defeat achievement 0 sits on page 0, row 0, and uses the localization key
					// Orc. tamamlananDefeatAchiSeviyeleri holds completed ranks from 0 to 5, and
					// defeatAchiOdulSeviyeleri holds paid ranks. The claimed value can only rise
					// while it is below the completed value, so it never passes it. Every defeat
					// row below repeats this block with its own index, where index = 6 × page +
					// row.
					if(tamamlananDefeatAchiSeviyeleri[0]>defeatAchiOdulSeviyeleri[0]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi0")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[0]+=1;
							// The raised claimed level is stored under this row's own entry in
							// defeatAchiOdulSeviyeKeyleri, so each defeat row keeps a separate
							// saved value. The button name, the array index and the row child must
							// all refer to the same achievement.
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[0],defeatAchiOdulSeviyeleri[0]);

							// Worked trace with completed 3 and claimed 1. The press makes claimed
							// 2 and pays centre points × required[1]. Since 3 > 2, the row still
							// offers centre points × required[2]. The next press makes claimed 3
							// and pays that amount, after which the row shows kill progress and
							// Rank 3.
							OdulVerDefeatAchi(0);

							// This test is repeated after the payout because the player may have
							// finished several ranks before claiming. In that case the row keeps
							// offering gold instead of switching back to progress.
							if(tamamlananDefeatAchiSeviyeleri[0]>defeatAchiOdulSeviyeleri[0]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled=true;
								// The row's children work as follows. Child 0 text is on while a
								// reward is waiting, and child 1, the progress text, is off. The
								// else branch swaps the two back. Child 3 shows the reward amount
								// in this branch and the rank label in the other one.
								AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled=false;
								// The required amount is indexed by the claimed level. Here that
								// level is below completed, so it is at most 4 and stays inside
								// the five ranks. The number is joined to the localized Altin word
								// without a space, unlike the overlay text below, which adds one.
								AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[0]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[0]])+KALocalization.Get("Altin");

							}else{
								// At this point claimed equals completed, so the row turns back to
								// showing kill progress toward the next rank.
								AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled=true;
								// defeatAchiGerekenMiktarlar is read here only for completed ranks
								// 0 to 4. A row at rank 5 shows the fixed text instead, whatever
								// the real kill count is.
								if(tamamlananDefeatAchiSeviyeleri[0]!=5){
									// The progress text pairs this enemy's kill count with the
									// requirement of the next rank. For example, 37 kills toward a
									// requirement of 50 reads 37 / 50.
									AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[0]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[0]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								// The rank label shows the completed count, 0 to 5, and not the
								// claimed count. The two are equal in this branch.
								AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[0];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi0")){
							// With nothing to claim, the press opens the description overlay
							// instead of paying. achiAciklamaAktifMi then sends all input to the
							// overlay's close button from the next frame.
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();

							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							// The description is built only for TURKISH and ENGLISH. Under any
							// other language value, the overlay opens showing whatever text it
							// last held. The reward shown is centre points × required[completed],
							// which is the rank the player is working toward.
							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[0]!=5){
									// The Turkish form puts the count first and the localized Kill
									// word last. Example with completed 2, required[2] = 50 and
									// centre points 4: the line reads 50, then the localized Orc
									// and Kill words, and a second line shows the 200 gold reward
									// in brackets.
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[0]]+" "+KALocalization.Get("Orc")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[0]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[0]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									// At the top rank the text uses a literal 100 and adds no
									// reward line, since no further rank exists.
									AchiAciklama.text="100 "+KALocalization.Get("Orc")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[0]!=5){
									// The English form puts the localized Kill word first and
									// appends a plain s to the localized enemy name. The example
									// above would read Kill, 50, the Orc word plus s, then the
									// bracketed 200 gold.
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[0]]+" "+KALocalization.Get("Orc")+"s\n("+defeatAchiOdulMerkezPuanlari[0]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[0]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Orc")+"s";
								}
							}

						}
					}


					// Defeat achievement 1 sits on page 0, row 1 (child 1 of child 0), and uses
					// the key Goblin. Its claim, redraw and description steps match row 0, using
					// index 1 throughout.
					if(tamamlananDefeatAchiSeviyeleri[1]>defeatAchiOdulSeviyeleri[1]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi1")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[1]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[1],defeatAchiOdulSeviyeleri[1]);

							OdulVerDefeatAchi(1);

							if(tamamlananDefeatAchiSeviyeleri[1]>defeatAchiOdulSeviyeleri[1]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[1]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[1]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[1]!=5){
									AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[1]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[1]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[1];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi1")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();

							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[1]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[1]]+" "+KALocalization.Get("Goblin")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[1]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[1]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Goblin")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[1]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[1]]+" "+KALocalization.Get("Goblin")+"s\n("+defeatAchiOdulMerkezPuanlari[1]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[1]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Goblin")+"s";
								}
							}
						}

					}

					// Defeat achievement 2 sits on page 0, row 2, and uses the key Skeleton. Its
					// button name, save key entry and array entries all use index 2.
					if(tamamlananDefeatAchiSeviyeleri[2]>defeatAchiOdulSeviyeleri[2]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi2")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[2]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[2],defeatAchiOdulSeviyeleri[2]);

							OdulVerDefeatAchi(2);

							if(tamamlananDefeatAchiSeviyeleri[2]>defeatAchiOdulSeviyeleri[2]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[2]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[2]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[2]!=5){
									AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[2]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[2]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[2];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi2")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();

							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[2]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[2]]+" "+KALocalization.Get("Skeleton")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[2]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[2]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Skeleton")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[2]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[2]]+" "+KALocalization.Get("Skeleton")+"s\n("+defeatAchiOdulMerkezPuanlari[2]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[2]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Skeleton")+"s";
								}
							}
						}
					}

					// Defeat achievement 3 sits on page 0, row 3, and uses the key Zombie. Its
					// claim and description logic is the same as row 0.
					if(tamamlananDefeatAchiSeviyeleri[3]>defeatAchiOdulSeviyeleri[3]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi3")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[3]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[3],defeatAchiOdulSeviyeleri[3]);

							OdulVerDefeatAchi(3);

							if(tamamlananDefeatAchiSeviyeleri[3]>defeatAchiOdulSeviyeleri[3]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[3]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[3]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[3]!=5){
									AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[3]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[3]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[3];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi3")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[3]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[3]]+" "+KALocalization.Get("Zombie")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[3]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[3]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Zombie")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[3]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[3]]+" "+KALocalization.Get("Zombie")+"s\n("+defeatAchiOdulMerkezPuanlari[3]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[3]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Zombie")+"s";
								}
							}
						}

					}

					// Defeat achievement 4 sits on page 0, row 4, and uses the key Ogre. Its paid
					// level is saved under defeatAchiOdulSeviyeKeyleri[4].
					if(tamamlananDefeatAchiSeviyeleri[4]>defeatAchiOdulSeviyeleri[4]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi4")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[4]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[4],defeatAchiOdulSeviyeleri[4]);

							OdulVerDefeatAchi(4);

							if(tamamlananDefeatAchiSeviyeleri[4]>defeatAchiOdulSeviyeleri[4]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[4]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[4]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[4]!=5){
									AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[4]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[4]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[4];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi4")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();

							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[4]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[4]]+" "+KALocalization.Get("Ogre")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[4]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[4]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Ogre")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[4]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[4]]+" "+KALocalization.Get("Ogre")+"s\n("+defeatAchiOdulMerkezPuanlari[4]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[4]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Ogre")+"s";
								}
							}
						}

					}

					// Defeat achievement 5 is the last row of page 0 (row 5) and uses the key
					// Carnivorous Plant. In English the appended s lands on the whole two-word
					// name.
					if(tamamlananDefeatAchiSeviyeleri[5]>defeatAchiOdulSeviyeleri[5]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi5")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[5]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[5],defeatAchiOdulSeviyeleri[5]);

							OdulVerDefeatAchi(5);

							if(tamamlananDefeatAchiSeviyeleri[5]>defeatAchiOdulSeviyeleri[5]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[5]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[5]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[5]!=5){
									AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[5]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[5]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[5];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi5")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[5]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[5]]+" "+KALocalization.Get("Carnivorous Plant")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[5]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[5]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Carnivorous Plant")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[5]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[5]]+" "+KALocalization.Get("Carnivorous Plant")+"s\n("+defeatAchiOdulMerkezPuanlari[5]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[5]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Carnivorous Plant")+"s";
								}
							}
						}

					}

					// Page 0 ends after six rows. The remaining defeat rows follow on pages 1 to
					// 3, still at index 6 × page + row.
					break;
				// Page 1 holds defeat indices 6 to 11, which are rows 0 to 5 of AchievementPanel
				// child 1.
				case 1: //en çok bitirilen düşmanlar devamı

					// Defeat achievement 6 is page 1, row 0 (6 = 6 × 1 + 0), and uses the key
					// Golem. Its paths are the same as row 0 of page 0, with child 1 as the page.
					if(tamamlananDefeatAchiSeviyeleri[6]>defeatAchiOdulSeviyeleri[6]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi6")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[6]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[6],defeatAchiOdulSeviyeleri[6]);

							OdulVerDefeatAchi(6);

							if(tamamlananDefeatAchiSeviyeleri[6]>defeatAchiOdulSeviyeleri[6]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(1).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[6]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[6]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[6]!=5){
									AchievementPanel.transform.GetChild(1).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[6]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[6]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(1).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(1).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[6];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi6")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[6]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[6]]+" "+KALocalization.Get("Golem")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[6]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[6]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Golem")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[6]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[6]]+" "+KALocalization.Get("Golem")+"s\n("+defeatAchiOdulMerkezPuanlari[6]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[6]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Golem")+"s";
								}
							}
						}

					}

					// Defeat achievement 7 is page 1, row 1, and uses the key Mermaid.
					if(tamamlananDefeatAchiSeviyeleri[7]>defeatAchiOdulSeviyeleri[7]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi7")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[7]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[7],defeatAchiOdulSeviyeleri[7]);

							OdulVerDefeatAchi(7);

							if(tamamlananDefeatAchiSeviyeleri[7]>defeatAchiOdulSeviyeleri[7]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(1).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(1).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[7]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[7]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(1).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[7]!=5){
									AchievementPanel.transform.GetChild(1).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[7]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[7]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(1).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(1).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[7];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi7")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[7]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[7]]+" "+KALocalization.Get("Mermaid")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[7]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[7]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Mermaid")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[7]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[7]]+" "+KALocalization.Get("Mermaid")+"s\n("+defeatAchiOdulMerkezPuanlari[7]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[7]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Mermaid")+"s";
								}
							}
						}

					}

					// Defeat achievement 8 is page 1, row 2, and uses the key Enormous Ant. In
					// English the appended s goes onto the two-word name.
					if(tamamlananDefeatAchiSeviyeleri[8]>defeatAchiOdulSeviyeleri[8]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi8")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[8]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[8],defeatAchiOdulSeviyeleri[8]);

							OdulVerDefeatAchi(8);

							if(tamamlananDefeatAchiSeviyeleri[8]>defeatAchiOdulSeviyeleri[8]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(1).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(1).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[8]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[8]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(1).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[8]!=5){
									AchievementPanel.transform.GetChild(1).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[8]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[8]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(1).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(1).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[8];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi8")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[8]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[8]]+" "+KALocalization.Get("Enormous Ant")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[8]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[8]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Enormous Ant")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[8]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[8]]+" "+KALocalization.Get("Enormous Ant")+"s\n("+defeatAchiOdulMerkezPuanlari[8]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[8]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Enormous Ant")+"s";
								}
							}
						}

					}

					// Defeat achievement 9 is page 1, row 3, and uses the key Dark Elf.
					if(tamamlananDefeatAchiSeviyeleri[9]>defeatAchiOdulSeviyeleri[9]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi9")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[9]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[9],defeatAchiOdulSeviyeleri[9]);

							OdulVerDefeatAchi(9);

							if(tamamlananDefeatAchiSeviyeleri[9]>defeatAchiOdulSeviyeleri[9]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(1).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(1).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[9]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[9]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(1).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[9]!=5){
									AchievementPanel.transform.GetChild(1).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[9]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[9]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(1).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(1).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[9];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi9")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[9]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[9]]+" "+KALocalization.Get("Dark Elf")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[9]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[9]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Dark Elf")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[9]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[9]]+" "+KALocalization.Get("Dark Elf")+"s\n("+defeatAchiOdulMerkezPuanlari[9]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[9]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Dark Elf")+"s";
								}
							}
						}

					}

					// Defeat achievement 10 is page 1, row 4, and uses the key DevYabanArisi. Its
					// button is ClaimRewardDefeatAchi10.
					if(tamamlananDefeatAchiSeviyeleri[10]>defeatAchiOdulSeviyeleri[10]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi10")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[10]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[10],defeatAchiOdulSeviyeleri[10]);

							OdulVerDefeatAchi(10);

							if(tamamlananDefeatAchiSeviyeleri[10]>defeatAchiOdulSeviyeleri[10]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(1).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(1).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[10]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[10]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(1).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[10]!=5){
									AchievementPanel.transform.GetChild(1).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[10]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[10]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(1).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(1).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[10];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi10")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[10]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[10]]+" "+KALocalization.Get("DevYabanArisi")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[10]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[10]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("DevYabanArisi")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[10]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[10]]+" "+KALocalization.Get("DevYabanArisi")+"s\n("+defeatAchiOdulMerkezPuanlari[10]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[10]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("DevYabanArisi")+"s";
								}
							}
						}

					}

					// Defeat achievement 11 is the last row of page 1 (row 5) and uses the key
					// Treant.
					if(tamamlananDefeatAchiSeviyeleri[11]>defeatAchiOdulSeviyeleri[11]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi11")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[11]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[11],defeatAchiOdulSeviyeleri[11]);

							OdulVerDefeatAchi(11);

							if(tamamlananDefeatAchiSeviyeleri[11]>defeatAchiOdulSeviyeleri[11]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(1).transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(1).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(5).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[11]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[11]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(1).transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(1).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[11]!=5){
									AchievementPanel.transform.GetChild(1).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[11]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[11]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(1).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(1).transform.GetChild(5).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[11];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi11")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[11]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[11]]+" "+KALocalization.Get("Treant")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[11]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[11]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Treant")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[11]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[11]]+" "+KALocalization.Get("Treant")+"s\n("+defeatAchiOdulMerkezPuanlari[11]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[11]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Treant")+"s";
								}
							}
						}

					}

					break;
				// Page 2 holds defeat indices 12 to 17, which are rows 0 to 5 of AchievementPanel
				// child 2.
				case 2: //en çok bitirilen düşmanlar devamı

					// Defeat achievement 12 is page 2, row 0 (12 = 6 × 2 + 0), and uses the key
					// Cursed Warrior.
					if(tamamlananDefeatAchiSeviyeleri[12]>defeatAchiOdulSeviyeleri[12]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi12")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[12]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[12],defeatAchiOdulSeviyeleri[12]);

							OdulVerDefeatAchi(12);

							if(tamamlananDefeatAchiSeviyeleri[12]>defeatAchiOdulSeviyeleri[12]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[12]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[12]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[12]!=5){
									AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[12]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[12]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[12];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi12")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[12]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[12]]+" "+KALocalization.Get("Cursed Warrior")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[12]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[12]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Cursed Warrior")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[12]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[12]]+" "+KALocalization.Get("Cursed Warrior")+"s\n("+defeatAchiOdulMerkezPuanlari[12]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[12]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Cursed Warrior")+"s";
								}
							}
						}

					}

					// Defeat achievement 13 is page 2, row 1, and uses the key Harpy.
					if(tamamlananDefeatAchiSeviyeleri[13]>defeatAchiOdulSeviyeleri[13]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi13")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[13]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[13],defeatAchiOdulSeviyeleri[13]);

							OdulVerDefeatAchi(13);

							if(tamamlananDefeatAchiSeviyeleri[13]>defeatAchiOdulSeviyeleri[13]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[13]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[13]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[13]!=5){
									AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[13]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[13]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[13];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi13")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[13]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[13]]+" "+KALocalization.Get("Harpy")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[13]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[13]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Harpy")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[13]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[13]]+" "+KALocalization.Get("Harpy")+"s\n("+defeatAchiOdulMerkezPuanlari[13]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[13]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Harpy")+"s";
								}
							}
						}

					}

					// Defeat achievement 14 is page 2, row 2, and uses the key Dark Ogre.
					if(tamamlananDefeatAchiSeviyeleri[14]>defeatAchiOdulSeviyeleri[14]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi14")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[14]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[14],defeatAchiOdulSeviyeleri[14]);

							OdulVerDefeatAchi(14);

							if(tamamlananDefeatAchiSeviyeleri[14]>defeatAchiOdulSeviyeleri[14]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[14]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[14]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[14]!=5){
									AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[14]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[14]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[14];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi14")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[14]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[14]]+" "+KALocalization.Get("Dark Ogre")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[14]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[14]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Dark Ogre")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[14]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[14]]+" "+KALocalization.Get("Dark Ogre")+"s\n("+defeatAchiOdulMerkezPuanlari[14]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[14]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Dark Ogre")+"s";
								}
							}
						}

					}

					// Defeat achievement 15 is page 2, row 3, and uses the key Haydut.
					if(tamamlananDefeatAchiSeviyeleri[15]>defeatAchiOdulSeviyeleri[15]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi15")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[15]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[15],defeatAchiOdulSeviyeleri[15]);

							OdulVerDefeatAchi(15);

							if(tamamlananDefeatAchiSeviyeleri[15]>defeatAchiOdulSeviyeleri[15]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[15]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[15]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[15]!=5){
									AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[15]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[15]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[15];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi15")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[15]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[15]]+" "+KALocalization.Get("Haydut")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[15]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[15]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Haydut")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[15]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[15]]+" "+KALocalization.Get("Haydut")+"s\n("+defeatAchiOdulMerkezPuanlari[15]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[15]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Haydut")+"s";
								}
							}
						}

					}

					// Defeat achievement 16 is page 2, row 4, and uses the key Kurt.
					if(tamamlananDefeatAchiSeviyeleri[16]>defeatAchiOdulSeviyeleri[16]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi16")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[16]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[16],defeatAchiOdulSeviyeleri[16]);

							OdulVerDefeatAchi(16);

							if(tamamlananDefeatAchiSeviyeleri[16]>defeatAchiOdulSeviyeleri[16]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[16]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[16]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[16]!=5){
									AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[16]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[16]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[16];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi16")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[16]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[16]]+" "+KALocalization.Get("Kurt")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[16]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[16]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Kurt")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[16]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[16]]+" "+KALocalization.Get("Kurt")+"s\n("+defeatAchiOdulMerkezPuanlari[16]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[16]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Kurt")+"s";
								}
							}
						}

					}

					// Defeat achievement 17 is the last row of page 2 (row 5) and uses the key
					// Ayi.
					if(tamamlananDefeatAchiSeviyeleri[17]>defeatAchiOdulSeviyeleri[17]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi17")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[17]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[17],defeatAchiOdulSeviyeleri[17]);

							OdulVerDefeatAchi(17);

							if(tamamlananDefeatAchiSeviyeleri[17]>defeatAchiOdulSeviyeleri[17]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[17]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[17]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[17]!=5){
									AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[17]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[17]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[17];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi17")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[17]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[17]]+" "+KALocalization.Get("Ayi")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[17]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[17]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Ayi")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[17]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[17]]+" "+KALocalization.Get("Ayi")+"s\n("+defeatAchiOdulMerkezPuanlari[17]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[17]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Ayi")+"s";
								}
							}
						}

					}

					break;
				// Page 3 holds defeat indices 18 to 22, which are only five rows (0 to 4) of
				// AchievementPanel child 3. No sixth row is read on this page.
				case 3: //en çok bitirilen düşmanlar devamı

					// Defeat achievement 18 is page 3, row 0 (18 = 6 × 3 + 0), and uses the key
					// SpiritGuardian.
					if(tamamlananDefeatAchiSeviyeleri[18]>defeatAchiOdulSeviyeleri[18]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi18")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[18]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[18],defeatAchiOdulSeviyeleri[18]);

							OdulVerDefeatAchi(18);

							if(tamamlananDefeatAchiSeviyeleri[18]>defeatAchiOdulSeviyeleri[18]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[18]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[18]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[18]!=5){
									AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[18]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[18]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[18];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi18")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[18]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[18]]+" "+KALocalization.Get("SpiritGuardian")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[18]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[18]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("SpiritGuardian")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[18]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[18]]+" "+KALocalization.Get("SpiritGuardian")+"s\n("+defeatAchiOdulMerkezPuanlari[18]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[18]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("SpiritGuardian")+"s";
								}
							}
						}

					}

					// Defeat achievement 19 is page 3, row 1, and uses the key Vehimorse.
					if(tamamlananDefeatAchiSeviyeleri[19]>defeatAchiOdulSeviyeleri[19]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi19")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[19]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[19],defeatAchiOdulSeviyeleri[19]);

							OdulVerDefeatAchi(19);

							if(tamamlananDefeatAchiSeviyeleri[19]>defeatAchiOdulSeviyeleri[19]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[19]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[19]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[19]!=5){
									AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[19]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[19]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[19];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi19")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[19]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[19]]+" "+KALocalization.Get("Vehimorse")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[19]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[19]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Vehimorse")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[19]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[19]]+" "+KALocalization.Get("Vehimorse")+"s\n("+defeatAchiOdulMerkezPuanlari[19]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[19]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Vehimorse")+"s";
								}
							}
						}

					}

					// Defeat achievement 20 is page 3, row 2, and uses the key Hellhound.
					if(tamamlananDefeatAchiSeviyeleri[20]>defeatAchiOdulSeviyeleri[20]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi20")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[20]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[20],defeatAchiOdulSeviyeleri[20]);

							OdulVerDefeatAchi(20);

							if(tamamlananDefeatAchiSeviyeleri[20]>defeatAchiOdulSeviyeleri[20]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[20]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[20]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[20]!=5){
									AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[20]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[20]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[20];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi20")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[20]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[20]]+" "+KALocalization.Get("Hellhound")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[20]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[20]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Hellhound")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[20]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[20]]+" "+KALocalization.Get("Hellhound")+"s\n("+defeatAchiOdulMerkezPuanlari[20]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[20]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Hellhound")+"s";
								}
							}
						}

					}

					// Defeat achievement 21 is page 3, row 3, and uses the key Banshee.
					if(tamamlananDefeatAchiSeviyeleri[21]>defeatAchiOdulSeviyeleri[21]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi21")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[21]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[21],defeatAchiOdulSeviyeleri[21]);

							OdulVerDefeatAchi(21);

							if(tamamlananDefeatAchiSeviyeleri[21]>defeatAchiOdulSeviyeleri[21]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[21]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[21]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[21]!=5){
									AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[21]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[21]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[21];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi21")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[21]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[21]]+" "+KALocalization.Get("Banshee")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[21]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[21]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Banshee")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[21]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[21]]+" "+KALocalization.Get("Banshee")+"s\n("+defeatAchiOdulMerkezPuanlari[21]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[21]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Banshee")+"s";
								}
							}
						}

					}

					// Defeat achievement 22 is the last defeat row, page 3, row 4, and uses the
					// key Terrifying Monster.
					if(tamamlananDefeatAchiSeviyeleri[22]>defeatAchiOdulSeviyeleri[22]){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi22")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							defeatAchiOdulSeviyeleri[22]+=1;
							ObscuredPrefs.SetInt(defeatAchiOdulSeviyeKeyleri[22],defeatAchiOdulSeviyeleri[22]);

							OdulVerDefeatAchi(22);

							if(tamamlananDefeatAchiSeviyeleri[22]>defeatAchiOdulSeviyeleri[22]){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text=(defeatAchiOdulMerkezPuanlari[22]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[22]])+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(tamamlananDefeatAchiSeviyeleri[22]!=5){
									AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text=yenilenDusmanMiktarlari[22]+" / "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[22]];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+tamamlananDefeatAchiSeviyeleri[22];


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardDefeatAchi22")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(tamamlananDefeatAchiSeviyeleri[22]!=5){
									AchiAciklama.text=defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[22]]+" "+KALocalization.Get("Terrifying Monster")+" "+KALocalization.Get("Kill")+"\n("+defeatAchiOdulMerkezPuanlari[22]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[22]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Terrifying Monster")+" "+KALocalization.Get("Kill");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(tamamlananDefeatAchiSeviyeleri[22]!=5){
									AchiAciklama.text=KALocalization.Get("Kill")+" "+defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[22]]+" "+KALocalization.Get("Terrifying Monster")+"s\n("+defeatAchiOdulMerkezPuanlari[22]*defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[22]]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kill")+" 100 "+KALocalization.Get("Terrifying Monster")+"s";
								}
							}
						}
					}

					break;
				// Page 4 has three ranked rows (crates, travel, quests) kept in single fields with
				// fixed save keys, plus a one-time main-story row. The ranked rows pay before
				// raising the claimed level, which is the reverse of the defeat rows.
				case 4: //giriş aktivite achı, sonraki aktivite achieventları
					// The crate row is page 4, row 0. kirilabilirKutuAchiSeviyesi is the completed
					// rank and kirilabilirKutuAchiOdulSeviyesi the paid rank, with the same rule
					// that a claim is possible only while completed is greater than paid.
					if(kirilabilirKutuAchiSeviyesi>kirilabilirKutuAchiOdulSeviyesi){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardKutuAchi")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							OdulVerKutuAchi();
							// The claimed level is raised only after OdulVerKutuAchi has read it.
							// If these two lines were swapped, the press would pay the next rank's
							// amount instead of the one the row showed.
							kirilabilirKutuAchiOdulSeviyesi+=1;
							ObscuredPrefs.SetInt("KirilabilirKutuAchiOdulSeviye",kirilabilirKutuAchiOdulSeviyesi);

							
							if(kirilabilirKutuAchiSeviyesi>kirilabilirKutuAchiOdulSeviyesi){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled=false;
								// The amount for the next unpaid rank is read directly from
								// kirilabilirKutuAchiOdulMiktarlari at the claimed level, not
								// built as a product as in the defeat rows.
								AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text=kirilabilirKutuAchiOdulMiktarlari[kirilabilirKutuAchiOdulSeviyesi]+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled=true;
								// As in the defeat rows, the requirement table is read only below
								// rank 5. A finished row shows the literal 100 / 100.
								if(kirilabilirKutuAchiSeviyesi!=5){
									// Here claimed equals completed, so indexing the requirement
									// by the claimed level gives the same entry the description
									// below gets from the completed level.
									AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text=kirilanKutuMiktari+" / "+kirilabilirKutuGerekliMiktarlar[kirilabilirKutuAchiOdulSeviyesi];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+kirilabilirKutuAchiSeviyesi;


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardKutuAchi")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(kirilabilirKutuAchiSeviyesi!=5){
									// The crate description uses the keys Kutu and Kir. Both the
									// requirement and the reward are read at the completed rank,
									// so they describe the rank being worked toward.
									AchiAciklama.text=kirilabilirKutuGerekliMiktarlar[kirilabilirKutuAchiSeviyesi]+" "+KALocalization.Get("Kutu")+" "+KALocalization.Get("Kir")+"\n("+kirilabilirKutuAchiOdulMiktarlari[kirilabilirKutuAchiSeviyesi]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Kutu")+" "+KALocalization.Get("Kir");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(kirilabilirKutuAchiSeviyesi!=5){
									AchiAciklama.text=KALocalization.Get("Kir")+" "+kirilabilirKutuGerekliMiktarlar[kirilabilirKutuAchiSeviyesi]+" "+KALocalization.Get("Kutu")+"s\n("+kirilabilirKutuAchiOdulMiktarlari[kirilabilirKutuAchiSeviyesi]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Kir")+" 100 "+KALocalization.Get("Kutu")+"s";
								}
							}
						}

					}



					// The travel row is page 4, row 1, and follows the crate pattern: payment at
					// the claimed level first, then the raise and the save under
					// TravelAchiOdulSeviyesi.
					if(travelAchiSeviyesi>travelAchiOdulSeviyesi){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardTravelAchi")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							OdulVerTravelAchi();
							travelAchiOdulSeviyesi+=1;
							ObscuredPrefs.SetInt("TravelAchiOdulSeviyesi",travelAchiOdulSeviyesi);

							
							if(travelAchiSeviyesi>travelAchiOdulSeviyesi){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled=false;
								// This shows the reward for the next unpaid travel rank, read at
								// the level just raised.
								AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text=travelAchiOdulMiktarlari[travelAchiOdulSeviyesi]+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(travelAchiSeviyesi!=5){
									// Mathf.Round rounds the travelled distance to a whole number
									// for display only. For example, 123.6 shows as 124, and the
									// value in oyuncuHareket is not changed.
									AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text=Mathf.Round(oyuncuHareket.seyahatEdilenMesafe)+" / "+travelAchiGerekliMiktarlar[travelAchiOdulSeviyesi];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+travelAchiSeviyesi;


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardTravelAchi")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(travelAchiSeviyesi!=5){
									// The travel description uses the keys Metre and Travel, with
									// the same Turkish and English word orders as the other rows.
									AchiAciklama.text=travelAchiGerekliMiktarlar[travelAchiSeviyesi]+" "+KALocalization.Get("Metre")+" "+KALocalization.Get("Travel")+"\n("+travelAchiOdulMiktarlari[travelAchiSeviyesi]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Metre")+" "+KALocalization.Get("Travel");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(travelAchiSeviyesi!=5){
									AchiAciklama.text=KALocalization.Get("Travel")+" "+travelAchiGerekliMiktarlar[travelAchiSeviyesi]+" "+KALocalization.Get("Metre")+"s\n("+travelAchiOdulMiktarlari[travelAchiSeviyesi]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Travel")+" 100 "+KALocalization.Get("Metre")+"s";
								}
							}
						}

					}

					// The quest row is page 4, row 2. Its claimed level is saved under
					// GorevAchiOdulSeviyesi, and progress comes from
					// oyuncuGorevKontrol.tamamlananGorevSayisi.
					if(gorevAchiSeviyesi>gorevAchiOdulSeviyesi){ 
						//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
						if(InputManager.GetButtonDown("ClaimRewardGorevAchi")){
							//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
							OdulVerGorevAchi();
							gorevAchiOdulSeviyesi+=1;
							ObscuredPrefs.SetInt("GorevAchiOdulSeviyesi",gorevAchiOdulSeviyesi);

							
							if(gorevAchiSeviyesi>gorevAchiOdulSeviyesi){
								//odul alindiktan sonra hala tamamlanan achi seviyesi varsa
								AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled=true;
								AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text=gorevAchiOdulMiktarlari[gorevAchiOdulSeviyesi]+KALocalization.Get("Altin");

							}else{
								AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled=false;
								AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled=true;
								if(gorevAchiSeviyesi!=5){
									// Unlike the crate and travel rows, this requirement is
									// indexed by the completed level. After the claim the two
									// levels are equal, so it is the same entry.
									AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text=Mathf.Round(oyuncuGorevKontrol.tamamlananGorevSayisi)+" / "+gorevAchiGerekliMiktarlar[gorevAchiSeviyesi];
								}else{//5 seviyede max achi
									AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text="100 / 100";
								}


								AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text=KALocalization.Get("Rank")+" "+gorevAchiSeviyesi;


							}
						}
					}else{
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardGorevAchi")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;

							if(KALocalization.language=="TURKISH"){
								if(gorevAchiSeviyesi!=5){
									// The quest description uses the keys Gorev and Tamamla, with
									// the requirement and reward read at the completed rank.
									AchiAciklama.text=gorevAchiGerekliMiktarlar[gorevAchiSeviyesi]+" "+KALocalization.Get("Gorev")+" "+KALocalization.Get("Tamamla")+"\n("+gorevAchiOdulMiktarlari[gorevAchiSeviyesi]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text="100 "+KALocalization.Get("Gorev")+" "+KALocalization.Get("Tamamla");
								}
							}else if(KALocalization.language=="ENGLISH"){
								if(gorevAchiSeviyesi!=5){
									AchiAciklama.text=KALocalization.Get("Tamamla")+" "+gorevAchiGerekliMiktarlar[gorevAchiSeviyesi]+" "+KALocalization.Get("Gorev")+"s\n("+gorevAchiOdulMiktarlari[gorevAchiSeviyesi]+" "+KALocalization.Get("Altin")+")";
								}else{//5 seviyede max achi
									AchiAciklama.text=KALocalization.Get("Tamamla")+" 100 "+KALocalization.Get("Gorev")+"s";
								}
							}
						}

					}

					// The main-story row has a single one-time reward and no ranks. It is
					// claimable only when anaGorevTamamlandiMi is 1 and anaGorevAchiOdulAlindiMi
					// is 0. Any other value of the first flag counts as not finished.
					if(oyuncuGorevKontrol.anaGorevTamamlandiMi==1){//tamamlanmış olmalı ki verilebilsin
						if(anaGorevAchiOdulAlindiMi==0){//ödülü alınmış mı?
							//odul almanın etkili olabilmesi için yeni bir seviye varsa ve almadı ise
							if(InputManager.GetButtonDown("ClaimRewardAnaGorevAchi")){
								//ödül alma işlemi, her seferinde 1 seviyelik ödül verilecek
								OdulVerAnaGorevAchi();
								// The flag is set to 1 and saved right after paying. The next
								// press therefore falls into the already-claimed branch and shows
								// only the finish-the-story text.
								anaGorevAchiOdulAlindiMi=1;
								ObscuredPrefs.SetInt("AnaGorevAchiOdulAlindiMi",anaGorevAchiOdulAlindiMi);
								// The row is laid out again, so it stops offering the gold it just paid.
								DuzenleAchiPanelSayfa4();
							}
						}else{//ödülü alınmış ise
							//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
							if(InputManager.GetButtonDown("ClaimRewardAnaGorevAchi")){
								audio.clip=null;
								audio.clip=sfxButton[0];
								audio.Play();
								AchiAciklama.transform.parent.gameObject.SetActive(true);
								achiAciklamaAktifMi=true;
								// Once the reward is claimed, the overlay leaves out the 1500
								// reward line that the not-yet-finished branch adds.
								AchiAciklama.text=KALocalization.Get("AnaHikayeyiBitir");
							}
						}
					}else{//tamıamlanmamış ise
						//ödül alınmaya çalışıyorsa ama ödül alınacak bir achi yoksa
						if(InputManager.GetButtonDown("ClaimRewardAnaGorevAchi")){
							audio.clip=null;
							audio.clip=sfxButton[0];
							audio.Play();
							AchiAciklama.transform.parent.gameObject.SetActive(true);
							achiAciklamaAktifMi=true;
							// The 1500 shown here is written as literal text, separate from the
							// 1500 that OdulVerAnaGorevAchi pays. Changing the reward means
							// changing both.
							AchiAciklama.text=KALocalization.Get("AnaHikayeyiBitir")+"\n(1500 "+KALocalization.Get("Altin")+")";
						}
					}

					break;
				// acikOlanAchiPanelIndexi can be -1, as the checks further down allow. With such a
				// value no claim button is read at all.
				default:
					break;
				}

			}
			
		}

		// This block runs whether the panel is open or closed. Its button jumps to the earned
		// page, and otherwise the counter below hides the notice.
		if(achiKazanildiUyariAktifMi==true){

			if(InputManager.GetButtonDown("KazanilanAchiyeGit")){
				audio.clip=null;
				audio.clip=sfxButton[0];
				audio.Play();
				// The jump can start from gameplay: GamePanel is parked and disabled, and the
				// general menu is brought to the origin. Then the achievements panel is opened
				// there as menu slot 3.
				GamePanel.localPosition=cokUzakKonum;
				GamePanel.gameObject.SetActive(false);
				GenelMenuManager.GenelMenuPanel.gameObject.SetActive(true);
				GenelMenuManager.GenelMenuPanel.localPosition=Vector3.zero;
				AchievementPanel.gameObject.SetActive(true);
				AchievementPanel.localPosition=new Vector3(0,-7.7f,0);
				GenelMenuManager.seciliPanelIndexi=3;
				// The old pages here are only moved away, not deactivated, which differs from page
				// changes inside the panel.
				AchievementPanel.transform.GetChild(0).localPosition=cokUzakKonum;
				if(acikOlanAchiPanelIndexi!=-1)AchievementPanel.transform.GetChild(acikOlanAchiPanelIndexi).localPosition=cokUzakKonum;
				// suAndaGosterilenAchiSayfaIndexi picks which of the five page children (0 to 4)
				// is shown. It must stay in that range or GetChild throws. Child 0 and the page
				// open before are parked far away first, so only the earned page sits at the
				// origin.
				AchievementPanel.transform.GetChild(suAndaGosterilenAchiSayfaIndexi).gameObject.SetActive(true);
				AchievementPanel.transform.GetChild(suAndaGosterilenAchiSayfaIndexi).transform.localPosition=Vector3.zero;


				// The open flag and the time freeze are set here as well, so from the next frame
				// the open branch above handles paging and claims.
				achiPaneliAcikMi=true;
				Time.timeScale=0;
				// The open-page index follows the earned page, so next and previous continue from
				// it, and GecisYapAchiPanelden later hides that page.
				acikOlanAchiPanelIndexi=suAndaGosterilenAchiSayfaIndexi;
				ToplamAltinText.gameObject.SetActive(true);
				ToplamAltinText.text=oyuncuUI.SkorInt.ToString("N0").Replace(",",".");
				
				// Hiding matches the timeout further down: the image is turned off, child 0 is
				// shrunk to zero size, and child 1 text is turned off.
				AchiKazanildiUyari.enabled=false;
				AchiKazanildiUyari.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta=new Vector2(0,0);
				AchiKazanildiUyari.transform.GetChild(1).GetComponent<Text>().enabled=false;
				
				// Clearing the flag still lets the counter lines below run once in this frame,
				// because they sit inside the same block. They add this frame's Time.deltaTime to
				// the freshly reset counter, and GosterUyariAchiKazanildi sets it back to 0 before
				// the next notice.
				sayacAchiUyariKazanildi=0;
				achiKazanildiUyariAktifMi=false;

				// Only the earned page is redrawn. Values 0 to 4 are covered, and any other value
				// redraws nothing.
				switch(suAndaGosterilenAchiSayfaIndexi){
				case 0:
					DuzenleAchiPanelSayfa0();
					break;
				case 1:
					DuzenleAchiPanelSayfa1();
					break;
				case 2:
					DuzenleAchiPanelSayfa2();
					break;
				case 3:
					DuzenleAchiPanelSayfa3();
					break;
				case 4:
					DuzenleAchiPanelSayfa4();
					break;
				}

			}

			// Time.deltaTime is scaled, so while time is frozen at 0 the counter does not move and
			// the notice stays up. With normal time at a steady 60 frames a second, it passes 5
			// after about 300 frames.
			sayacAchiUyariKazanildi+=Time.deltaTime;
			// The test is strictly greater than 5, so a counter landing exactly on 5 waits one
			// more frame before the notice hides.
			if(sayacAchiUyariKazanildi>5){
				AchiKazanildiUyari.enabled=false;
				AchiKazanildiUyari.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta=new Vector2(0,0);
				AchiKazanildiUyari.transform.GetChild(1).GetComponent<Text>().enabled=false;

				// The counter and flag are reset together, so this block stops running until
				// GosterUyariAchiKazanildi raises a new notice.
				sayacAchiUyariKazanildi=0;
				achiKazanildiUyariAktifMi=false;
			}
		}

	}

	/// <summary>
	/// Pays a defeat rank into the gold. The caller has already raised the claimed level, so the
	/// rank the row showed is the one below it: centre points times that rank's required amount.
	/// </summary>
	void OdulVerDefeatAchi (int dusmanIndexi) {
		// The claimed level here is at least 1 because the caller has just raised it, so the index
		// runs from 0 to 4. Example: a claim that raises the level from 1 to 2 pays centre points
		// × required[1]. With centre points 4 and required[1] = 25, that is 100 gold.
		OdeAltin(defeatAchiOdulMerkezPuanlari[dusmanIndexi]*defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[dusmanIndexi]-1]);
	}

	// Crates, travel and quests pay before their claimed level is raised, so the amount is read at
	// the claimed level, the same entry the row showed.
	void OdulVerKutuAchi () {
		// kirilabilirKutuAchiOdulMiktarlari holds the full gold for each rank, so no
		// multiplication is needed. With the claimed level at 0, the first entry is paid, and the
		// caller then raises the level to 1.
		OdeAltin(kirilabilirKutuAchiOdulMiktarlari[kirilabilirKutuAchiOdulSeviyesi]);
	}

	/// <summary>
	/// This is called only from the travel row's claim branch, before travelAchiOdulSeviyesi is
	/// raised.
	/// </summary>
	void OdulVerTravelAchi () {
		// The amount comes straight from the table at the current claimed level. It is the same
		// entry the row showed as its waiting reward.
		OdeAltin(travelAchiOdulMiktarlari[travelAchiOdulSeviyesi]);
	}

	/// <summary>
	/// This is called only from the quest row's claim branch, before gorevAchiOdulSeviyesi is
	/// raised.
	/// </summary>
	void OdulVerGorevAchi () {
		// This reads the quest reward table at the current claimed level, so the first claim pays
		// entry 0.
		OdeAltin(gorevAchiOdulMiktarlari[gorevAchiOdulSeviyesi]);
	}

	// The main story pays the fixed 1500 its row shows.
	void OdulVerAnaGorevAchi () {
		// This amount has no table and no saved level. Only the anaGorevAchiOdulAlindiMi flag set
		// by the caller stops it from being paid twice.
		OdeAltin(1500);
	}

	// The gold is saved and the total on the panel redrawn at once.
	void OdeAltin (int miktar) {
		// Every payout in this class ends here: the defeat, crate, travel, quest and main-story
		// payers all call OdeAltin.
		oyuncuUI.SkorInt+=miktar;
		// The total is stored through ObscuredPrefs like the claimed levels, so the gold and the
		// claim that paid it are written in the same frame.
		ObscuredPrefs.SetInt("SkorInt",oyuncuUI.SkorInt);
		// The total uses the same display format as on opening, so the shown value keeps its dot
		// grouping after a payout.
		ToplamAltinText.text=oyuncuUI.SkorInt.ToString("N0").Replace(",",".");
	}

	/// <summary>
	/// Shows the "achievement earned" notice the opposite way Update hides it: image on, child 0
	/// (the jump button) back to its size, child 1 text on. The caller writes the achievement's
	/// name into child 1 and the page to jump to. Update hides it after five scaled seconds.
	/// </summary>
	public void GosterUyariAchiKazanildi () {
		// The GameObject is activated as well as the image being enabled. The hiding code only
		// disables parts and never deactivates the object, so this covers a notice that starts
		// inactive.
		AchiKazanildiUyari.gameObject.SetActive(true);
		AchiKazanildiUyari.enabled=true;
		// 50 by 50 is the only non-zero size this class gives that child. Hiding sets it to 0 by
		// 0, so a different button size must be set here.
		AchiKazanildiUyari.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta=new Vector2(50,50);
		AchiKazanildiUyari.transform.GetChild(1).GetComponent<Text>().enabled=true;

		// Resetting the counter gives each new notice its full time, even if an earlier notice was
		// still showing.
		sayacAchiUyariKazanildi=0;
		achiKazanildiUyariAktifMi=true;

		// The notice sound uses the same AudioSource as the button clicks, so it cuts off any
		// click still playing.
		audio.clip=null;
		audio.clip=AchiKazanildiSesi;
		audio.Play();
	}

	/// <summary>
	/// Leaves the achievements screen for another screen of the general menu: the description
	/// overlay and the open page are closed, the panel is parked and disabled, and the total gold
	/// text is hidden. Time stays as the next screen sets it.
	/// </summary>
	public void GecisYapAchiPanelden () {
		// The overlay flag is cleared first, so a reopened panel starts with paging and claims
		// active instead of stuck behind an overlay that is no longer shown.
		achiAciklamaAktifMi=false;
		AchiAciklama.transform.parent.gameObject.SetActive(false);
		// An index of -1 means no page is recorded as open. GetChild needs a value from 0 to 4, so
		// the page is hidden only when the index is valid.
		if(acikOlanAchiPanelIndexi!=-1){
			AchievementPanel.transform.GetChild(acikOlanAchiPanelIndexi).transform.localPosition=cokUzakKonum;
			AchievementPanel.transform.GetChild(acikOlanAchiPanelIndexi).gameObject.SetActive(false);
		}
		// acikOlanAchiPanelIndexi is left unchanged here. The next open through the buttons sets
		// it to 0, and the jump from the notice sets it to the earned page.
		AchievementPanel.localPosition=cokUzakKonum;
		AchievementPanel.gameObject.SetActive(false);
		// Clearing achiPaneliAcikMi sends Update back to listening only for the three open buttons
		// and the notice.
		achiPaneliAcikMi=false;
		// The total gold text is hidden along with the panel, because opening or jumping turns it
		// back on each time.
		ToplamAltinText.gameObject.SetActive(false);
	}
}
