/*
 * Tap meter for getting up: each Clicked call adds fillRatio to tapImage. Once MaxDubbleTapTime
 * passes with no click, Update drains the meter at five times fillRatio per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class KOTap : MonoBehaviour
{
	private int TapCount = 0;

	private int lastTapCount = 0;

	public float MaxDubbleTapTime;

	public Image tapImage;

	private float NewTime;

	public float fillRatio;

	public EnemyColliders _enemyColliders;

	private void Start()
	{
		TapCount = 0;
		lastTapCount = 0;
		NewTime = Time.time + MaxDubbleTapTime;
	}

	private void Update()
	{
		if (Time.time > NewTime)
		{
			TapCount = 0;
			if (tapImage.fillAmount > 0f)
			{
				tapImage.fillAmount -= fillRatio * Time.deltaTime * 5f;
			}
		}
	}

	public void Clicked()
	{
		lastTapCount = TapCount;
		TapCount++;
		NewTime = Time.time + MaxDubbleTapTime;
		tapImage.fillAmount += fillRatio;
		if (tapImage.fillAmount >= 1f)
		{
			// A full meter halves the window, for example from 1 to 0.5 seconds, before GetUp is
			// called.
			MaxDubbleTapTime /= 2f;
			_enemyColliders.GetUp();
		}
	}
}
