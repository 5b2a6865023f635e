/*
 * Sets up the stage screen and starts a run when this object is released. On start it shows the
 * logo, coin display and reward image, hides the play-time objects, raises the stored best for the
 * current stage to the current score, and picks one of four sprites from that best. Pressing plays
 * a sound; releasing hides the start objects, shows the play-time ones, enables MoveWhile and
 * resets TimeFORTimer from TimeGlobal. A TimerReload linked to this component then subtracts frame
 * time from TimeFORTimer each frame once Objecttime is active, so the two share that field as the
 * countdown.
 */
using UnityEngine;

public class ButtonPlay : MonoBehaviour
{
    /// <summary>
    /// Movement component, left as configured until release enables it; TimerReload disables it
    /// when the shown time reaches 0.
    /// </summary>
    public MoveWhile MoveWhile;

    public GameObject Play;
    
    public GameObject Reload;
    public GameObject NextLevel;

    public GameObject ExLevel;

    /// <summary>
    /// LeftTrigger_Povorot and RightTrigger_Povorot are hidden in Start and activated on release,
    /// so they exist in the scene only during a run started here.
    /// </summary>
    public GameObject LeftTrigger_Povorot;

    public GameObject RightTrigger_Povorot;

    public GameObject Score;
    public GameObject Logo;

    public GameObject TimerObject;

    public GameObject CoinOMeter;
    public GameObject CoinSprite;

    /// <summary>
    /// Its index, handled for 1 to 15, picks which TreeTaked_stageN key Start reads and updates;
    /// any other value skips the score logic entirely.
    /// </summary>
    public SlideNextStage SlideNextStage;
    public GameObject StageExSlide;

    
    public AudioClip PlaySound;

    /// <summary>
    /// Carries the TimerReload component; Start enables the component but deactivates the object,
    /// so the countdown does not tick until release activates it.
    /// </summary>
    public GameObject Objecttime;
    /// <summary>
    /// Remaining seconds of the countdown, shared with TimerReload, which subtracts Time.deltaTime
    /// from it; reset from TimeGlobal on each release.
    /// </summary>
    public float TimeFORTimer;
    /// <summary>
    /// Starting countdown length in seconds; for example 60 makes the timer text read 59 a moment
    /// after release.
    /// </summary>
    public float TimeGlobal;

    /// <summary>
    /// Looked up on every press rather than cached in Start.
    /// </summary>
    private AudioSource NEWaudio;

    /// <summary>
    /// Image whose sprite reflects the stage's best stored value; shown in Start and hidden on
    /// release.
    /// </summary>
    public GameObject ScoresReward;

    /// <summary>
    /// Supplies the current score that Start compares against the stored best for the stage.
    /// </summary>
    public IndexScore IndexScore;

    /// <summary>
    /// Sprites for stored values 0, 1, 2 and 3 in that order; any other stored value leaves the
    /// Image's sprite untouched.
    /// </summary>
    public Sprite sprite0;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;

