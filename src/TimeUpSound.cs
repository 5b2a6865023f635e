/*
 * Plays the assigned AudioSource once, when the object first starts.
 */
using UnityEngine;

public class TimeUpSound : MonoBehaviour
{
    public AudioSource Audio;

    void Start()
    {
        Audio.Play();
    }
}
