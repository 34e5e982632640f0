/*
 * Plays one randomly chosen clip from sounds each time this object is enabled.
 */
using System;
using UnityEngine;

public class PunchSound : MonoBehaviour
{
	public AudioClip[] sounds;

	private AudioSource audio;

	private void OnEnable()
	{
		audio = GetComponent<AudioSource>();
		audio.PlayOneShot(sounds[UnityEngine.Random.Range(0, sounds.Length)]);
	}
}
