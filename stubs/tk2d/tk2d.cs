// Stand-in for the tk2d 2D sprite toolkit: sprites, sprite collections, buttons, animators and
// text meshes, plain. Nothing is drawn; their state is kept for the scripts to read.
using System;
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public bool FlipX;
	public tk2dSpriteCollectionData Collection;
	public int spriteId;

	public int SortingOrder
	{
		get { return GetComponent<Renderer>().sortingOrder; }
		set { GetComponent<Renderer>().sortingOrder = value; }
	}

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }

	/// <summary>
	/// Local bounds: the renderer's size times the sprite's scale, centred on the pivot.
	/// </summary>
	public Bounds GetBounds()
	{
		Vector2 size = GetComponent<Renderer>().localSize;
		return new Bounds(Vector3.zero, new Vector3(Math.Abs(size.x * scale.x), Math.Abs(size.y * scale.y), 0));
	}
}

public class tk2dSpriteCollectionData
{
	public string[] spriteNames;

	public tk2dSpriteCollectionData(params string[] spriteNames) { this.spriteNames = spriteNames; }

	/// <summary>
	/// -1 when the collection has no sprite of that name.
	/// </summary>
	public int GetSpriteIdByName(string name) { return Array.IndexOf(spriteNames, name); }
}

/// <summary>
/// A click sends messageName to targetObject, only while the button is enabled.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	void OnMouseUpAsButton()
	{
		if (enabled && targetObject != null && messageName != "")
			targetObject.SendMessage(messageName);
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }

	public void Play() { Playing = true; }
	public void Stop() { Playing = false; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

namespace tk2dRuntime.TileMap
{
	/// <summary>
	/// The scripts name this namespace but use none of its types.
	/// </summary>
	internal static class Namespace { }
}
