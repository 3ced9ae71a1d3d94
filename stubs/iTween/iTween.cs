// Stand-in for the iTween tween library: each tween is an iTween component on the tweened object
// that moves, scales or turns it frame by frame and then sends its "oncomplete" message.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeOutBounce, easeOutElastic, easeInBack, easeOutExpo, easeInOutExpo }

	public enum LoopType { none, loop, pingPong }

	[NonSerialized] Hashtable args;
	[NonSerialized] string method;
	[NonSerialized] bool running, back;
	[NonSerialized] float waited, progress, duration;
	[NonSerialized] Vector3 from, to, amount;
	[NonSerialized] Vector3[] path;
	[NonSerialized] bool local;
	[NonSerialized] EaseType ease;
	[NonSerialized] LoopType loop;

	/// <summary>
	/// Keys are read without regard to case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, "moveby"); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale"); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate"); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotateby"); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, args, "punch"); }
	public static void ShakeScale(GameObject target, Hashtable args) { Launch(target, args, "shake"); }

	/// <summary>
	/// Ends every tween on the object.
	/// </summary>
	public static void Stop(GameObject target)
	{
		foreach (Component c in target.components.ToArray())
		{
			iTween tween = c as iTween;
			if (tween != null)
				tween.End();
		}
	}

	static void Launch(GameObject target, Hashtable args, string method)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
		tween.method = method;
		tween.local = args.ContainsKey("islocal") && (bool)tween.args["islocal"];
		tween.ease = Parse(tween.args["easetype"], EaseType.easeOutExpo);
		tween.loop = Parse(tween.args["looptype"], LoopType.none);
	}

	static T Parse<T>(object value, T fallback) where T : struct
	{
		if (value == null)
			return fallback;
		if (value is T)
			return (T)value;
		return (T)Enum.Parse(typeof(T), value.ToString(), true);
	}

	float Number(string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	/// <summary>
	/// The value with x, y and z replaced where the arguments give them.
	/// </summary>
	Vector3 Axes(Vector3 value)
	{
		return new Vector3(Number("x", value.x), Number("y", value.y), Number("z", value.z));
	}

	string Kind()
	{
		if (method.StartsWith("move"))
			return "move";
		return method.StartsWith("rotate") ? "rotate" : "scale";
	}

	Vector3 Current()
	{
		switch (Kind())
		{
			case "move": return local ? transform.localPosition : transform.position;
			case "rotate": return transform.localRotation.eulerAngles;
			default: return transform.localScale;
		}
	}

	void Set(Vector3 value)
	{
		switch (Kind())
		{
			case "move":
				if (local)
					transform.localPosition = value;
				else
					transform.position = value;
				break;
			case "rotate": transform.localRotation = Quaternion.Euler(value); break;
			default: transform.localScale = value; break;
		}
	}

	/// <summary>
	/// Start values are read now, after the delay; a running tween of the same kind ends.
	/// </summary>
	void Begin()
	{
		running = true;
		foreach (Component c in gameObject.components.ToArray())
		{
			iTween other = c as iTween;
			if (other != null && other != this && other.running && other.Kind() == Kind())
				other.End();
		}
		from = Current();
		float distance;
		switch (method)
		{
			case "move":
				if (args["path"] != null)
				{
					Vector3[] nodes = (Vector3[])args["path"];
					path = new Vector3[nodes.Length + 1];
					path[0] = from;
					nodes.CopyTo(path, 1);
				}
				else
					to = args["position"] != null ? (Vector3)args["position"] : Axes(from);
				break;
			case "scale":
				to = args["scale"] != null ? (Vector3)args["scale"] : Axes(from);
				break;
			case "rotate":
				to = Axes(from);
				to = new Vector3(from.x + Turn(from.x, to.x), from.y + Turn(from.y, to.y), from.z + Turn(from.z, to.z));
				break;
			case "moveby":
			case "rotateby":
				to = from + Axes(Vector3.zero);
				break;
			default:
				amount = args["amount"] != null ? (Vector3)args["amount"] : Axes(Vector3.zero);
				to = from;
				break;
		}
		if (path != null)
		{
			to = path[path.Length - 1];
			distance = PathLength();
		}
		else
			distance = method == "punch" || method == "shake" ? amount.magnitude : (to - from).magnitude;
		duration = args.ContainsKey("speed") ? distance / Number("speed", 1) : Number("time", 1);
		if (duration <= 0)
			duration = 1e-4f;
		progress = 0;
	}

	/// <summary>
	/// The signed turn from a to b the short way round, in degrees.
	/// </summary>
	static float Turn(float a, float b)
	{
		float d = (b - a) % 360f;
		if (d > 180f)
			d -= 360f;
		if (d < -180f)
			d += 360f;
		return d;
	}

	float PathLength()
	{
		float length = 0;
		for (int i = 1; i < path.Length; i++)
			length += (path[i] - path[i - 1]).magnitude;
		return length;
	}

	Vector3 OnPath(float fraction)
	{
		float left = Math.Max(0, Math.Min(1, fraction)) * PathLength();
		for (int i = 1; i < path.Length; i++)
		{
			float step = (path[i] - path[i - 1]).magnitude;
			if (left <= step && step > 0)
				return Vector3.Lerp(path[i - 1], path[i], left / step);
			left -= step;
		}
		return path[path.Length - 1];
	}

	Vector3 Value(float p)
	{
		if (method == "punch")
			return from + amount * (float)Math.Sin(Math.PI * p);
		if (method == "shake")
		{
			float fade = 1 - p;
			return from + new Vector3(amount.x * Shake(fade), amount.y * Shake(fade), amount.z * Shake(fade));
		}
		float e = Ease(ease, p);
		// A path is followed along straight segments between its nodes at even speed, where iTween
		// bends a Catmull-Rom curve through the nodes.
		return path != null ? OnPath(e) : from + (to - from) * e;
	}

	static float Shake(float fade) { return UnityEngine.Random.Range(-1f, 1f) * fade; }

	void Update()
	{
		if (args == null)
			return;
		if (!running)
		{
			waited += Time.deltaTime;
			if (waited + 1e-4f < Number("delay", 0))
				return;
			Begin();
		}
		progress += Time.deltaTime / duration;
		// A pingPong's way back is its way out played in reverse, ease included.
		if (progress < 1 - 1e-4f)
		{
			Set(Value(back ? 1 - progress : progress));
			return;
		}
		Set(back ? from : to);
		if (loop == LoopType.pingPong && method != "punch" && method != "shake")
			back = !back;
		if (loop != LoopType.none)
		{
			progress = 0;
			Set(back ? to : from);
			return;
		}
		string oncomplete = args["oncomplete"] as string;
		GameObject target = args["oncompletetarget"] as GameObject;
		object parameter = args["oncompleteparams"];
		End();
		if (oncomplete != null)
			(target != null ? target : gameObject).SendMessage(oncomplete, parameter);
	}

	void End()
	{
		args = null;
		Destroy(this);
	}

	/// <summary>
	/// The easing curves: the share of the way done at p, from 0 to 1.
	/// </summary>
	static float Ease(EaseType type, float p)
	{
		const float s = 1.70158f;
		switch (type)
		{
			case EaseType.easeOutBack:
				p -= 1;
				return p * p * ((s + 1) * p + s) + 1;
			case EaseType.easeInBack:
				return p * p * ((s + 1) * p - s);
			case EaseType.easeOutBounce:
				if (p < 1 / 2.75f)
					return 7.5625f * p * p;
				if (p < 2 / 2.75f)
				{
					p -= 1.5f / 2.75f;
					return 7.5625f * p * p + 0.75f;
				}
				if (p < 2.5f / 2.75f)
				{
					p -= 2.25f / 2.75f;
					return 7.5625f * p * p + 0.9375f;
				}
				p -= 2.625f / 2.75f;
				return 7.5625f * p * p + 0.984375f;
			case EaseType.easeOutElastic:
				if (p <= 0 || p >= 1)
					return p <= 0 ? 0 : 1;
				return (float)(Math.Pow(2, -10 * p) * Math.Sin((p - 0.075) * (2 * Math.PI) / 0.3) + 1);
			case EaseType.easeOutExpo:
				return p >= 1 ? 1 : (float)(1 - Math.Pow(2, -10 * p));
			case EaseType.easeInOutExpo:
				if (p <= 0 || p >= 1)
					return p <= 0 ? 0 : 1;
				return p < 0.5f ? (float)(Math.Pow(2, 20 * p - 10) / 2) : (float)((2 - Math.Pow(2, -20 * p + 10)) / 2);
			default:
				return p;
		}
	}
}
