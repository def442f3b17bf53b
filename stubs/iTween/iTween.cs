// Stands in for the iTween plug-in so the scripts run here. Written from the scripts' calls, not the
// maker's code: moves are linear whatever the ease type, timed by scaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutSine }

	/// <summary>Pairs of name and value into a table: Hash("x", 13, "time", 0.5f).</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Moves the object by "x", "y", "z" over "time" seconds (after "delay").</summary>
	public static void MoveBy(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.position;
		Vector3 by = new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0));
		Begin(target, args, new Vector3[] { from, from + by }, true);
	}

	/// <summary>Moves the object along "path" (Vector3[]), or to "position", over "time" seconds.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3[] path = args["path"] as Vector3[];
		if (path == null)
			path = new Vector3[] { target.transform.position, (Vector3)args["position"] };
		Begin(target, args, path, false);
	}

	static void Begin(GameObject target, Hashtable args, Vector3[] path, bool relative)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.path = path;
		tween.relative = relative;
		tween.time = Number(args, "time", 1f);
		tween.delay = Number(args, "delay", 0f);
	}

	static float Number(Hashtable args, string name, float otherwise)
	{
		return args.ContainsKey(name) ? Convert.ToSingle(args[name]) : otherwise;
	}

	public Vector3[] path;
	public bool relative;
	public float time, delay, elapsed;

	void Update()
	{
		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			return;
		}
		float before = Mathf.Clamp01(time > 0f ? elapsed / time : 1f);
		elapsed += Time.deltaTime;
		float now = Mathf.Clamp01(time > 0f ? elapsed / time : 1f);
		if (relative)
			transform.position += (path[1] - path[0]) * (now - before); // other moves may run at once
		else
			transform.position = PointAt(now);
		if (now >= 1f)
			Destroy(this);
	}

	// The point a fraction of the way along the path, by length.
	Vector3 PointAt(float fraction)
	{
		float total = 0f;
		for (int i = 1; i < path.Length; i++)
			total += Vector3.Distance(path[i - 1], path[i]);
		float left = fraction * total;
		for (int i = 1; i < path.Length; i++)
		{
			float part = Vector3.Distance(path[i - 1], path[i]);
			if (left <= part && part > 0f)
				return Vector3.Lerp(path[i - 1], path[i], left / part);
			left -= part;
		}
		return path[path.Length - 1];
	}
}
