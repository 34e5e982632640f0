/*
 * Plays the assigned clip once through this object's AudioSource when Click is called.
 */
using UnityEngine;

public class ButtonScript : MonoBehaviour
{
    public AudioClip clip;
    AudioSource audio;

    void Start()
    {
        audio = GetComponent<AudioSource>();
        
    }

    public void Click()
    {
        audio.PlayOneShot(clip);
    }
}
