// Stands in for the game engine's UI components: Image, Text and InputField.
using System;

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		float fill = 1;

		public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
	}

	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class InputField : MonoBehaviour
	{
		public string text = "";
	}
}
