// The start: loads the menu scene and plays it from commands typed on standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

// Invariant culture makes the Vector3 positions printed by show and the numbers typed in commands
// use a dot for decimals on any machine.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// The first command-line argument names the preferences file; without one, playerprefs.txt in the
// working directory is read and written.
PlayerPrefs.Open(args.Length > 0 ? args[0] : "playerprefs.txt");
// Scenes must be registered before LoadScene, whose dictionary lookup throws for a name not yet
// added.
scenes.register();
Frame.LoadScene("menu");
string line;
// The loop stops at end of input, where ReadLine gives null, or when run returns false for quit.
while ((line = Console.ReadLine()) != null && commands.run(line))
{
}

public static class commands
{
	/// <summary>Does one typed command; false on quit.</summary>
	public static bool run(string line)
	{
		// Text after a '#' is dropped and repeated spaces collapse, so a blank or comment-only
		// line gives no words and reaches case null.
		var words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case null:
					break;
				case "quit":
					return false;
				case "frames":
					// A count of zero or less runs no frame.
					for (int i = int.Parse(words[1]); i > 0; i--)
						Frame.Run();
					break;
				case "touch":
					Frame.Hold(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
					break;
				case "release":
					Frame.Lift();
					break;
				case "click":
					var button = GameObject.Find(words[1]);
					if (button == null)
						Console.WriteLine("no active object " + words[1]);
					else
						button.SendMessage(words[2], words.Skip(3).ToArray<object>());
					break;
				case "ad":
					// The result name is matched ignoring case; an unknown name throws and is
					// reported by the catch below.
					Advertisement.next = Enum.Parse<ShowResult>(words[1], true);
					break;
				case "show":
					show();
					break;
				default:
					Console.WriteLine("unknown command " + words[0]);
					break;
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
		}
		return true;
	}

	/// <summary>globalScript's values on one line, then each active object with its text or sprite.</summary>
	static void show()
	{
		// Every public static field of globalScript is read by reflection, so a field added there
		// appears here without any change.
		Console.WriteLine(string.Join(" ", typeof(globalScript).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => f.Name + "=" + f.GetValue(null))));
		foreach (var o in Frame.objects.Where(o => o.activeInHierarchy))
			Console.WriteLine(o.name + " " + o.transform.position + (o.GetComponent<Text>() is Text t ? " \"" + t.text + "\"" : "")
				+ (o.GetComponent<Image>()?.sprite is Sprite s ? " " + s.name : ""));
	}
}
