/*
 * Mutes the scene's audio through sd each time this object is enabled.
 */
using UnityEngine;

public class FailefCompleteSound : MonoBehaviour
{
	public SoundController sd;

	private void OnEnable()
	{
		sd.StopSound();
	}
}
