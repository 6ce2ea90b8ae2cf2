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

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static GUITexture Tex(string name) { return GameObject.Find(name).guiTexture; }
	protected static float Y(string name) { return GameObject.Find(name).transform.position.y; }
	protected static float X(string name) { return GameObject.Find(name).transform.position.x; }
	protected static float Alpha(string name) { return GameObject.Find(name).guiTexture.color.a; }
	protected List<string> Scenes() { return log.Where(l => l.StartsWith("scene ")).ToList(); }
}
