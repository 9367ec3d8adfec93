/*
 * Fills the second page of AchievementPanel with the state of achievements 12 through 17. Each
 * achievement has one row under child 2 of the panel, and achievement n goes in row n minus 12.
 * For each row the code compares tamamlananDefeatAchiSeviyeleri with defeatAchiOdulSeviyeleri.
 * When the first is higher, the row shows its child 0 text and a gold reward in child 3; otherwise
 * it shows a progress count in child 1 and the rank in child 3. The method only reads the shared
 * arrays and writes Text components, so it should run after those arrays are up to date.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class AchievementsManager : MonoBehaviour {

    /// <summary>
    /// All six blocks follow the same pattern, and only the achievement index and the row index
    /// change between them, so a change to one block usually belongs in all six. Each row's
    /// children must stay in the order used here: 0 and 1 are toggled, 3 holds the reward or rank,
    /// and child 2 is never touched.
    /// </summary>
    void DuzenleAchiPanelSayfa2() {
        //Sayfa 2

        ///12
        if (tamamlananDefeatAchiSeviyeleri[12] > defeatAchiOdulSeviyeleri[12]) {
            // A reward is pending only when the completed level is strictly higher than
            // defeatAchiOdulSeviyeleri; if the two are equal, the row falls through to the
            // progress branch. Child 0 and child 1 are always toggled as a pair, so exactly one of
            // them ends up visible whichever branch runs.
            AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled = false;

            // The reward is defeatAchiOdulMerkezPuanlari[12] times the amount in
            // defeatAchiGerekenMiktarlar at the level held in defeatAchiOdulSeviyeleri[12]. The
            // localized "Altin" text is appended with no space, so a factor of 10 and an amount of
            // 50 give "500" followed directly by that text.
            AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = ((defeatAchiOdulMerkezPuanlari[12] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[12]]) + KALocalization.Get("Altin"));
        } else {
            // With no reward pending, child 0 is hidden and the progress text in child 1 is shown
            // in its place.
            AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled = true;
            // Level 5 takes the fixed branch, so in this branch defeatAchiGerekenMiktarlar is only
            // indexed by completed levels other than 5.
            if (tamamlananDefeatAchiSeviyeleri[12] != 5) { //max seviye değilse
                // The count from yenilenDusmanMiktarlari is set against the required amount found
                // at the current completed level. For example, level 2, a count of 37 and
                // defeatAchiGerekenMiktarlar[2] of 60 read "37 / 60".
                AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text = (yenilenDusmanMiktarlari[12] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[12]]);
            } else {
                // At level 5 the text is the fixed "100 / 100" whatever the actual count in
                // yenilenDusmanMiktarlari is.
                AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }

            // In this branch child 3 holds the localized "Rank" text plus the completed level
            // instead of a reward, so the same Text component changes meaning with the branch.
            AchievementPanel.transform.GetChild(2).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[12];
        }
        ///13
        if (tamamlananDefeatAchiSeviyeleri[13] > defeatAchiOdulSeviyeleri[13]) {
            // Row 1 of the page, driven by index 13 in every array; the rules match the row 0
            // block.
            AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled = false;

            // The reward level in defeatAchiOdulSeviyeleri[13], not the completed level, picks the
            // amount that is multiplied here.
            AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text = ((defeatAchiOdulMerkezPuanlari[13] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[13]]) + KALocalization.Get("Altin"));
        } else {
            AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled = true;
            // As in row 0, level 5 avoids the lookup by level and shows the fixed text.
            if (tamamlananDefeatAchiSeviyeleri[13] != 5) { //max seviye değilse
                AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text = (yenilenDusmanMiktarlari[13] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[13]]);
            } else {
                AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }
            AchievementPanel.transform.GetChild(2).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[13];
        }
        ///14
        if (tamamlananDefeatAchiSeviyeleri[14] > defeatAchiOdulSeviyeleri[14]) {
            // Row 2 of the page, driven by index 14; keep the row index and the array index moving
            // together when editing.
            AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled = false;

            AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text = ((defeatAchiOdulMerkezPuanlari[14] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[14]]) + KALocalization.Get("Altin"));
        } else {
            AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[14] != 5) { //max seviye değilse
                // The progress denominator here comes from the completed level in
                // tamamlananDefeatAchiSeviyeleri[14], while the reward text in the other branch
                // uses defeatAchiOdulSeviyeleri[14].
                AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = (yenilenDusmanMiktarlari[14] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[14]]);
            } else {
                AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }
            AchievementPanel.transform.GetChild(2).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[14];
        }
        ///15
        if (tamamlananDefeatAchiSeviyeleri[15] > defeatAchiOdulSeviyeleri[15]) {
            // Row 3 of the page, driven by index 15, with the same strict comparison deciding
            // between the reward and progress layouts.
            AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled = false;

            AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text = ((defeatAchiOdulMerkezPuanlari[15] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[15]]) + KALocalization.Get("Altin"));
        } else {
            AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[15] != 5) { //max seviye değilse
                // Reads "count / required" for index 15 whenever the completed level is anything
                // other than 5.
                AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text = (yenilenDusmanMiktarlari[15] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[15]]);
            } else {
                AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }
            AchievementPanel.transform.GetChild(2).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[15];
        }
        ///16
        if (tamamlananDefeatAchiSeviyeleri[16] > defeatAchiOdulSeviyeleri[16]) {
            // Row 4 of the page, driven by index 16.
            AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled = false;

            // The same reward formula as in the other rows: the factor for index 16 times the
            // amount at its reward level, followed by the localized "Altin" text.
            AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text = ((defeatAchiOdulMerkezPuanlari[16] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[16]]) + KALocalization.Get("Altin"));
        } else {
            AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[16] != 5) { //max seviye değilse
                AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = (yenilenDusmanMiktarlari[16] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[16]]);
            } else {
                AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }
            AchievementPanel.transform.GetChild(2).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[16];
        }
        ///17
        if (tamamlananDefeatAchiSeviyeleri[17] > defeatAchiOdulSeviyeleri[17]) {
            // Row 5, the last row of this page, driven by index 17; child 5 under page child 2
            // must exist for this block to find its Text components.
            AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().enabled = false;

            AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(3).GetComponent<Text>().text = ((defeatAchiOdulMerkezPuanlari[17] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[17]]) + KALocalization.Get("Altin"));
        } else {
            AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[17] != 5) { //max seviye değilse
                AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = (yenilenDusmanMiktarlari[17] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[17]]);
            } else {
                AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }
            // Writing the rank last leaves child 3 showing the completed level for index 17
            // whenever no reward is pending.
            AchievementPanel.transform.GetChild(2).transform.GetChild(5).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[17];
        }
    }
}
