using System;
using System.Linq;
using Invector.CharacterController;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: loads the first scene, then runs one command a line from standard input
/// ('#' starts a comment) until the input ends or the game quits. Each command runs at least one frame.
/// </summary>
public static class Program
{
	const float frame = 1f / 30;

	public static void Main()
	{
		Scenes.Register();
		Engine.Load(Engine.scenes[0]);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}

	public static void Run(string line)
	{
		var words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		Console.WriteLine("> " + string.Join(" ", words));
		var target = words.Length > 1 ? GameObject.Find(words[1]) : null;
		var rest = string.Join(" ", words.Skip(3));
		if (words[0] == "wait")
		{
			for (int i = Math.Max(1, (int)Math.Round(float.Parse(words[1]) / frame)); i > 0; i--)
				Engine.Frame(frame);
			return;
		}
		if (words[0] == "show")
		{
			Engine.Frame(frame);
			Show();
			return;
		}
		if (words[0] == "swipe")
		{
			Input.mousePosition = new Vector3(500, 500, 0);
			Input.mouseDown = true;
			Engine.Frame(frame);
			Input.mousePosition = new Vector3(500 + float.Parse(words[1]), 500 + float.Parse(words[2]), 0);
			Input.mouseUp = true;
		}
		else if (words[0] == "pad")
		{
			var pad = GameObject.Find("Pad") ?? throw new InvalidOperationException("no active object Pad");
			// The pad's pointer-down, then its pointer-up; a release where it was pressed is a tap.
			Input.mousePosition = new Vector3(500, 500, 0);
			pad.SendMessage("abcDown");
			Engine.Frame(frame);
			Input.mousePosition = new Vector3(500 + float.Parse(words[1]), 500 + float.Parse(words[2]), 0);
			if (Input.mousePosition.x == 500 && Input.mousePosition.y == 500)
				Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
			pad.SendMessage("UPpoint");
		}
		else if (words[0] == "tap")
			Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
		else if (words[0] == "key")
			Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
		else if (target == null)
			Console.WriteLine(words.Length > 1 ? "no active object " + words[1] : "unknown command " + words[0]);
		else if (words[0] == "click")
			target.SendMessage(words[2], rest == "" ? null : int.TryParse(rest, out var n) ? n : rest);
		else if (words[0] == "type")
			target.GetComponent<InputField>().text = string.Join(" ", words.Skip(2));
		else if (words[0] == "state")
			target.GetComponent<Animator>().Play(words[2]);
		else if (words[0] == "contact")
		{
			var other = GameObject.Find(words[2]);
			target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
			other.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
			Engine.Frame(frame);
			target.SendMessage("OnTriggerExit", other.GetComponent<Collider>());
			other.SendMessage("OnTriggerExit", target.GetComponent<Collider>());
		}
		else
			Console.WriteLine("unknown command " + words[0]);
		Engine.Frame(frame);
	}

	// Each object on screen (active, with all its parents) and its text, fill or typed input; the
	// player's health and stamina, which the controller's own display would show.
	static void Show()
	{
		foreach (var o in Engine.objects.Where(o => o.live))
		{
			var text = o.GetComponent<Text>();
			var image = o.GetComponent<Image>();
			var input = o.GetComponent<InputField>();
			var player = o.GetComponent<vThirdPersonController>();
			Console.WriteLine("  " + Engine.Path(o.transform) + (text != null && text.text != "" ? " \"" + text.text + "\"" : "")
				+ (image != null ? " fill " + image.fillAmount.ToString("0.00") : "") + (input != null ? " input \"" + input.text + "\"" : "")
				+ (player != null ? $" health {player.currentHealth:0} stamina {player.currentStamina:0}" : ""));
		}
	}
}