    /// <summary>
    /// Runs once before play, so the stored best is updated with whatever IndexScore.IndexOfScore
    /// holds at scene start.
    /// </summary>
    void Start()
    {
        Objecttime.GetComponent<TimerReload>().enabled = true;

        Logo.SetActive(true);
        ScoresReward.SetActive(true);

        Objecttime.SetActive(false);
        TimerObject.SetActive(false);

        LeftTrigger_Povorot.SetActive(false);
        RightTrigger_Povorot.SetActive(false);

        Reload.SetActive(false);
        Score.SetActive(false);

        CoinOMeter.SetActive(true);
        CoinSprite.SetActive(true);
        
        // Every case repeats one pattern on its own key: raise the stored value to the current
        // score if the current score is higher, then choose the sprite from the stored value. The
        // image therefore shows the best value ever recorded, not only this one, and a missing key
        // reads as 0.
        switch (SlideNextStage.index)
        {
            // Stage 1: with 1 stored and a current score of 2, the key becomes 2 and sprite2 is
            // shown.
            case 1:
                if (PlayerPrefs.GetInt("TreeTaked_stage1") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage1", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage1") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage1") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage1") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage1") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 2: a stored 3 with a current 1 is kept, because only higher scores are
            // written, and sprite3 is shown.
            case 2:
                if (PlayerPrefs.GetInt("TreeTaked_stage2") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage2", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage2") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage2") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage2") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage2") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 3: on a first visit the key is absent and reads as 0; a current 0 writes
            // nothing and sprite0 is shown.
            case 3:
                if (PlayerPrefs.GetInt("TreeTaked_stage3") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage3", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage3") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage3") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage3") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage3") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 4: a current score of 5 over a stored 2 stores 5, which matches none of the
            // four checks, so the sprite is left as it was.
            case 4:
                if (PlayerPrefs.GetInt("TreeTaked_stage4") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage4", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage4") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage4") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage4") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage4") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 5: equal values, say 2 stored and 2 current, cause no write since the
            // comparison is strict; sprite2 is shown.
            case 5:
                if (PlayerPrefs.GetInt("TreeTaked_stage5") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage5", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage5") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage5") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage5") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage5") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 6: the stored value is read again after the possible write, so a new best of 3
            // over a stored 0 shows sprite3 in the same call.
            case 6:
                if (PlayerPrefs.GetInt("TreeTaked_stage6") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage6", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage6") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage6") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage6") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage6") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 7: at most one of the four sprite checks can match, as they all compare the
            // same stored value against different constants.
            case 7:
                if (PlayerPrefs.GetInt("TreeTaked_stage7") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage7", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage7") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage7") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage7") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage7") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 8: a negative current score never exceeds a missing key's 0, so nothing is
            // written and sprite0 is shown.
            case 8:
                if (PlayerPrefs.GetInt("TreeTaked_stage8") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage8", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage8") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage8") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage8") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage8") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 9: a stored 1 and a current 3 give a stored 3 and sprite3.
            case 9:
                if (PlayerPrefs.GetInt("TreeTaked_stage9") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage9", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage9") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage9") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage9") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage9") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 10: a stored 2 with a current 1 stays 2 and shows sprite2.
            case 10:
                if (PlayerPrefs.GetInt("TreeTaked_stage10") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage10", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage10") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage10") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage10") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage10") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 11: writes go straight to PlayerPrefs, so a current 1 over a missing key is
            // stored as 1 and sprite1 is shown.
            case 11:
                if (PlayerPrefs.GetInt("TreeTaked_stage11") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage11", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage11") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage11") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage11") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage11") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 12: a current 3 over a stored 1 stores 3 and shows sprite3.
            case 12:
                if (PlayerPrefs.GetInt("TreeTaked_stage12") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage12", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage12") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage12") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage12") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage12") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 13: a stored 0 and a current 1 give a stored 1 and sprite1.
            case 13:
                if (PlayerPrefs.GetInt("TreeTaked_stage13") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage13", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage13") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage13") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage13") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage13") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 14: a stored 3 and a current 2 keep 3 and show sprite3.
            case 14:
                if (PlayerPrefs.GetInt("TreeTaked_stage14") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage14", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage14") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage14") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage14") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage14") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
            // Stage 15 is the last handled index; an index of 0 or 16 matches no case, leaving
            // every key untouched and the sprite as assigned.
            case 15:
                if (PlayerPrefs.GetInt("TreeTaked_stage15") < IndexScore.IndexOfScore)
                {
                    PlayerPrefs.SetInt("TreeTaked_stage15", IndexScore.IndexOfScore);
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage15") == 0)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite0;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage15") == 1)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite1;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage15") == 2)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
                }
                if (PlayerPrefs.GetInt("TreeTaked_stage15") == 3)
                {
                    ScoresReward.GetComponent<UnityEngine.UI.Image>().sprite = sprite3;
                }
                break;
        }

    }

    /// <summary>
    /// Needs an AudioSource on this same object; plays the click sound once at full volume.
    /// </summary>
    void OnMouseDown()
    {
        NEWaudio = GetComponent<AudioSource>();
        NEWaudio.PlayOneShot(PlaySound, 1);
    }

    /// <summary>
    /// The run starts on release, not on press: start objects are hidden and play-time objects
    /// shown in one call.
    /// </summary>
    void OnMouseUp()
    {
        CoinOMeter.SetActive(false);
        CoinSprite.SetActive(false);
        ScoresReward.SetActive(false);

        // Activating Objecttime lets its already enabled TimerReload start updating.
        Objecttime.SetActive(true);
        TimerObject.SetActive(true);
        Logo.SetActive(false);
        // Resets the countdown before TimerReload's next Update reads it, so each release starts a
        // full-length timer.
        TimeFORTimer = TimeGlobal;
        // Blocks the main thread for 50 milliseconds before movement is enabled, holding the frame
        // for that time.
        System.Threading.Thread.Sleep(50);
        MoveWhile.enabled = true;
        Play.SetActive(false);
        NextLevel.SetActive(false);

        LeftTrigger_Povorot.SetActive(true);
        RightTrigger_Povorot.SetActive(true);

        ExLevel.SetActive(false);

        Score.SetActive(true);
    }
}
