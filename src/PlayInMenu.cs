/*
 * Plays a sound on press and loads build scene 1 on release.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayInMenu : MonoBehaviour
{
    public AudioSource Audio;
    void OnMouseDown()
    {
        Audio.Play();
    }
    void OnMouseUp()
    {
    SceneManager.LoadScene(1);
    }
}
