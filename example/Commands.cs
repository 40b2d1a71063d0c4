/*
 * Runs one text command per call against the live scene. Run splits the line, finds the target by
 * path with GameObject.Find, acts on it, then advances one frame through Application.Frame. Show
 * walks each Transform up to its root to build its path and to decide whether it is listed.
 * Program's reading loop stops once the static quit flag is set.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The commands of the start, one a line: click PATH, slide PATH VALUE, type PATH TEXT, key NAME,
/// send PATH METHOD [ARG], wait SECONDS, show [PATH], and # comments. Each runs one frame after it.
/// </summary>
public static class Commands
{
	public const float frame = 0.1f;
	public static bool quit = false;

	public static void Run (string line)
	{
		string[] words = line.Trim ().Split (' ');
		// rest is the line after the command word, so "type Menu/Label two words" keeps both words
		// of the text, and a click path may hold spaces.
		string rest = line.Trim ().Substring (words [0].Length).Trim ();
		if (words [0] == "" || words [0].StartsWith ("#")) {
			return;
		}
		switch (words [0]) {
		case "wait":
			// Steps whole frames until SECONDS, less a 0.001 margin, is reached: wait 0.25 runs
			// frames at t = 0, 0.1 and 0.2, three in all, and adds no extra frame at the end.
			for (float t = 0f; t < float.Parse (words [1], CultureInfo.InvariantCulture) - 0.001f; t += frame) {
				Application.Frame (frame);
			}
			return;
		case "key":
			Input.ReleaseKey ((KeyCode)Enum.Parse (typeof(KeyCode), words [1]));
			break;
		case "show":
			Show (rest);
			break;
		default:
			// click and one-word commands take the whole rest as the path; the other commands take
			// only the second word.
			string path = words [0] == "click" || words.Length < 2 ? rest : words [1];
			GameObject go = GameObject.Find (path);
			if (go == null) {
				Console.WriteLine ("not found: " + path);
			} else if (words [0] == "click") {
				go.SendMessage ("OnClick");
			} else if (words [0] == "slide") {
				UISlider slider = go.GetComponent<UISlider> ();
				slider.value = float.Parse (words [2], CultureInfo.InvariantCulture);
				EventDelegate.Execute (slider.onChange);
			} else if (words [0] == "type") {
				go.GetComponent<UILabel> ().text = rest.Substring (words [1].Length).Trim ();
			} else if (words [0] == "send") {
				go.SendMessage (words [2], words.Length > 3 ? words [3] : null);
			} else {
				Console.WriteLine ("unknown command: " + words [0]);
			}
			break;
		}
		Application.Frame (frame);
	}

	/// <summary>
	/// Prints the labels, sprites and sliders of active objects under visible panels.
	/// </summary>
	static void Show (string under)
	{
		GameObject top = under == "" ? null : GameObject.Find (under);
		if (under != "" && top == null) {
			Console.WriteLine ("not found: " + under);
			return;
		}
		foreach (Transform transform in UnityEngine.Object.FindObjectsOfType<Transform> ()) {
			GameObject go = transform.gameObject;
			string path = go.name;
			bool visible = true;
			bool inside = top == null;
			for (Transform t = transform; t != null; t = t.parent) {
				UIPanel panel = t.GetComponent<UIPanel> ();
				// A panel at alpha 0 anywhere up the chain, as every Tween panel starts, hides the
				// object even though it is active.
				visible = visible && (panel == null || panel.alpha > 0f);
				inside = inside || t.gameObject == top;
				path = t == transform ? path : t.name + "/" + path;
			}
			UILabel label = go.GetComponent<UILabel> ();
			UISprite sprite = go.GetComponent<UISprite> ();
			UISlider slider = go.GetComponent<UISlider> ();
			if (visible && inside && label != null) {
				Console.WriteLine (path + ": " + label.text + (label.color.Equals (Color.white) ? "" : " " + label.color));
			}
			if (visible && inside && sprite != null) {
				Console.WriteLine (path + " [" + sprite.spriteName + "]" + (sprite.color.Equals (Color.white) ? "" : " " + sprite.color));
			}
			if (visible && inside && slider != null) {
				Console.WriteLine (path + " <" + slider.value.ToString ("0.00", CultureInfo.InvariantCulture) + ">");
			}
		}
	}
}
