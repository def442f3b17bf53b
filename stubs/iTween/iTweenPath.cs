// Stands in for the iTween path editor component so the scripts run here. Written from the scripts'
// calls, not the maker's code.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A named path of points; enabled paths can be looked up by name.</summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	static List<iTweenPath> paths = new List<iTweenPath>();

	void OnEnable()
	{
		paths.Add(this);
	}

	void OnDisable()
	{
		paths.Remove(this);
	}

	/// <summary>The points of the enabled path of that name, or null.</summary>
	public static Vector3[] GetPath(string requestedName)
	{
		paths.RemoveAll(p => p == null);
		foreach (iTweenPath p in paths)
			if (p.pathName == requestedName)
				return p.nodes.ToArray();
		Debug.Log("iTweenPath: no path named " + requestedName);
		return null;
	}
}
