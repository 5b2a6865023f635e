/*
 * Pressing plays a click sound at volume scale 2. Releasing loads the scene whose build index
 * equals the stage number read from SlideNextStage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Reset : MonoBehaviour {
    public GameObject SlideNextStage;
    public AudioClip Sound;
    AudioSource NEWaudio;
    void OnMouseDown()
    {
        NEWaudio = GetComponent<AudioSource>();
        NEWaudio.PlayOneShot(Sound, 2);
    }
    void OnMouseUp()
    {
        System.Threading.Thread.Sleep(50);
       int index = SlideNextStage.GetComponent<SlideNextStage>().index;
        SceneManager.LoadScene(index);

    }
}
