/*
 * Refreshes the six rows on the first page of the achievement panel from the shared
 * per-achievement arrays of this partial class. Achievement indices 6 through 11 map in order to
 * children 0 through 5 of the panel's second child. Each row has two states. If a reward is
 * waiting, it shows a claim text and a reward amount. Otherwise it shows progress against the next
 * requirement and the current rank. The arrays must be filled before this runs, because it reads
 * them directly and builds every string from them.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;


public partial class AchievementsManager : MonoBehaviour {


	/// <summary>
	/// Shows either the reward state or the progress state for each row, based on completed level
	/// against rewarded level. The row transform is expected to have children 0, 1 and 3 carrying
	/// Text components. Calling it again simply redraws from the current array values.
	/// </summary>
	void DuzenleAchiPanelSayfa1 (){
		// Strictly greater means at least one completed level has not been rewarded yet. When the
		// two levels are equal, the row falls to the progress branch.
		if (tamamlananDefeatAchiSeviyeleri [6] > defeatAchiOdulSeviyeleri [6]) {
			// Child 0 and child 1 are switched in opposite directions, so only one of the two
			// texts is visible at a time.
			AchievementPanel.transform.GetChild (1).transform.GetChild (0).transform.GetChild (0).GetComponent<Text> ().enabled = true;
			AchievementPanel.transform.GetChild (1).transform.GetChild (0).transform.GetChild (1).GetComponent<Text> ().enabled = false;
			// The reward is the achievement's multiplier times the requirement at the rewarded
			// level, not at the completed level. For example, with a multiplier of 10, a rewarded
			// level of 2 and defeatAchiGerekenMiktarlar[2] equal to 50, this shows 500 followed by
			// the localized "Altin" text.
			AchievementPanel.transform.GetChild (1).transform.GetChild (0).transform.GetChild (3).GetComponent<Text> ().text = (defeatAchiOdulMerkezPuanlari [6] * defeatAchiGerekenMiktarlar [defeatAchiOdulSeviyeleri [6]]) + KALocalization.Get("Altin");
		} else {
			// In the progress state the claim text is hidden and the counter text in child 1 is
			// shown instead.
			AchievementPanel.transform.GetChild (1).transform.GetChild (0).transform.GetChild (0).GetComponent<Text> ().enabled = false;
			AchievementPanel.transform.GetChild (1).transform.GetChild (0).transform.GetChild (1).GetComponent<Text> ().enabled = true;
			// Level 5 is handled separately, so defeatAchiGerekenMiktarlar is not indexed at 5.
			// Below 5, the counter compares the defeated count with the requirement for the next
			// level, such as 30 / 50 at level 2 when that entry is 50.
			if (tamamlananDefeatAchiSeviyeleri [6] != 5) {
				AchievementPanel.transform.GetChild (1).transform.GetChild (0).transform.GetChild (1).GetComponent<Text> ().text = yenilenDusmanMiktarlari[6] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[6]];
			} else {
				// At level 5 the counter is a fixed full bar and does not use the real counts.
				AchievementPanel.transform.GetChild (1).transform.GetChild (0).transform.GetChild (1).GetComponent<Text> ().text =  "100 / 100";
			}
			// Child 3 holds the reward amount in the other branch and the rank label here, so it
			// always carries one of the two.
			AchievementPanel.transform.GetChild (1).transform.GetChild (0).transform.GetChild (3).GetComponent<Text> ().text = KALocalization.Get("Rank")+ " " + tamamlananDefeatAchiSeviyeleri [6];
		}
		// Same logic for achievement 7 on row child 1: reward uses the rewarded level, progress
		// uses the completed level, and level 5 gets the fixed counter.
		if (tamamlananDefeatAchiSeviyeleri [7] > defeatAchiOdulSeviyeleri [7]) {
			AchievementPanel.transform.GetChild (1).transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().enabled = true;
			AchievementPanel.transform.GetChild (1).transform.GetChild (1).transform.GetChild (1).GetComponent<Text> ().enabled = false;
			AchievementPanel.transform.GetChild (1).transform.GetChild (1).transform.GetChild (3).GetComponent<Text> ().text = (defeatAchiOdulMerkezPuanlari [7] * defeatAchiGerekenMiktarlar [defeatAchiOdulSeviyeleri [7]]) + KALocalization.Get("Altin");
		} else {
			AchievementPanel.transform.GetChild (1).transform.GetChild (1).transform.GetChild (0).GetComponent<Text> ().enabled = false;
			AchievementPanel.transform.GetChild (1).transform.GetChild (1).transform.GetChild (1).GetComponent<Text> ().enabled = true;
			if (tamamlananDefeatAchiSeviyeleri [7] != 5) {
				AchievementPanel.transform.GetChild (1).transform.GetChild (1).transform.GetChild (1).GetComponent<Text> ().text = yenilenDusmanMiktarlari[7] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[7]];
			} else {
				AchievementPanel.transform.GetChild (1).transform.GetChild (1).transform.GetChild (1).GetComponent<Text> ().text =  "100 / 100";
			}
			// The rank shown is the completed level, which can be 0 before any level is reached.
			AchievementPanel.transform.GetChild (1).transform.GetChild (1).transform.GetChild (3).GetComponent<Text> ().text = KALocalization.Get("Rank")+ " " + tamamlananDefeatAchiSeviyeleri [7];
		}
		// Achievement 8 drives row child 2, with the same claim and progress rules as above.
		if (tamamlananDefeatAchiSeviyeleri [8] > defeatAchiOdulSeviyeleri [8]) {
			AchievementPanel.transform.GetChild (1).transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ().enabled = true;
			AchievementPanel.transform.GetChild (1).transform.GetChild (2).transform.GetChild (1).GetComponent<Text> ().enabled = false;
			AchievementPanel.transform.GetChild (1).transform.GetChild (2).transform.GetChild (3).GetComponent<Text> ().text = (defeatAchiOdulMerkezPuanlari [8] * defeatAchiGerekenMiktarlar [defeatAchiOdulSeviyeleri [8]]) + KALocalization.Get("Altin");
		} else {
			AchievementPanel.transform.GetChild (1).transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ().enabled = false;
			AchievementPanel.transform.GetChild (1).transform.GetChild (2).transform.GetChild (1).GetComponent<Text> ().enabled = true;
			// The guard against level 5 protects the array read in the next line, as it does for
			// the other rows.
			if (tamamlananDefeatAchiSeviyeleri [8] != 5) {
				AchievementPanel.transform.GetChild (1).transform.GetChild (2).transform.GetChild (1).GetComponent<Text> ().text = yenilenDusmanMiktarlari[8] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[8]];
			} else {
				AchievementPanel.transform.GetChild (1).transform.GetChild (2).transform.GetChild (1).GetComponent<Text> ().text =  "100 / 100";
			}
			AchievementPanel.transform.GetChild (1).transform.GetChild (2).transform.GetChild (3).GetComponent<Text> ().text = KALocalization.Get("Rank")+ " " + tamamlananDefeatAchiSeviyeleri [8];
		}
		// Achievement 9 drives row child 3, following the same two-state pattern.
		if (tamamlananDefeatAchiSeviyeleri [9] > defeatAchiOdulSeviyeleri [9]) {
			AchievementPanel.transform.GetChild (1).transform.GetChild (3).transform.GetChild (0).GetComponent<Text> ().enabled = true;
			AchievementPanel.transform.GetChild (1).transform.GetChild (3).transform.GetChild (1).GetComponent<Text> ().enabled = false;
			// Rewarded levels that lag several steps behind still show the amount for the lowest
			// unclaimed level only.
			AchievementPanel.transform.GetChild (1).transform.GetChild (3).transform.GetChild (3).GetComponent<Text> ().text = (defeatAchiOdulMerkezPuanlari [9] * defeatAchiGerekenMiktarlar [defeatAchiOdulSeviyeleri [9]]) + KALocalization.Get("Altin");
		} else {
			AchievementPanel.transform.GetChild (1).transform.GetChild (3).transform.GetChild (0).GetComponent<Text> ().enabled = false;
			AchievementPanel.transform.GetChild (1).transform.GetChild (3).transform.GetChild (1).GetComponent<Text> ().enabled = true;
			if (tamamlananDefeatAchiSeviyeleri [9] != 5) {
				AchievementPanel.transform.GetChild (1).transform.GetChild (3).transform.GetChild (1).GetComponent<Text> ().text = yenilenDusmanMiktarlari[9] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[9]];
			} else {
				AchievementPanel.transform.GetChild (1).transform.GetChild (3).transform.GetChild (1).GetComponent<Text> ().text =  "100 / 100";
			}
			AchievementPanel.transform.GetChild (1).transform.GetChild (3).transform.GetChild (3).GetComponent<Text> ().text = KALocalization.Get("Rank")+ " " + tamamlananDefeatAchiSeviyeleri [9];
		}
		// Achievement 10 drives row child 4 with identical rules.
		if (tamamlananDefeatAchiSeviyeleri [10] > defeatAchiOdulSeviyeleri [10]) {
			AchievementPanel.transform.GetChild (1).transform.GetChild (4).transform.GetChild (0).GetComponent<Text> ().enabled = true;
			AchievementPanel.transform.GetChild (1).transform.GetChild (4).transform.GetChild (1).GetComponent<Text> ().enabled = false;
			AchievementPanel.transform.GetChild (1).transform.GetChild (4).transform.GetChild (3).GetComponent<Text> ().text = (defeatAchiOdulMerkezPuanlari [10] * defeatAchiGerekenMiktarlar [defeatAchiOdulSeviyeleri [10]]) + KALocalization.Get("Altin");
		} else {
			AchievementPanel.transform.GetChild (1).transform.GetChild (4).transform.GetChild (0).GetComponent<Text> ().enabled = false;
			AchievementPanel.transform.GetChild (1).transform.GetChild (4).transform.GetChild (1).GetComponent<Text> ().enabled = true;
			if (tamamlananDefeatAchiSeviyeleri [10] != 5) {
				AchievementPanel.transform.GetChild (1).transform.GetChild (4).transform.GetChild (1).GetComponent<Text> ().text = yenilenDusmanMiktarlari[10] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[10]];
			} else {
				AchievementPanel.transform.GetChild (1).transform.GetChild (4).transform.GetChild (1).GetComponent<Text> ().text =  "100 / 100";
			}
			AchievementPanel.transform.GetChild (1).transform.GetChild (4).transform.GetChild (3).GetComponent<Text> ().text = KALocalization.Get("Rank")+ " " + tamamlananDefeatAchiSeviyeleri [10];
		}
		// Achievement 11 drives row child 5, the last row on this page.
		if (tamamlananDefeatAchiSeviyeleri [11] > defeatAchiOdulSeviyeleri [11]) {
			AchievementPanel.transform.GetChild (1).transform.GetChild (5).transform.GetChild (0).GetComponent<Text> ().enabled = true;
			AchievementPanel.transform.GetChild (1).transform.GetChild (5).transform.GetChild (1).GetComponent<Text> ().enabled = false;
			// The amount is an integer product concatenated with the localized suffix, with no
			// separator in between.
			AchievementPanel.transform.GetChild (1).transform.GetChild (5).transform.GetChild (3).GetComponent<Text> ().text = (defeatAchiOdulMerkezPuanlari [11] * defeatAchiGerekenMiktarlar [defeatAchiOdulSeviyeleri [11]]) + KALocalization.Get("Altin");
		} else {
			AchievementPanel.transform.GetChild (1).transform.GetChild (5).transform.GetChild (0).GetComponent<Text> ().enabled = false;
			AchievementPanel.transform.GetChild (1).transform.GetChild (5).transform.GetChild (1).GetComponent<Text> ().enabled = true;
			if (tamamlananDefeatAchiSeviyeleri [11] != 5) {
				AchievementPanel.transform.GetChild (1).transform.GetChild (5).transform.GetChild (1).GetComponent<Text> ().text = yenilenDusmanMiktarlari[11] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[11]];
			} else {
				AchievementPanel.transform.GetChild (1).transform.GetChild (5).transform.GetChild (1).GetComponent<Text> ().text =  "100 / 100";
			}
			// The rank label here is the last text set for this page, so after the call each row
			// shows either a reward amount or a rank.
			AchievementPanel.transform.GetChild (1).transform.GetChild (5).transform.GetChild (3).GetComponent<Text> ().text = KALocalization.Get("Rank")+ " " + tamamlananDefeatAchiSeviyeleri [11];
		}
	}
}
