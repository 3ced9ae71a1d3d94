// Stand-in for the Unity engine's runtime services (UnityEngine): application and level loading,
// saved preferences, input, log, time, random numbers and web requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum RuntimePlatform { Android }

	public enum KeyCode { Escape }

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";
		public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "unity-stand-in");
		public static string productName = "BurgerShop";

		/// <summary>
		/// The game is an Android build.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>
		/// At the end of the frame the scene's objects are destroyed and loadedLevel is set; the
		/// scene's content is the host's part.
		/// </summary>
		public static void LoadLevel(int index) { Engine.levelToLoad = index; Engine.levelNameToLoad = null; }

		public static void LoadLevel(string name) { Engine.levelNameToLoad = name; Engine.levelToLoad = null; }

		public static void OpenURL(string url)
		{
			Engine.openedURLs.Add(url);
			Debug.Log("OpenURL " + url);
		}

		/// <summary>
		/// Nothing is drawn, so the screenshot is a blank 1 by 1 image.
		/// </summary>
		public static void CaptureScreenshot(string filename)
		{
			Directory.CreateDirectory(persistentDataPath);
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Convert.FromBase64String(
				"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR4nGP4//8/AwAI/AL+hc2rNAAAAABJRU5ErkJggg=="));
		}
	}

	/// <summary>
	/// Kept in a file under the persistent data path, so values last across runs.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

		internal static void Load()
		{
			values.Clear();
			if (File.Exists(FilePath))
				foreach (string line in File.ReadAllLines(FilePath))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0)
						values[line.Substring(0, tab)] = line.Substring(tab + 1);
				}
		}

		static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> v in values)
				lines.Add(v.Key + "\t" + v.Value);
			File.WriteAllLines(FilePath, lines);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string v;
			int i;
			return values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value.ToString(); Save(); }

		public static string GetString(string key, string defaultValue = "")
		{
			string v;
			return values.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetString(string key, string value) { values[key] = value; Save(); }

		public static void DeleteAll() { values.Clear(); Save(); }
	}

	public static class Input
	{
		public static Vector3 mousePosition;

		/// <summary>
		/// True in the frame after the host pressed the key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string line = message == null ? "Null" : message.ToString();
			Engine.log.Add(line);
			Console.WriteLine(line);
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get { return Host.FrameTime; } }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>
		/// max is excluded.
		/// </summary>
		public static int Range(int min, int max) { return random.Next(min, max); }

		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public sealed class WWWForm
	{
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	/// <summary>
	/// Posts the form for real (form-urlencoded) through HttpClient, which honours the machine's
	/// proxy setting.
	/// </summary>
	public sealed class WWW
	{
		Task<string> request;
		string failure;

		public WWW(string url, WWWForm form)
		{
			request = Post(url, form);
		}

		async Task<string> Post(string url, WWWForm form)
		{
			using (HttpClient client = new HttpClient())
			{
				client.Timeout = TimeSpan.FromSeconds(30);
				HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false);
				string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				if (!response.IsSuccessStatusCode)
					failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				return body;
			}
		}

		public bool isDone { get { return request.IsCompleted; } }

		public string error
		{
			get
			{
				if (!request.IsCompleted)
					return null;
				if (request.IsFaulted)
					return request.Exception.GetBaseException().Message;
				return failure;
			}
		}

		public string text { get { return request.IsCompletedSuccessfully ? request.Result : ""; } }

		public string data { get { return text; } }
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// The scripts name this namespace but use none of its types.
	/// </summary>
	internal static class Namespace { }
}
