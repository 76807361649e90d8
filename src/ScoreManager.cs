/*
 * Keeps one shared score in static fields, saves it under "HightScore" and shows it with a derived
 * value in one of four languages. Start loads the saved score, then each frame and each AddScore
 * or MinusScore call redraws both texts and saves again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class ScoreManager : MonoBehaviour{
    public static int score;
    public static int dollar;

    public Text scoreText;
    public Text dollarText;

    // Use this for initialization
    void Start(){
        // With no saved key, GetInt returns 0, so play starts from zero.
        score = PlayerPrefs.GetInt("HightScore");
    }

    // Update is called once per frame
    void Update(){
        UpdateScore();
    }

    public  void AddScore(int newScoreValue){
         score += newScoreValue;
        UpdateScore();
    }

    public void MinusScore(int newvalue){
        score -= newvalue;
        UpdateScore();
    }

    void UpdateScore(){
        // For example, score 4530 gives 4530 / 30 = 151, then 151 % 100 = 51.
        dollar = (score / 30) % 100;
        // Any language value other than 0 to 3 leaves both texts as they are, though the score is
        // still saved below.
        if (PlayerPrefs.GetInt("Langauge") == 0)
        {
            scoreText.text = "Total Earning: $" + score;
            dollarText.text = "Scores: " + dollar;
        }
        else if (PlayerPrefs.GetInt("Langauge") == 1)
        {
            scoreText.text = "Gnhando: $" + score;
            dollarText.text = "pontuações: " + dollar;
        }
        else if (PlayerPrefs.GetInt("Langauge") == 2)
        {
            scoreText.text = "Ingresos: $" + score;
            dollarText.text = "Puntuaciones: " + dollar;
        }
        else if (PlayerPrefs.GetInt("Langauge") == 3)
        {
            scoreText.text = "Total produktif: $" + score;
            dollarText.text = "skor: " + dollar;
        }

        PlayerPrefs.SetInt("HightScore", score);
        PlayerPrefs.Save();
    }
}
