// Stand-in for the iTween tween library: a small working replacement. MoveTo, RotateTo and FadeTo run one tween each on an object over
// "time" (1 s) after "delay" (0), on scaled game time, with the ease types the scripts name; keys are case-blind and unknown ones ignored.
// A tween that starts replaces the object's running tween of the same kind.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Hashtable args;
	float time = 1, delay, elapsed;
	string easetype = "easeoutexpo";
	bool running;
	Vector3 from, to;
	float fromAlpha, toAlpha;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i].ToString().ToLowerInvariant()] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		if (args.ContainsKey("time")) tween.time = Convert.ToSingle(args["time"]);
		if (args.ContainsKey("delay")) tween.delay = Convert.ToSingle(args["delay"]);
		if (args.ContainsKey("easetype")) tween.easetype = args["easetype"].ToString().ToLowerInvariant();
	}

	float Arg(string key, float current) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : current; }

	void LateUpdate()
	{
		elapsed += Time.deltaTime;
		if (!running)
		{
			if (elapsed < delay) return;
			elapsed -= delay;
			running = true;
			// A tween that starts replaces the object's running tween of the same kind.
			foreach (Component c in gameObject.components.ToArray())
			{
				iTween other = c as iTween;
				if (other != null && other != this && other.running && other.kind == kind) Engine.Remove(other);
			}
			from = kind == "move" ? transform.position : transform.eulerAngles;
			to = new Vector3(Arg("x", from.x), Arg("y", from.y), Arg("z", from.z));
			fromAlpha = guiTexture != null ? guiTexture.color.a : guiText != null ? guiText.color.a : 0;
			toAlpha = Arg("alpha", fromAlpha);
		}
		float p = time <= 0 ? 1 : Mathf.Clamp01(elapsed / time);
		float e = Ease(p);
		if (kind == "move") transform.position = from + (to - from) * e;
		if (kind == "rotate")
			transform.eulerAngles = new Vector3(from.x + Mathf.DeltaAngle(from.x, to.x) * e, from.y + Mathf.DeltaAngle(from.y, to.y) * e, from.z + Mathf.DeltaAngle(from.z, to.z) * e);
		if (kind == "fade") Fade(fromAlpha + (toAlpha - fromAlpha) * e);
		if (p >= 1) Engine.Remove(this);
	}

	void Fade(float alpha)
	{
		if (guiTexture != null) { Color c = guiTexture.color; c.a = alpha; guiTexture.color = c; }
		if (guiText != null) { Color c = guiText.color; c.a = alpha; guiText.color = c; }
	}

	float Ease(float p)
	{
		switch (easetype)
		{
			case "linear": return p;
			case "easeinquad": return p * p;
			case "easeoutquad": return 1 - (1 - p) * (1 - p);
			case "easeinoutquad": return p < 0.5f ? 2 * p * p : 1 - (2 - 2 * p) * (2 - 2 * p) / 2;
			case "easeinquint": return p * p * p * p * p;
			case "easeoutquint": return 1 - (float)Math.Pow(1 - p, 5);
			case "easeinexpo": return p <= 0 ? 0 : (float)Math.Pow(2, 10 * (p - 1));
			default: return p >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * p);
		}
	}
}
