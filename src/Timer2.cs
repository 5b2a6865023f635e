/*
 * Counts down the shared round time every frame and shows its whole seconds in a UI Text. When the
 * time reaches zero it ends the round: it plays a sound, returns the player to the start position,
 * stops movement, restores the menu and trees, clears the score, resets the time from
 * ButtonPlay.TimeGlobal and deactivates itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer2 : MonoBehaviour
{
    public GameObject Player;
    public GameObject Position;
    public MoveWhile MoveWhile;
    public GameObject SlideNext, SlideEx, Logo, Play;
    public GameObject ScoreText;
    public GameObject Tree1, Tree2, Tree3;
    public IndexScore index;
    public GameObject ScoresReward;
    public GameObject LeftTrigger_Povorot, RightTrigger_Povorot;

    public ButtonPlay ButtonPlay;
    public GameObject SpriteTimer;
    public Sprite sprite0;
    public AudioSource Sound;
    public float timer;
    public string timerr;
    void Update()
    {
        // The remaining time is stored on ButtonPlay, so the reset at time-up carries over into
        // the next round.
        ButtonPlay.TimeFORTimer -= Time.deltaTime;

        timer = ButtonPlay.TimeFORTimer;
        timerr = System.Convert.ToString(timer);
        // Digits are cut from the string form, so 42.7 shows "42" and 7.3 shows "7". Exactly 10
        // matches neither branch and keeps the old text.
        if (timer > 10 && timer < 100)
        {
            SpriteTimer.GetComponent<Text>().text = timerr.Remove(2, timerr.Length - 2);
        }
        if (timer < 10)
        {
            SpriteTimer.GetComponent<Text>().text = timerr.Remove(1, timerr.Length - 1);
        }

        if (timer <= 0)
        {
            Sound.Play();
            Player.transform.rotation = Quaternion.identity;

            MoveWhile.enabled = false;
            Player.transform.position = Position.transform.position;
            SlideNext.SetActive(true);
            SlideEx.SetActive(true);
            Logo.SetActive(true);
            LeftTrigger_Povorot.SetActive(false);
            RightTrigger_Povorot.SetActive(false);
            Play.SetActive(true);

            ScoreText.SetActive(false);

            ScoreText.GetComponent<Image>().sprite = sprite0;
            index.IndexOfScore = 0;

            Tree1.SetActive(true);
            Tree2.SetActive(true);
            Tree3.SetActive(true);
            // Deactivating stops further Update calls, but the rest of this call still runs.
            gameObject.SetActive(false);

            SpriteTimer.SetActive(false);
            ButtonPlay.TimeFORTimer = ButtonPlay.TimeGlobal;
            ScoresReward.SetActive(true);
        }
    }
}
