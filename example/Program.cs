// Plays Unity's part for the game: registers the two scenes, opens scene 0, runs the frames, and passes
// the clicks a user types on. After each line it prints what a player would see.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Console.OutputEncoding = Encoding.UTF8;
		Start();
		Console.WriteLine(View());
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Console.WriteLine(Type(line.Trim()));
		}
		Engine.Quit();
	}

	public static void Start()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Frame();
	}

	// An object's name clicks it (within a frame); "wait N" runs N seconds of frames.
	public static string Type(string line)
	{
		double seconds;
		GameObject target = Engine.Find(line);
		if (line.StartsWith("wait ") && double.TryParse(line.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			for (int i = 0; i < seconds * Engine.framesPerSecond; i++) Engine.Frame();
		}
		else if (target == null)
		{
			return "unknown: '" + line + "' (type an object's name to click it, wait N, or quit)";
		}
		else
		{
			UICamera.Click(target);
			Engine.Frame();
		}
		return View();
	}

	// Each active label with its text, each active picture with its colour, and whether each active
	// button is enabled.
	public static string View()
	{
		var screen = new StringBuilder(string.Format(CultureInfo.InvariantCulture, "--- {0:0.00} s\n", Engine.frameCount / (double)Engine.framesPerSecond));
		foreach (GameObject go in Engine.objects.Where(o => o.activeInHierarchy))
		{
			UILabel label = go.GetComponent<UILabel>();
			UITexture picture = go.GetComponent<UITexture>();
			UIButton button = go.GetComponent<UIButton>();
			if (label == null && picture == null && button == null) continue;
			screen.Append(go.name);
			if (label != null) screen.Append(": ").Append(label.text.Replace("\n", " / "));
			if (picture != null) screen.AppendFormat(CultureInfo.InvariantCulture, ": picture ({0}, {1}, {2})", picture.color.r, picture.color.g, picture.color.b);
			if (button != null) screen.Append(button.isEnabled ? "  [enabled]" : "  [disabled]");
			screen.Append('\n');
		}
		return screen.ToString().TrimEnd();
	}
}
