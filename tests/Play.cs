using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in's state is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A new run from the start command: the scripts' statics as a fresh start has them, and the host's commands.
public abstract class Play
{
	static readonly Dictionary<FieldInfo, object> fresh = typeof(menucamera).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsGenericType).ToDictionary(f => f, f => f.GetValue(null));

	protected List<string> log = new List<string>();

	protected Play()
	{
		foreach (var f in fresh) f.Key.SetValue(null, f.Value);
		PlayerPrefs.DeleteAll();
		Engine.log = log.Add;
	}

	protected void Start(string scene = "menu") { Program.Start(scene); }

	protected void Do(params string[] commands)
	{
		foreach (string c in commands) Program.Command(c);
	}

	// From the menu: the level view, level n and its Play.
	protected void PlayLevel(int n)
	{
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < n) PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, n);
		Start();
		Do("wait 8", "tap Play", "wait 3");
		for (int page = 0; page < (n - 1) / 3; page++) Do("tap Next", "wait 1.5");
		Do("tap Level" + n, "wait 1", "tap lvlPlay", "wait 0.07");
	}

	// Walks the level, attacking each of its three animals as it comes in reach.
	protected void HuntAll()
	{
		Do("wait 4.4", "tap Attack", "wait 6", "tap Attack", "wait 6.5", "tap Attack", "wait 1.1");
	}

	protected static float LionX() { return GameObject.Find("Lion1(Clone)").transform.position.x; }

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static GUITexture Tex(string name) { return GameObject.Find(name).guiTexture; }
	protected static float Y(string name) { return GameObject.Find(name).transform.position.y; }
	protected static float X(string name) { return GameObject.Find(name).transform.position.x; }
	protected static float Alpha(string name) { return GameObject.Find(name).guiTexture.color.a; }
	protected List<string> Scenes() { return log.Where(l => l.StartsWith("scene ")).ToList(); }
}
