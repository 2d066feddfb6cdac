// Runs the game as Unity would: builds the scene, runs the frames on simulated
// time and takes the player's commands on stdin, one a line:
//   tap TAG | key Escape|R|T | wait SECONDS | type TEXT | send METHOD | show TAG
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Rounds to the given number of decimal places and formats with the invariant culture, so the
	/// output always uses a dot: 1.23456 with the default 2 digits becomes "1.23".
	/// </summary>
	static string Number(float value, int digits = 2)
	{
		return Math.Round(value, digits).ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Builds one line that describes the object. Text is included only when it has a TextMesh,
	/// texture offset only when it has scriptParalalax, and frame only when it has scriptAnimation.
	/// </summary>
	static string Show(GameObject target)
	{
		string line = target.tag;
		TextMesh text = target.GetComponent<TextMesh>();
		if (text != null) line += " text=\"" + text.text + "\"";
		Vector3 p = target.transform.localPosition, s = target.transform.localScale;
		line += " position=(" + Number(p.x) + ", " + Number(p.y) + ", " + Number(p.z) + ")";
		line += " rotationZ=" + Number(target.transform.rotation.eulerAngles.z);
		line += " scale=(" + Number(s.x) + ", " + Number(s.y) + ")";
		line += " layer=" + target.layer;
		line += " renderer=" + (target.renderer.enabled ? "on" : "off");
		line += " alpha=" + Number(target.renderer.material.color.a);
		Vector2 offset = target.renderer.material.mainTextureOffset;
		if (target.GetComponent<scriptParalalax>() != null)
			line += " offset=(" + Number(offset.x, 5) + ", " + Number(offset.y, 5) + ")";
		scriptAnimation animation = target.GetComponent<scriptAnimation>();
		if (animation != null) {
			// The frame that the material shows, set or cycled.
			Vector2 size = target.renderer.material.mainTextureScale;
			// The column counts texture-scale widths from the left and the row counts heights down
			// from the top. For example, scale (0.5, 0.5) and offset (0.5, 0) give column 1 and
			// row (1 - 0.5 - 0) / 0.5 = 1, which is frame 1 * 2 + 1 = 3 when columnSize is 2;
			// rounding absorbs float error.
			int column = (int)Math.Round(offset.x / size.x);
			int row = (int)Math.Round((1 - size.y - offset.y) / size.y);
			line += " frame=" + (row * animation.columnSize + column);
		}
		return line;
	}

	public static void Main()
	{
		// One frame runs before the first command is read.
		GameObject camera = Scene.Build();
		PlayerLoop.Frame();
		string line;
		// Input stops being read once the game sets quit, or at end of input.
		while (!PlayerLoop.quit && (line = Console.ReadLine()) != null) {
			// A count of 2 keeps the rest of the line as one argument, so "type hello world"
			// passes "hello world".
			string[] words = line.Trim().Split(' ', 2);
			string argument = words.Length > 1 ? words[1].Trim() : "";
			// The lookup runs for every command, but only tap and show use the result.
			GameObject target = GameObject.FindGameObjectWithTag(argument);
			switch (words[0]) {
				case "tap":
				case "show":
					if (target == null) Console.WriteLine("no object tagged " + argument);
					else if (words[0] == "tap") PlayerLoop.Tap(target);
					else Console.WriteLine(Show(target));
					break;
				case "key":
					// A key name that is not a KeyCode member makes Enum.Parse throw.
					PlayerLoop.KeyUp(Enum.Parse<KeyCode>(argument));
					break;
				case "wait":
					// Seconds are parsed with the invariant culture, so "0.5" reads the same in
					// every locale.
					PlayerLoop.Run(float.Parse(argument, CultureInfo.InvariantCulture));
					break;
				case "type":
					PlayerLoop.TypeText(argument);
					break;
				case "send":
					// The message goes to the camera, whose GameManager is among the components
					// that can receive it.
					camera.SendMessage(argument);
					break;
				// A blank line splits to a single empty word and does nothing.
				case "":
					break;
				default:
					Console.WriteLine("commands: tap TAG, key Escape|R|T, wait SECONDS, type TEXT, send METHOD, show TAG");
					break;
			}
		}
		// This prints only when the game asked to quit, not when input simply ran out.
		if (PlayerLoop.quit) Console.WriteLine("quit");
	}
}
