// Stand-in for the iTween plug-in: each call changes the object over the given time, a step each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	internal static List<iTween> tweens = new List<iTween>();
	GameObject target;
	string kind;
	float time, elapsed;
	bool begun;
	Action<float> step;
	Action begin;

	static void Add(GameObject target, string kind, float time, Action begin, Action<float> step)
	{
		tweens.RemoveAll(t => t.target == target && t.kind == kind);
		iTween tw = new iTween { target = target, kind = kind, time = time, begin = begin, step = step };
		tweens.Add(tw);
		if (time <= 0) { begin(); step(1); tweens.Remove(tw); }
	}

	// One frame of every running tween; t runs from 0 to 1 over the tween's time.
	internal static void Tick()
	{
		foreach (iTween tw in tweens.ToArray())
		{
			if (!tw.target) { tweens.Remove(tw); continue; }
			if (!tw.begun) { tw.begun = true; tw.begin(); }
			tw.elapsed += Time.deltaTime;
			// The step is linear; iTween's default easing is not.
			float t = Math.Min(1, tw.elapsed / tw.time);
			tw.step(t);
			if (t >= 1) tweens.Remove(tw);
		}
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Vector3 from = Vector3.zero;
		Add(target, "move", time, () => from = target.transform.position, t => { target.transform.position = Vector3.Lerp(from, position, t); });
	}

	public static void MoveAdd(GameObject target, Vector3 amount, float time)
	{
		Vector3 from = Vector3.zero;
		Add(target, "move", time, () => from = target.transform.position, t => { target.transform.position = from + target.transform.rotation * amount * t; });
	}

	public static void RotateAdd(GameObject target, Vector3 amount, float time)
	{
		Quaternion from = Quaternion.identity;
		Add(target, "rotate", time, () => from = target.transform.localRotation, t => { target.transform.localRotation = from * Quaternion.Euler(amount * t); });
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		Vector3 from = Vector3.zero;
		Add(target, "scale", time, () => from = target.transform.localScale, t => { target.transform.localScale = Vector3.Lerp(from, scale, t); });
	}

	// Colours the object's material and its light.
	public static void ColorTo(GameObject target, Color color, float time)
	{
		Renderer r = target.GetComponent<Renderer>();
		Light l = target.GetComponent<Light>();
		Color fromMaterial = Color.white, fromLight = Color.white;
		Add(target, "color", time, () => { if (r != null) fromMaterial = r.material.color; if (l != null) fromLight = l.color; }, t =>
		{
			if (r != null) r.material.color = Color.Lerp(fromMaterial, color, t);
			if (l != null) l.color = Color.Lerp(fromLight, color, t);
		});
	}
}
