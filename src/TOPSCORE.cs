/*
 * Every two seconds, reads the saved score from PlayerPrefs, compares it with the best stored
 * under "HighScore1", and writes the outcome into this object's Text component. A higher score, or
 * any score when no best is stored yet, becomes the best, and the name saved under "Winner"
 * becomes its holder in "Winner1". Otherwise the label lists the best and its holder above the
 * player's name and score.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TOPSCORE : MonoBehaviour {
    int score;
    int highScore;
    bool newHighScore;
    string username2 = "END";
    string space = "  :";
    /// <summary>
    /// Reset to 2 after each pass, so at 60 frames per second a refresh runs about every 120
    /// frames.
    /// </summary>
    public float  timeer = 2f;
    void Update()
    {
        timeer = timeer - Time.deltaTime;
        if (timeer < 0)
        {
            score = PlayerPrefs.GetInt("Score");
            
         string expected2 = PlayerPrefs.GetString("Winner1");

            if (!PlayerPrefs.HasKey("HighScore1"))
        {
            PlayerPrefs.SetInt ("HighScore1", score);
            newHighScore = true;
            highScore = score;
                    
                    PlayerPrefs.SetString("Winner1", username2);
            username2 = PlayerPrefs.GetString("Winner");
                PlayerPrefs.SetString("Winner1", username2);
            // On the next pass the best equals the score, so this line gives way to the summary
            // about two seconds later.
            GetComponent<Text>().text = "NEW High Score: " + PlayerPrefs.GetString("Winner1") + space + PlayerPrefs.GetInt("pointCount")
            + "\n";
        }
        else
        {
                     highScore = PlayerPrefs.GetInt("HighScore1");
            // Strictly greater: with a stored best of 500, a score of 500 is no record, so the
            // two-line summary is shown.
            if (score > highScore)
            {
                newHighScore = true;
                PlayerPrefs.SetInt ("HighScore1", score);
                highScore = score;
                         
                         PlayerPrefs.SetString("Winner1", username2);
                username2 = PlayerPrefs.GetString("Winner");
                    PlayerPrefs.SetString("Winner1", username2);
                GetComponent<Text>().text = "NEW High Score: " + PlayerPrefs.GetString("Winner1") + space + PlayerPrefs.GetInt("pointCount") + "\n";
            }
            else
            {
                newHighScore = false;
            }
           
            string placer = "High Score: " + PlayerPrefs.GetString("Winner1") 
            + space + highScore
            + "\n" + PlayerPrefs.GetString("Player name") + space + score;


            // A new record keeps its "NEW High Score" line until the next refresh.
            if (!newHighScore) GetComponent<Text>().text = placer;
        }
                timeer = 2f;
    }
}
}
