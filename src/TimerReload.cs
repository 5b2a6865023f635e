/*
 * Counts down ButtonPlay.TimeFORTimer each frame and shows its whole seconds in a UI text. When
 * the shown value reaches 0 it enables the time-up sound, stops MoveWhile and enables ShowAd. Once
 * the countdown has passed zero it loads the scene at SlideNextStage.index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TimerReload : MonoBehaviour
{
    public ButtonPlay ButtonPlay;
    public SlideNextStage SlideNextStage;
    public MoveWhile MoveWhile;
    public AudioSource Audio;
    public GameObject SpriteTimer;

    public TimeUpSound TimeUpSound;

    public AdCOUNTER AdCounter;

    public float timer;
    public string timerr;


    void Update()
    {
        // Holds the value from before this frame's subtraction; the reload check uses it, so
        // loading happens one frame after the count drops to zero or below.
        float time = ButtonPlay.TimeFORTimer;
        ButtonPlay.TimeFORTimer = ButtonPlay.TimeFORTimer - Time.deltaTime;
        timer = ButtonPlay.TimeFORTimer;
        timerr = System.Convert.ToString(timer);

        // Text is cut to its leading digits: 45.37 shows "45" and 7.8 shows "7"; exactly 10, or
        // 100 and above, leave the text unchanged.
        if (timer > 10 && timer < 100)
        {
            SpriteTimer.GetComponent<UnityEngine.UI.Text>().text = timerr.Remove(2, timerr.Length - 2);
        }
        if (timer < 10)
        {
            SpriteTimer.GetComponent<UnityEngine.UI.Text>().text = timerr.Remove(1, timerr.Length - 1);
        }
        
        // A first character of "0" means the count is below one second, for example 0.42, and this
        // block runs on every such frame.
        if (timerr.Remove(1, timerr.Length - 1) == "0")
        {
            TimeUpSound.enabled = true;
            MoveWhile.enabled = false;
            AdCounter.GetComponent<ShowAd>().enabled = true;
        }

        if (time <= 0)
        {
            // Loads by build index, so the stage index must equal the scene's position in the
            // build list.
            SceneManager.LoadScene(SlideNextStage.index);
        }
    }
}
