/*
 * When this object starts, the saved tree counts for stages 1 to 10 are set to 0. This lowers best
 * counts that RestartLevel would otherwise only keep or raise.
 */
using UnityEngine;
public class SAVEreset : MonoBehaviour
{

    void Start()
    {
        PlayerPrefs.SetInt("TreeTaked_stage1", 0);
        PlayerPrefs.SetInt("TreeTaked_stage2", 0);
        PlayerPrefs.SetInt("TreeTaked_stage3", 0);
        PlayerPrefs.SetInt("TreeTaked_stage4", 0);
        PlayerPrefs.SetInt("TreeTaked_stage5", 0);
        PlayerPrefs.SetInt("TreeTaked_stage6", 0);
        PlayerPrefs.SetInt("TreeTaked_stage7", 0);
        PlayerPrefs.SetInt("TreeTaked_stage8", 0);
        PlayerPrefs.SetInt("TreeTaked_stage9", 0);
        PlayerPrefs.SetInt("TreeTaked_stage10", 0);

    }

}
