// The example: plays Unity's part on the stand-in engine. It loads the game's scenes by name, reads
// commands from standard input, one a line, and prints what the game does.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		Engine.report = Console.WriteLine;
		Host.Start(args.Length > 0 ? args[0] : "SplashScreen");
		string line;
		while(!Application.quitRequested && (line = Console.ReadLine()) != null) {
			// Splitting into at most two pieces keeps the rest of the line whole, so "tap Main
			// Camera" passes "Main Camera" to Run as a single name.
			string[] words = line.Trim().Split(' ', 2);
			// Blank lines are skipped before the echo, so only real commands are printed back with
			// "> ".
			if(words[0] == "") continue;
			Console.WriteLine("> " + line);
			try {
				Run(words[0], words.Length > 1 ? words[1].Trim() : "");
			} catch(FormatException) {
				Console.WriteLine("cannot read a number in: " + line);
			}
		}
	}

	static float Number(string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static bool IsNumber(string text) {
		float number;
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
	}

	static void Run(string command, string rest) {
		string[] parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch(command) {
		case "tap":
			GameObject named = Host.Find(rest);
			// Two numbers take precedence over a name: "tap 240 400" taps that screen point even
			// when an object has that name.
			if(parts.Length == 2 && IsNumber(parts[0]) && IsNumber(parts[1])) {
				Host.Tap(new Vector2(Number(parts[0]), Number(parts[1])));
			} else if(named != null) {
				Host.Tap(named);
			} else {
				Console.WriteLine("no object named " + rest);
			}
			break;
		case "key":
			KeyCode key;
			// The name is matched against KeyCode ignoring case, and None is refused; Host.Key
			// lowercases it, which is how Input.GetKey compares names.
			if(Enum.TryParse(rest, true, out key) && key != KeyCode.None) Host.Key(rest);
			else Console.WriteLine("no key " + rest);
			break;
		case "tilt":
			// Only the x axis is set, and the tilt stays until the next tilt command.
			Input.acceleration = new Vector3(Number(rest), 0, 0);
			break;
		case "wait":
			Host.Wait(Number(rest));
			break;
		case "background":
			Engine.SendApplicationPause(true);
			break;
		case "look":
			foreach(string seen in Host.Look()) Console.WriteLine("  " + seen);
			break;
		default:
			Console.WriteLine("unknown command: " + command);
			break;
		}
	}
}
