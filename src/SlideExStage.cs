/*
 * On release, loads the build scene one below the referenced SlideNextStage index. For example,
 * index 5 loads scene 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SlideExStage : MonoBehaviour
{
    public GameObject SlideNextStage;
    void OnMouseUp()
    {
        int index = SlideNextStage.GetComponent<SlideNextStage>().index;
        index--;
        SceneManager.LoadScene(index);
    }
}
