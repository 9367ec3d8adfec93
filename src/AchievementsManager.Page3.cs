/*
 * Refreshes one page of the achievement panel for the defeat achievements at indices 18 through
 * 22, with each index mapped to rows 0 through 4 under AchievementPanel child 3. For each index
 * the code compares tamamlananDefeatAchiSeviyeleri with defeatAchiOdulSeviyeleri. When the
 * completed level is ahead, the row shows a reward amount followed by the localized "Altin" text;
 * otherwise it shows progress from yenilenDusmanMiktarlari and the current rank. The method only
 * reads the partial class's shared arrays and writes UI Text components, so the arrays must be
 * updated before it is called.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class AchievementsManager : MonoBehaviour
{
    /// <summary>
    /// Each of the five blocks repeats one pattern with a different array index and row. Child 0
    /// and child 1 are toggled so that exactly one is enabled, child 3's text is overwritten, and
    /// child 2 is never touched. Adding a row means copying a block and changing the array index
    /// and the row child number together.
    /// </summary>
    void DuzenleAchiPanelSayfa3()
    {
        // The reward branch runs only when the completed level is strictly greater than the reward
        // level; equal values fall through to the progress display.
        if (tamamlananDefeatAchiSeviyeleri[18] > defeatAchiOdulSeviyeleri[18])
        {
            // Both enabled flags are set on every call, so a row that changed state since the last
            // refresh does not keep stale visibility.
            AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled = false;

            // The amount is defeatAchiOdulMerkezPuanlari[18] times the required count at the
            // reward level, not at the completed level. For example, with
            // defeatAchiOdulMerkezPuanlari[18] = 2, defeatAchiOdulSeviyeleri[18] = 1 and
            // defeatAchiGerekenMiktarlar[1] = 50, the text is "100" followed directly by the
            // localized "Altin" string, with no space.
            AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = (defeatAchiOdulMerkezPuanlari[18] * (defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[18]])).ToString() + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().enabled = true;
            // Level 5 is handled as the final level: instead of reading defeatAchiGerekenMiktarlar
            // at index 5, the row shows fixed full-progress text.
            if (tamamlananDefeatAchiSeviyeleri[18] != 5)
            {
                // The target is indexed by the completed level, so it is the count needed for the
                // next level. For example, completed level 2 with yenilenDusmanMiktarlari[18] = 30
                // and defeatAchiGerekenMiktarlar[2] = 75 gives "30 / 75".
                AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text = yenilenDusmanMiktarlari[18] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[18]];
            }
            else
            {
                // This fixed text does not use the real count or target.
                AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";

            }


            // In this branch, child 3 holds the localized "Rank" text and the completed level
            // number, replacing any reward amount written by an earlier call.
            AchievementPanel.transform.GetChild(3).transform.GetChild(0).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[18];

        }

        // Index 19 drives row 1 with the same logic.
        if (tamamlananDefeatAchiSeviyeleri[19] > defeatAchiOdulSeviyeleri[19])
        {
            AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled = false;

            AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text = (defeatAchiOdulMerkezPuanlari[19] * (defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[19]])).ToString() + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[19] != 5)
            {
                AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text = yenilenDusmanMiktarlari[19] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[19]];
            }
            else
            {
                AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";

            }

            AchievementPanel.transform.GetChild(3).transform.GetChild(1).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[19];

        }
        // Index 20 drives row 2. As in every block, both branches index defeatAchiGerekenMiktarlar
        // with a level taken from the arrays, so those levels must stay within its length.
        if (tamamlananDefeatAchiSeviyeleri[20] > defeatAchiOdulSeviyeleri[20])
        {
            AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled = false;

            AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text = (defeatAchiOdulMerkezPuanlari[20] * (defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[20]])).ToString() + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[20] != 5)
            {
                AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = yenilenDusmanMiktarlari[20] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[20]];
            }
            else
            {
                AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";

            }
            AchievementPanel.transform.GetChild(3).transform.GetChild(2).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[20];

        }
        // Index 21 drives row 3; the row number under child 3 is always the array index minus 18.
        if (tamamlananDefeatAchiSeviyeleri[21] > defeatAchiOdulSeviyeleri[21])
        {
            AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled = true;

            AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled = false;

            AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text = (defeatAchiOdulMerkezPuanlari[21] * (defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[21]])).ToString() + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[21] != 5)
            {
                AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text = yenilenDusmanMiktarlari[21] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[21]];
            }
            else
            {
                AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";

            }

            AchievementPanel.transform.GetChild(3).transform.GetChild(3).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[21] ;

        }

        // Index 22 drives row 4, the last row this method fills.
        if (tamamlananDefeatAchiSeviyeleri[22] > defeatAchiOdulSeviyeleri[22])
        {
            AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled = true;
            AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled = false;

            AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text = (defeatAchiOdulMerkezPuanlari[22] * (defeatAchiGerekenMiktarlar[defeatAchiOdulSeviyeleri[22]])).ToString() + KALocalization.Get("Altin");
        }
        else
        {
            AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(0).GetComponent<Text>().enabled = false;
            AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().enabled = true;
            if (tamamlananDefeatAchiSeviyeleri[22] != 5)
            {
                AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = yenilenDusmanMiktarlari[22] + " / " + defeatAchiGerekenMiktarlar[tamamlananDefeatAchiSeviyeleri[22]];
            }
            else
            {
                AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = "100 / 100";

            }
            AchievementPanel.transform.GetChild(3).transform.GetChild(4).transform.GetChild(3).GetComponent<Text>().text = KALocalization.Get("Rank") + " " + tamamlananDefeatAchiSeviyeleri[22];


        }
    }


}
