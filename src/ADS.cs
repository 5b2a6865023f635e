/*
 * Component whose Start and Update bodies are empty, so attaching it changes nothing.
 */
using UnityEngine;


public class ADS : MonoBehaviour
{

    void Start()
    {
    }

    
    void Update()
    {
    }
}
