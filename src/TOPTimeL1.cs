/*
 * Once, when the scene starts, reads the last run time from "Fastesttime", compares it with the
 * best stored under "Goodtime", where lower is better, and writes the outcome into this object's
 * Text component. A faster time, or any time when no best is stored, becomes the best, and the
 * "Winner" name is copied into "Winner44". Otherwise the label shows the best beside the player's
 * own time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TOPTimeL1 : MonoBehaviour {
    float toptime;
    float newtoptime;
    bool toptimeset;
    string username1 = "END";
    string space = "  :";
 
    void Start()
    {
        toptime = PlayerPrefs.GetFloat("Fastesttime");

        string Expected1 = PlayerPrefs.GetString("Winner44");

        if (!PlayerPrefs.HasKey("Goodtime"))
        {
            PlayerPrefs.SetFloat("Goodtime", toptime);
            toptimeset = true;
            newtoptime = toptime;

            PlayerPrefs.SetString("Winner44", username1);
            username1 = PlayerPrefs.GetString("Winner");
            PlayerPrefs.SetString("Winner44", username1);

            GetComponent<Text>().text = "NEW time: " + PlayerPrefs.GetString("Winner44") + space + toptime
                + "\n";
        }
        else
        {
            newtoptime = PlayerPrefs.GetFloat("Goodtime");
            // Strictly lower: with a best of 42.5, a run of 40.1 is a new best, and a run of 42.5
            // is not.
            if (toptime < newtoptime)
            {
                toptimeset = true;
                PlayerPrefs.SetFloat("Goodtime", toptime);
                newtoptime = toptime;

                PlayerPrefs.SetString("Winner44", username1);
                username1 = PlayerPrefs.GetString("Winner");
                PlayerPrefs.SetString("Winner44", username1);
                GetComponent<Text>().text = "NEW time: " + PlayerPrefs.GetString("Winner44") + space + toptime + "\n";
            }
            else
            {
                toptimeset = false;
            }
           
            string placer = "Quickest Time: " + PlayerPrefs.GetString("Winner44") + space + newtoptime
            + "\nYour Time" + space + PlayerPrefs.GetString("Player name") + space + toptime;


            // A new best keeps its "NEW time" line.
            if (!toptimeset) GetComponent<Text>().text = placer;
        }
    }

}
