/*
 * At scene start, shows or hides the next-stage button from the progress saved for the stage in
 * SlideNextStag.index. Stage n reads the key TreeTaked_stage plus n. A value of at least 2 keeps
 * the button active. Any lower value hides it, and an unset key reads as 0. Only indices 1 to 10
 * are handled; for any other index no branch fires, and the button keeps its scene state.
 */
using UnityEngine;

public class LockSlideStage : MonoBehaviour
{
    /// <summary>
    /// SlideNextStage is the GameObject being toggled. SlideNextStag is the component whose index
    /// selects which saved key to read.
    /// </summary>
    public GameObject SlideNextStage;
    public SlideNextStage SlideNextStag;
    private void Start()
    {
        // The first pass hides the button when fewer than two trees are recorded for the current
        // stage. For example, index 4 with TreeTaked_stage4 = 1 hides it.
        if (PlayerPrefs.GetInt("TreeTaked_stage1") < 2 && SlideNextStag.index == 1)
        {
            SlideNextStage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage2") < 2 && SlideNextStag.index == 2)
        {
            SlideNextStage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage3") < 2 && SlideNextStag.index == 3)
        {
            SlideNextStage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage4") < 2 && SlideNextStag.index == 4)
        {
            SlideNextStage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage5") < 2 && SlideNextStag.index == 5)
        {
            SlideNextStage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage6") < 2 && SlideNextStag.index == 6)
        {
            SlideNextStage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage7") < 2 && SlideNextStag.index == 7)
        {
            SlideNextStage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage8") < 2 && SlideNextStag.index == 8)
        {
            SlideNextStage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage9") < 2 && SlideNextStag.index == 9)
        {
            SlideNextStage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage10") < 2 && SlideNextStag.index == 10)
        {
            SlideNextStage.SetActive(false);
        }


        // The second pass is the exact complement of the first. For any index from 1 to 10,
        // exactly one of the two branches fires. The result therefore does not depend on whether
        // the button starts active in the scene.
        if (PlayerPrefs.GetInt("TreeTaked_stage1") >= 2 && SlideNextStag.index == 1)
        {
            SlideNextStage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage2") >= 2 && SlideNextStag.index == 2)
        {
            SlideNextStage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage3") >= 2 && SlideNextStag.index == 3)
        {
            SlideNextStage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage4") >= 2 && SlideNextStag.index == 4)
        {
            SlideNextStage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage5") >= 2 && SlideNextStag.index == 5)
        {
            SlideNextStage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage6") >= 2 && SlideNextStag.index == 6)
        {
            SlideNextStage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage7") >= 2 && SlideNextStag.index == 7)
        {
            SlideNextStage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage8") >= 2 && SlideNextStag.index == 8)
        {
            SlideNextStage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage9") >= 2 && SlideNextStag.index == 9)
        {
            SlideNextStage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("TreeTaked_stage10") >= 2 && SlideNextStag.index == 10)
        {
            SlideNextStage.SetActive(true);
        }
    }
}
