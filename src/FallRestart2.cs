/*
 * Resets a level when something falls into this object's trigger. It may show an interstitial ad,
 * puts the player back at a start point with movement stopped, turns the stage menu objects back
 * on and clears the run's tree count. Whether the next-stage slide stays visible depends on the
 * best tree count that RestartLevel saved under TreeTaked_stageN for the stage in
 * SlideNextStage.index. Awake starts the ad service before any fall can ask for an ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FallRestart2 : MonoBehaviour
{
    public SlideNextStage SlideNextStag;
    public GameObject Player;
    public GameObject Position;
    public MoveWhile MoveWhile;
    public GameObject Logo;
    public GameObject SlideNext;
    public GameObject Play;
    public GameObject SlideEx;
    public GameObject ScoreText;
    public GameObject CoinOMeter;
    public GameObject CoinSprite;
    public GameObject Tree1;
    public GameObject Tree2;
    public GameObject Tree3;

    public GameObject TimerObject;
    public GameObject Objecttime;
    public GameObject ScoresReward;
    public AdCOUNTER AdCounter;
    public IndexScore index;
    public Sprite sprite0;

    public AudioClip Sound;
    AudioSource NEWaudio;
    /// <summary>
    /// Initialization is skipped where Advertisement.isSupported is false; the second argument
    /// turns test mode off.
    /// </summary>
    void Awake()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_GAME_ID", false);
        }
    }


    void OnTriggerEnter(Collider other)
    {
        // A stored Ads value of 1 skips the counter and the ad; any other value, including the 0
        // returned for a missing key, counts this fall.
        if (PlayerPrefs.GetInt("Ads") != 1)
        {
            PlayerPrefs.SetInt("AdCounter", ++AdCounter.a);
            // The test is equality, so only the fall that brings the count to exactly 7 shows an
            // ad, and only if one is ready and the service is initialized; this method never
            // lowers the counter. Example: 6 falls stored, the seventh stores 7 and shows an ad,
            // the eighth stores 8 and shows none.
            if (PlayerPrefs.GetInt("AdCounter") == 7 && Advertisement.IsReady() && (Advertisement.isInitialized)) { Advertisement.Show(); }
        }
        ScoresReward.SetActive(true);
        Objecttime.SetActive(false);
        TimerObject.SetActive(false);
        Logo.SetActive(true);
        NEWaudio = GetComponent<AudioSource>();
        NEWaudio.PlayOneShot(Sound, 1);
        // Rotation is cleared and MoveWhile is disabled before the move, so the player rests
        // upright at Position with no scripted motion.
        Player.transform.rotation = Quaternion.identity;
        MoveWhile.enabled = false;
        Player.transform.position = Position.transform.position;
        SlideNext.SetActive(true);
        Play.SetActive(true);
        SlideEx.SetActive(true);
        // The score image is hidden and set back to sprite0, and the shared run count is zeroed,
        // so the next run starts with no trees.
        ScoreText.SetActive(false);
        ScoreText.GetComponent<Image>().sprite = sprite0;

        index.IndexOfScore = 0;
        Tree1.SetActive(true);
        Tree2.SetActive(true);
        Tree3.SetActive(true);
        CoinOMeter.SetActive(true);
        CoinSprite.SetActive(true);


        // SlideNext was switched on above; these checks hide it for stages 1 to 10 whose saved
        // best count is under 2. Example: stage 3 with saved 1 hides it, and saved 2 leaves it
        // shown. For a stage index outside 1 to 10 it stays shown.
        if (PlayerPrefs.GetInt("TreeTaked_stage1") < 2 && SlideNextStag.index == 1)
        {
            SlideNext.SetActive(false);

        }
        if (PlayerPrefs.GetInt("TreeTaked_stage2") < 2 && SlideNextStag.index == 2)
        {
            SlideNext.SetActive(false);

        }
        if (PlayerPrefs.GetInt("TreeTaked_stage3") < 2 && SlideNextStag.index == 3)
        {
            SlideNext.SetActive(false);

        }
        if (PlayerPrefs.GetInt("TreeTaked_stage4") < 2 && SlideNextStag.index == 4)
        {
            SlideNext.SetActive(false);

        }
        if (PlayerPrefs.GetInt("TreeTaked_stage5") < 2 && SlideNextStag.index == 5)
        {
            SlideNext.SetActive(false);

        }
        if (PlayerPrefs.GetInt("TreeTaked_stage6") < 2 && SlideNextStag.index == 6)
        {
            SlideNext.SetActive(false);


        }
        if (PlayerPrefs.GetInt("TreeTaked_stage7") < 2 && SlideNextStag.index == 7)
        {
            SlideNext.SetActive(false);


        }
        if (PlayerPrefs.GetInt("TreeTaked_stage8") < 2 && SlideNextStag.index == 8)
        {
            SlideNext.SetActive(false);


        }
        if (PlayerPrefs.GetInt("TreeTaked_stage9") < 2 && SlideNextStag.index == 9)
        {
            SlideNext.SetActive(false);


        }
        if (PlayerPrefs.GetInt("TreeTaked_stage10") < 2 && SlideNextStag.index == 10)
        {
            SlideNext.SetActive(false);
        }







        // These checks only set SlideNext active again, and it is already active whenever the
        // saved count is at least 2, so the choice made by the hiding checks stands.
        if (PlayerPrefs.GetInt("TreeTaked_stage1") >= 2 && SlideNextStag.index == 1)
        {
            SlideNext.SetActive(true);

        }
        if (PlayerPrefs.GetInt("TreeTaked_stage2") >= 2 && SlideNextStag.index == 2)
        {
            SlideNext.SetActive(true);

        }
        if (PlayerPrefs.GetInt("TreeTaked_stage3") >= 2 && SlideNextStag.index == 3)
        {
            SlideNext.SetActive(true);

        }
        if (PlayerPrefs.GetInt("TreeTaked_stage4") >= 2 && SlideNextStag.index == 4)
        {
            SlideNext.SetActive(true);

        }
        if (PlayerPrefs.GetInt("TreeTaked_stage5") >= 2 && SlideNextStag.index == 5)
        {
            SlideNext.SetActive(true);

        }
        if (PlayerPrefs.GetInt("TreeTaked_stage6") >= 2 && SlideNextStag.index == 6)
        {
            SlideNext.SetActive(true);


            if (PlayerPrefs.GetInt("TreeTaked_stage7") >= 2 && SlideNextStag.index == 7)
            {
                SlideNext.SetActive(true);


            }
            if (PlayerPrefs.GetInt("TreeTaked_stage8") >= 2 && SlideNextStag.index == 8)
            {
                SlideNext.SetActive(true);


            }
            if (PlayerPrefs.GetInt("TreeTaked_stage9") >= 2 && SlideNextStag.index == 9)
            {
                SlideNext.SetActive(true);


            }
            if (PlayerPrefs.GetInt("TreeTaked_stage10") >= 2 && SlideNextStag.index == 10)
            {
                SlideNext.SetActive(true);
            }
        }
    }

}
