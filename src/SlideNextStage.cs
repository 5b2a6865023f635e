/*
 * Holds the current stage's scene index. Releasing the button loads the next build scene, and at
 * index 15 the button deactivates itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SlideNextStage : MonoBehaviour
{

    public int index;
    private void Update()
    {
        if (index == 15)
        {
            gameObject.SetActive(false);
        }
    }
    void OnMouseUp()
    {
        index++;
        SceneManager.LoadScene(index);
    }
}
