// Stand-in for the iTween animation plug-in: each tween is a script on its
// object that moves the position (MoveTo), the euler angles (RotateTo) or the
// material's alpha (FadeTo) from the value it finds when it begins to the one
// given, linearly, over "time" seconds after "delay" seconds.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Hashtable args;
	float begin;
	bool running;
	Vector3 from;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotate", args);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, "fade", args);
	}

	public static void Stop(GameObject target)
	{
		foreach (Component tween in target.Components())
			if (tween is iTween) target.Destroy(tween);
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.begin = Time.time + tween.Number("delay", 0);
	}

	float Number(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value
	{
		get
		{
			if (kind == "move") return transform.localPosition;
			if (kind == "rotate") return transform.rotation.eulerAngles;
			return new Vector3(0, 0, renderer.material.color.a);
		}
		set
		{
			if (kind == "move") {
				transform.localPosition = value;
			} else if (kind == "rotate") {
				Quaternion rotation = transform.rotation;
				rotation.eulerAngles = value;
				transform.rotation = rotation;
			} else {
				Color color = renderer.material.color;
				color.a = value.z;
				renderer.material.color = color;
			}
		}
	}

	public void Update()
	{
		if (Time.time < begin) return;
		if (!running) {
			running = true;
			from = Value;
			// A tween that begins ends the one of its kind that runs on the object.
			foreach (Component other in gameObject.Components())
				if (other is iTween && other != this && ((iTween)other).running && ((iTween)other).kind == kind) gameObject.Destroy(other);
		}
		float time = Number("time", 1);
		float done = time <= 0 ? 1 : Math.Min(1, (Time.time - begin) / time);
		Vector3 to = kind == "fade"
			? new Vector3(0, 0, Number("a", from.z))
			: new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		Value = done >= 1 ? to : Vector3.Lerp(from, to, done);
		if (done >= 1) gameObject.Destroy(this);
	}
}
