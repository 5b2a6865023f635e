/*
 * Keeps inspector links to the tree count, stage index, tree image and four sprites; Update has an
 * empty body.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class SAVE : MonoBehaviour
{
   
    public IndexScore IndexScore;
    public SlideNextStage IndexOfStage;
    public GameObject SpriteTree;
    public Sprite sprite0;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;



    void Update()
    {
    }

}
