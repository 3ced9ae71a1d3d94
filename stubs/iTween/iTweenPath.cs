// Stand-in for iTween's path component: a named list of world points that tweens can follow.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	static List<iTweenPath> paths = new List<iTweenPath>();

	void Awake()
	{
		paths.Add(this);
	}

	/// <summary>
	/// The nodes of the awake path of that name, or null when there is none.
	/// </summary>
	public static Vector3[] GetPath(string requestedName)
	{
		paths.RemoveAll(p => p == null);
		foreach (iTweenPath p in paths)
			if (p.pathName.ToLower() == requestedName.ToLower())
				return p.nodes.ToArray();
		Debug.Log("No path with the name " + requestedName + " exists!");
		return null;
	}
}
