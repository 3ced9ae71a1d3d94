using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for the tests: a fresh run of the game, the objects a scene's scripts look up,
/// and the player's clicks and drags.
/// </summary>
public static class Play
{
	public static readonly tk2dSpriteCollectionData Sprites = new tk2dSpriteCollectionData(
		"back_brush", "meat-copy", "beef", "meat-4-cooked", "MEAT-COOKED", "beef-cooked", "meat-3-cooked",
		"k1", "ketchup2", "ketchup-copy4", "ketchup-copy", "ketchup3", "1", "3", "onion-copy-3", "cutlus-1",
		"egg-fri", "cheese", "large-1", "large-2", "large-3", "large-4", "large-5", "1_0056_57");

	static List<KeyValuePair<FieldInfo, object>> firstValues;

	/// <summary>
	/// As if the game process started anew: every static of the game and the stand-ins back to its
	/// first value (collections empty again), an empty scene and empty saved preferences.
	/// </summary>
	public static void NewRun()
	{
		if (firstValues == null)
		{
			firstValues = new List<KeyValuePair<FieldInfo, object>>();
			foreach (Type type in new[] { typeof(AdInitializer), typeof(Host) })
				foreach (Type t in type.Assembly.GetTypes())
					if (!t.ContainsGenericParameters)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (!f.IsLiteral && !f.IsInitOnly)
								firstValues.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
		}
		foreach (KeyValuePair<FieldInfo, object> v in firstValues)
			v.Key.SetValue(null, v.Value is IEnumerable && !(v.Value is string) ? Activator.CreateInstance(v.Value.GetType()) : v.Value);
		string data = Path.Combine(Path.GetTempPath(), "burger-shop-tests");
		if (Directory.Exists(data))
			Directory.Delete(data, true);
		Host.Reset(data);
	}

	public static GameObject Make(string name, float x = 0, float y = 0, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		foreach (Type c in components)
			go.AddComponent(c);
		return go;
	}

	public static tk2dSprite Sprite(string name, float x = 0, float y = 0)
	{
		tk2dSprite sprite = Make(name, x, y).AddComponent<tk2dSprite>();
		sprite.Collection = Sprites;
		return sprite;
	}

	public static T Add<T>(string name, float x = 0, float y = 0) where T : Component
	{
		return Make(name, x, y).AddComponent<T>();
	}

	/// <summary>
	/// A sprite with a tk2dButton that sends message to target when clicked.
	/// </summary>
	public static tk2dButton Button(string name, GameObject target, string message, float x = 0, float y = 0)
	{
		tk2dButton button = Sprite(name, x, y).gameObject.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		return button;
	}

	public static void Camera()
	{
		GameObject cam = Make("Main Camera", 0, 0, typeof(Camera));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
	}

	public static void Click(GameObject go)
	{
		Host.Press(go.transform.position);
		Host.Frame();
		Host.Release();
		Host.Frame();
	}

	/// <summary>
	/// Presses on the object, moves the pointer to the point over some frames, and releases.
	/// </summary>
	public static void Drag(GameObject go, Vector2 to, int frames = 10)
	{
		Vector2 from = go.transform.position;
		Host.Press(from);
		Host.Frame();
		for (int i = 1; i <= frames; i++)
		{
			Host.Move(from + (to - from) * ((float)i / frames));
			Host.Frame();
		}
		Host.Release();
		Host.Frame();
	}

	public static string SpriteName(GameObject go)
	{
		tk2dSprite s = go.GetComponent<tk2dSprite>();
		return s.spriteId < 0 ? null : s.Collection.spriteNames[s.spriteId];
	}
}
