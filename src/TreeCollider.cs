/*
 * A spinning pickup. On trigger entry, it plays its sound and particles, increments the shared
 * IndexScore counter, sets the score image to match and then deactivates itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreeCollider : MonoBehaviour
{
    public GameObject ScoreText;
    public Sprite sprite0;
    public Sprite sprite1;
    public Sprite sprite2;
    public AudioSource sound;
    public ParticleSystem particlee;
    public IndexScore ScoreIndex;
    public int rotSpeed;
    int treesTaken;
    void FixedUpdate()
    {
        transform.rotation = transform.rotation * Quaternion.Euler(0, 0, rotSpeed);
    }
    void OnTriggerEnter(Collider other)
    {
        sound.Play();
        particlee.Play();
        // The count lives on IndexScore, so every pickup that references it advances one shared
        // tally. treesTaken only copies that tally.
        ScoreIndex.IndexOfScore++;
        treesTaken = ScoreIndex.IndexOfScore;

        // Counts 1 to 3 select sprite0 to sprite2. A count of 4 or more leaves the image
        // unchanged.
        if (treesTaken == 1)
        {
            ScoreText.GetComponent<Image>().sprite = sprite0;
        }
        if (treesTaken == 2)
        {
            ScoreText.GetComponent<Image>().sprite = sprite1;
        }
        if (treesTaken == 3)
        {
            ScoreText.GetComponent<Image>().sprite = sprite2;

        }
        gameObject.SetActive(false);
    }
}
