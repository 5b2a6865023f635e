/*
 * On click, plays Sound once at full volume through this object's AudioSource.
 */
using UnityEngine;

public class PlaySoundOnTap : MonoBehaviour
{
    public AudioClip Sound;
    AudioSource NEWaudio;

void OnMouseDown()
    {
        NEWaudio = GetComponent<AudioSource>();
        NEWaudio.PlayOneShot(Sound, 1);
    }

}
