/*
 * Refreshes two pages of an achievement panel from progress counters kept in this class and in the
 * player movement and quest components. Each achievement row sits under a page child of
 * AchievementPanel and holds Text components at child indices 0, 1 and 3. The code shows the label
 * at index 0 when a reward can be claimed; otherwise it shows index 1 with a progress count. It
 * then writes either the reward amount or the rank into index 3. A row is claimable when its
 * completed level is greater than the level already rewarded. The methods only read counters and
 * set UI text, so they can run again after any counter changes, but the hierarchy must keep six
 * rows on page 0, four on page 4 and four children per row, or GetChild fails.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class AchievementsManager : MonoBehaviour
{
    /// <summary>
    /// Fills the six enemy-defeat rows under child 0 of the panel. Row i reads index i of
    /// tamamlananDefeatAchiSeviyeleri, defeatAchiOdulSeviyeleri, defeatAchiOdulMerkezPuanlari and
    /// yenilenDusmanMiktarlari, so each of those arrays needs at least six entries.
    /// </summary>
    void DuzenleAchiPanelSayfa0()
    {      
        //Turtle
        if (tamamlananDefeatAchiSeviyeleri[0] > defeatAchiOdulSeviyeleri[0])
        {
            // The completed level is ahead of the rewarded level, so a reward is pending. Both
            // branches set the labels at index 0 and index 1 to opposite states, so exactly one of
            // them is enabled at a time.
            AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled = false;
            // The reward is the row's base points times the required count at the rewarded level.
            // For example, base points 2 with rewarded level 1 and defeatAchiGerekenMiktarlar[1] =
            // 50 give "100" followed directly by the localized gold word, with no space added
            // between them.
            AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = (defeatAchiOdulMerkezPuanlari[0] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[0]]) + KALocalization.Get("Altin");
        }
        else
        {
            // No reward is pending, so the claim label is hidden and the progress label is shown
            // and filled below.
            AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled = true;
            // Level 5 is treated as the last rank. The required amount is looked up only below it,
            // so at level 5 index 5 of defeatAchiGerekenMiktarlar is never read.
            if (tamamlananDefeatAchiSeviyeleri[0] != 5)
            {
                // Progress is shown against the target of the next level, indexed by the completed
                // level. For example, 37 defeated at completed level 2 shows "37 / " plus
                // defeatAchiGerekenMiktarlar[2].
                AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text = yenilenDusmanMiktarlari[0] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[0]];            
            }
            else
            {
                // At the final rank the row shows fixed full-progress text instead of the real
                // defeat count.
                AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }
            // Without a pending reward, index 3 shows the completed level as a rank, such as the
            // localized rank word, a space, then 3.
            AchievementPanel.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[0];           
        }

        //Squarella
        if (tamamlananDefeatAchiSeviyeleri[1] > defeatAchiOdulSeviyeleri[1])
        {
            // Same steps as the first row, using index 1 and the second row under child 0. Any
            // change to one row's layout or reward formula has to be repeated in all six rows.
            AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text = (defeatAchiOdulMerkezPuanlari[1] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[1]]) + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[1] != 5)
            {
                AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text = yenilenDusmanMiktarlari[1] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[1]];
            }
            else
            {
                AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }
            AchievementPanel.transform.GetChild(0).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[1];
        }

        //Rabbot
        if (tamamlananDefeatAchiSeviyeleri[2] > defeatAchiOdulSeviyeleri[2])
        {
            // Same pattern for index 2 and the third row.
            AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text = (defeatAchiOdulMerkezPuanlari[2] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[2]]) + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[2] != 5)
            {
                AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = yenilenDusmanMiktarlari[2] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[2]];
            }
            else
            {
                AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }
            AchievementPanel.transform.GetChild(0).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[2];
        }

        //Wannoo
        if (tamamlananDefeatAchiSeviyeleri[3] > defeatAchiOdulSeviyeleri[3])
        {
            // Same pattern for index 3 and the fourth row.
            AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text = (defeatAchiOdulMerkezPuanlari[3] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[3]]) + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[3] != 5)
            {
                AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text = yenilenDusmanMiktarlari[3] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[3]];
            }
            else
            {
                AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }
            AchievementPanel.transform.GetChild(0).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[3];
        }

        //Prowler
        if (tamamlananDefeatAchiSeviyeleri[4] > defeatAchiOdulSeviyeleri[4])
        {
            // Same pattern for index 4 and the fifth row.
            AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text = (defeatAchiOdulMerkezPuanlari[4] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[4]]) + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[4] != 5)
            {
                AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = yenilenDusmanMiktarlari[4] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[4]];
            }
            else
            {
                AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }
            AchievementPanel.transform.GetChild(0).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[4];
        }

        //Bear
        if (tamamlananDefeatAchiSeviyeleri[5] > defeatAchiOdulSeviyeleri[5])
        {
            // Same pattern for index 5, the last row, which is why every per-enemy array must
            // reach index 5.
            AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(3).GetComponent<Text>().text = (defeatAchiOdulMerkezPuanlari[5] * defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[5]]) + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[5] != 5)
            {
                AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = yenilenDusmanMiktarlari[5] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[5]];
            }
            else
            {
                AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }
            AchievementPanel.transform.GetChild(0).transform.GetChild(5).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[5];
        }
    }

    /// <summary>
    /// Fills four rows under child 4 of the panel: box breaking, distance travelled, general quests
    /// and the main quest. The first three pair a single level field with a rewarded-level field
    /// and read amount arrays, rather than per-enemy arrays.
    /// </summary>
    void DuzenleAchiPanelSayfa4()
    {
        // Kutu kırma achievement panel düzenle
        if (kirilabilirKutuAchiSeviyesi > kirilabilirKutuAchiOdulSeviyesi)
        {           
                // The box-breaking level is ahead of its rewarded level, so the claim label
                // replaces the progress label.
                AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled = true;
                AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled = false;
                // Unlike the defeat rows, the reward is a flat entry of
                // kirilabilirKutuAchiOdulMiktarlari at the rewarded level, not a product of base
                // points and a required count.
                AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = kirilabilirKutuAchiOdulMiktarlari[kirilabilirKutuAchiOdulSeviyesi] + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled = true;
            // At level 5 the fixed text replaces the count, so the required-amount array is not
            // read in that case.
            if (kirilabilirKutuAchiSeviyesi != 5)
            {
                // Here the target is indexed by the rewarded level
                // kirilabilirKutuAchiOdulSeviyesi, not by the completed level as on page 0. In
                // this branch the completed level is not above the rewarded one.
                AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text = kirilanKutuMiktari + " / " + kirilabilirKutuGerekliMiktarlar[kirilabilirKutuAchiOdulSeviyesi];
            }
            else
            {
                AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }                  
            // The rank shows the completed box-breaking level, whether or not it has reached 5.
            AchievementPanel.transform.GetChild(4).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + kirilabilirKutuAchiSeviyesi;
        }
        
        //Dünya gezme achievement panel düzenle
        if (travelAchiSeviyesi > travelAchiOdulSeviyesi)
        {         
                // The travel row uses the same claim-or-progress pattern, comparing
                // travelAchiSeviyesi with travelAchiOdulSeviyesi.
                AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled = true;
                AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled = false;
                // The reward is read from travelAchiOdulMiktarlari at the rewarded level and shown
                // with the localized gold word appended.
                AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text = travelAchiOdulMiktarlari[travelAchiOdulSeviyesi] + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (travelAchiSeviyesi != 5)
            {
                // The travelled distance is rounded to the nearest whole number before display.
                // For example, 12.6 becomes "13 / " plus travelAchiGerekliMiktarlar at the
                // rewarded level.
                AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text = Mathf.Round(oyuncuHareket.seyahatEdilenMesafe) + " / " + travelAchiGerekliMiktarlar[travelAchiOdulSeviyesi];
            }
            else
            {
                AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }            
            AchievementPanel.transform.GetChild(4).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + travelAchiSeviyesi;
        }

        //Genel görev achievement panel düzenle
        if (gorevAchiSeviyesi > gorevAchiOdulSeviyesi)
        {        
                // The general quest row follows the same pattern, comparing gorevAchiSeviyesi with
                // gorevAchiOdulSeviyesi.
                AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled = true;
                AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled = false;
                // The reward is a flat entry of gorevAchiOdulMiktarlari indexed by the rewarded
                // level.
                AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text = gorevAchiOdulMiktarlari[gorevAchiOdulSeviyesi] + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (gorevAchiSeviyesi != 5)
            {
                // The completed quest count is passed through Mathf.Round, so the left side is a
                // whole number. The target is again indexed by the rewarded level.
                AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = Mathf.Round(oyuncuGorevKontrol.tamamlananGorevSayisi) + " / " + gorevAchiGerekliMiktarlar[gorevAchiOdulSeviyesi];
            }
            else
            {
                AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";
            }            
            // The rank shows the completed general quest level.
            AchievementPanel.transform.GetChild(4).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + gorevAchiSeviyesi;
        }

        //Ana görev achievement panel düzenle
        if (oyuncuGorevKontrol.anaGorevTamamlandiMi == 1)
        {
            // The main-quest row has a single level and is driven by two flags. Only the value 1
            // counts as completed, and only 0 in the reward flag means the reward is still
            // unclaimed.
            if (anaGorevAchiOdulAlindiMi == 0)
            {
                // Completed but not yet rewarded: the claim label is shown with a fixed reward of
                // 1500, written as a literal rather than read from an array.
                AchievementPanel.transform.GetChild(4).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled = true;
                AchievementPanel.transform.GetChild(4).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled = false;
                AchievementPanel.transform.GetChild(4).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text = "1500" + KALocalization.Get("Altin");
            }
            else
            {
                // Completed and rewarded: any nonzero reward flag lands here and shows full
                // progress and rank 1.
                AchievementPanel.transform.GetChild(4).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled = false;
                AchievementPanel.transform.GetChild(4).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled = true;
                AchievementPanel.transform.GetChild(4).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text = "1 / 1";
                AchievementPanel.transform.GetChild(4).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " 1";
            }
        }
        else
        {

            // Any completion flag value other than 1 shows the row as not done, with the claim
            // label hidden.
            AchievementPanel.transform.GetChild(4).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(4).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled = true;
            // The progress reads zero of one, since the main quest has a single step.
            AchievementPanel.transform.GetChild(4).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text = "0 / 1";
            AchievementPanel.transform.GetChild(4).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " 0";
        }
    }    
}
