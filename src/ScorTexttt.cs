/*
 * On start, gives the Image at Player/Canvas/Play the sprite spritee.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScorTexttt : MonoBehaviour {
   public Sprite spritee;
	// Use this for initialization
	void Start () {

      GameObject.Find("Player/Canvas/Play").GetComponent<Image>().sprite = spritee;
	}
	
	
}
