/*
 * Mutes or unmutes every AudioSource found in the scene, searching again on each call so that
 * sources added since Start are included.
 */
using System;
using UnityEngine;

public class SoundController : MonoBehaviour
{
	public AudioSource[] temp;

	public AudioSource bgSound;

	public AudioSource faild;

	public AudioSource complete;

	public AudioSource btn;

	private AudioSource audioT;

	private void OnEnable()
	{
		audioT = GetComponent<AudioSource>();
		bgSound.mute = false;
	}

	private void Start()
	{
		temp = UnityEngine.Object.FindObjectsOfType<AudioSource>();
	}

	public void StopSound()
	{
		bgSound.mute = true;
		temp = UnityEngine.Object.FindObjectsOfType<AudioSource>();
		for (int i = 0; i < temp.Length; i++)
		{
			temp[i].mute = true;
		}
		// The loop mutes these three as well, so they are unmuted afterwards to keep btn, faild
		// and complete audible.
		btn.mute = false;
		faild.mute = false;
		complete.mute = false;
	}

	public void ResumeSound()
	{
		bgSound.mute = false;
		temp = UnityEngine.Object.FindObjectsOfType<AudioSource>();
		for (int i = 0; i < temp.Length; i++)
		{
			temp[i].mute = false;
		}
	}

	public void play()
	{
		Time.timeScale = 1f;
	}
}
