using System;
using UnityEngine;

// The host's part of the engine: it loads the first scene and takes a player's taps as typed commands, one a line.
public static class Program
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "menu");
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	public static void Start(string scene)
	{
		Engine.Reset();
		Scenes.Register();
		Engine.LoadScene(scene);
		Engine.Frame();
	}

	public static void Command(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		string rest = words.Length > 1 ? words[1].Trim() : "";
		float seconds;
		if (verb == "wait" && float.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
			for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Frame();
		else if (verb == "look") Look();
		else if (verb == "tap" || verb == "hold" || verb == "release")
		{
			Vector2? point = Point(rest);
			// A finger only touches the screen.
			if (point == null || !new Rect(0, 0, Screen.width, Screen.height).Contains(point.Value)) Engine.log("nothing called " + rest + " on screen");
			else if (verb == "tap") Engine.Tap(point.Value);
			else if (verb == "hold") Engine.Hold(point.Value);
			else Engine.Release(point.Value);
		}
		else if (verb != "") Engine.log("commands: tap NAME | tap X Y | hold NAME | release NAME | wait S | look");
	}

	// The middle of the named object on screen, of a GUI button by its text, or a screen point "X Y".
	static Vector2? Point(string name)
	{
		string[] xy = name.Split(' ');
		float x, y;
		if (xy.Length == 2 && float.TryParse(xy[0], out x) && float.TryParse(xy[1], out y)) return new Vector2(x, y);
		GameObject go = GameObject.Find(name);
		if (go != null && go.guiTexture != null)
		{
			Rect r = go.guiTexture.GetScreenRect();
			return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		}
		foreach (var drawn in GUI.drawn)
			if (drawn.Key == "button " + name)
				return new Vector2(drawn.Value.x + drawn.Value.width / 2, Screen.height - drawn.Value.y - drawn.Value.height / 2);
		return null;
	}

	// What a player sees: the scene, the time scale, what is drawn inside the screen and where each camera is.
	static void Look()
	{
		Engine.log("scene " + Engine.scenes[Application.loadedLevel] + ", time scale " + Time.timeScale.ToString("0.##"));
		Rect screen = new Rect(0, 0, Screen.width, Screen.height);
		foreach (GameObject go in Engine.objects)
		{
			if (!go.activeInHierarchy) continue;
			GUITexture t = go.guiTexture;
			if (t != null && t.enabled)
			{
				Rect r = t.GetScreenRect();
				if (r.x < screen.width && r.x + r.width > 0 && r.y < screen.height && r.y + r.height > 0)
					Engine.log(go.name + " " + r + " alpha " + t.color.a.ToString("0.##") + (t.texture != null ? " texture " + t.texture.name : ""));
			}
			GUIText text = go.guiText;
			Vector3 p = go.transform.position;
			if (text != null && text.enabled && p.x >= 0 && p.x <= 1 && p.y >= 0 && p.y <= 1)
				Engine.log(go.name + " at " + new Vector2(p.x * Screen.width, p.y * Screen.height) + " alpha " + text.color.a.ToString("0.##") + " text \"" + text.text + "\"");
			if (go.camera != null) Engine.log("camera " + go.name + " at " + p);
		}
		foreach (var drawn in GUI.drawn) Engine.log(drawn.Key + " " + drawn.Value);
	}
}
