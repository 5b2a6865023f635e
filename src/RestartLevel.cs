/*
 * Runs when something enters this object's trigger. It stops the timer, shows the restart button
 * and plays a sound, then updates the saved best tree count for the current stage. The stage
 * number comes from SlideNextStage.index and the run's count comes from IndexScore.IndexOfScore.
 * The count is written to PlayerPrefs under TreeTaked_stageN only when it is higher than the
 * stored value, so this code never lowers a stage's saved number. The saved number, not the run's
 * number, then picks which of four sprites the tree image shows, and FallRestart2 reads the same
 * keys.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RestartLevel : MonoBehaviour
{



    /// <summary>
    /// Button object switched on after the trigger; nothing here switches it off.
    /// </summary>
    public GameObject ButtonRestart;
    public GameObject TimerObject;
    /// <summary>
    /// Source of the current stage number; the switch below handles only the values 1 to 15.
    /// </summary>
    public SlideNextStage IndexOfStage;
    /// <summary>
    /// Holds the tree count collected in the current run; this class reads it but does not reset
    /// it.
    /// </summary>
    public IndexScore IndexScore;
    /// <summary>
    /// Object with an Image whose sprite shows the saved tree count; it is activated at the end of
    /// the handler, after its sprite is chosen.
    /// </summary>
    public GameObject SpriteTree;
    /// <summary>
    /// Sprites for saved counts 0, 1, 2 and 3 in that order; a saved count outside 0 to 3 matches
    /// none of them, and the image keeps its previous sprite.
    /// </summary>
    public Sprite sprite0;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;


    /// <summary>
    /// Clip played once per trigger through the AudioSource on this same object.
    /// </summary>
    public AudioClip Sound;
    AudioSource NEWaudio;

    /// <summary>
    /// Coin meter and coin icon, made visible together with the tree image.
    /// </summary>
    public GameObject CoinOMeter;
    public GameObject CoinSprite;

    /// <summary>
    /// Runs for any collider that enters, without checking which one, so every entry repeats the
    /// save and display steps. It needs an AudioSource component on this object.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        TimerObject.SetActive(false);
        ButtonRestart.SetActive(true);
        // The AudioSource is looked up again on each entry; volume scale 1 plays the clip at the
        // source's own volume.
        NEWaudio = GetComponent<AudioSource>();
        NEWaudio.PlayOneShot(Sound, 1);


        // Each case repeats the same two steps for one stage key: keep the larger of the stored
        // count and this run's count, then map the stored count to a sprite. A stage number
        // outside 1 to 15 writes nothing and leaves the sprite unchanged.
        switch (IndexOfStage.index)
        {


            case 1:
                // PlayerPrefs.GetInt returns 0 for a key that was never set, so the first run of a
                // stage saves any count above 0. Example: stored 1 and this run 3, so 3 is
                // written; stored 2 and this run 1, so 2 stays.
                if (PlayerPrefs.GetInt("TreeTaked_stage1") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage1", IndexScore.IndexOfScore); }
                // These checks read the key again after the possible write, so the sprite shows
                // the saved best rather than this run. With stored 2 and this run 1, the image
                // shows sprite2.
                if (PlayerPrefs.GetInt("TreeTaked_stage1") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage1") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage1") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage1") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            // Same two steps as stage 1, using the TreeTaked_stage2 key.
            case 2:
                if (PlayerPrefs.GetInt("TreeTaked_stage2") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage2", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage2") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage2") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage2") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage2") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 3:
                if (PlayerPrefs.GetInt("TreeTaked_stage3") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage3", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage3") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage3") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage3") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage3") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 4:
                if (PlayerPrefs.GetInt("TreeTaked_stage4") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage4", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage4") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage4") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage4") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage4") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 5:
                if (PlayerPrefs.GetInt("TreeTaked_stage5") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage5", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage5") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage5") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage5") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage5") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 6:
                if (PlayerPrefs.GetInt("TreeTaked_stage6") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage6", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage6") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage6") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage6") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage6") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 7:
                if (PlayerPrefs.GetInt("TreeTaked_stage7") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage7", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage7") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage7") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage7") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage7") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 8:
                if (PlayerPrefs.GetInt("TreeTaked_stage8") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage8", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage8") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage8") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage8") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage8") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 9:
                if (PlayerPrefs.GetInt("TreeTaked_stage9") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage9", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage9") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage9") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage9") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage9") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 10:
                if (PlayerPrefs.GetInt("TreeTaked_stage10") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage10", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage10") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage10") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage10") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage10") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            // From stage 11 on, the keys written here are not read by FallRestart2 or cleared by
            // SAVEreset; the steps are otherwise the same as for stage 1.
            case 11:
                if (PlayerPrefs.GetInt("TreeTaked_stage11") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage11", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage11") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage11") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage11") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage11") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 12:
                if (PlayerPrefs.GetInt("TreeTaked_stage12") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage12", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage12") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage12") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage12") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage12") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 13:
                if (PlayerPrefs.GetInt("TreeTaked_stage13") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage13", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage13") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage13") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage13") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage13") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 14:
                if (PlayerPrefs.GetInt("TreeTaked_stage14") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage14", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage14") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage14") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage14") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage14") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
            case 15:
                if (PlayerPrefs.GetInt("TreeTaked_stage15") < IndexScore.IndexOfScore) { PlayerPrefs.SetInt("TreeTaked_stage15", IndexScore.IndexOfScore); }
                if (PlayerPrefs.GetInt("TreeTaked_stage15") == 0) { SpriteTree.GetComponent<Image>().sprite = sprite0; }
                if (PlayerPrefs.GetInt("TreeTaked_stage15") == 1) { SpriteTree.GetComponent<Image>().sprite = sprite1; }
                if (PlayerPrefs.GetInt("TreeTaked_stage15") == 2) { SpriteTree.GetComponent<Image>().sprite = sprite2; }
                if (PlayerPrefs.GetInt("TreeTaked_stage15") == 3) { SpriteTree.GetComponent<Image>().sprite = sprite3; }

                break;
        }



        // Shown after the switch so the image appears with its chosen sprite; this also runs when
        // no case matched.
        SpriteTree.SetActive(true);
        CoinOMeter.SetActive(true);
        CoinSprite.SetActive(true);


    }
}
