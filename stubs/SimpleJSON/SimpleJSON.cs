// Stand-in for the SimpleJSON parser: hands the parsing on to System.Text.Json.
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string text) { return new JSONNode(JsonDocument.Parse(text).RootElement); }
	}

	public class JSONNode
	{
		JsonElement element;

		internal JSONNode(JsonElement element) { this.element = element; }

		/// <summary>
		/// A missing key gives a node that converts to a null string.
		/// </summary>
		public JSONNode this[string key]
		{
			get
			{
				JsonElement value;
				if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out value))
					return new JSONNode(value);
				return new JSONNode(default(JsonElement));
			}
		}

		public static implicit operator string(JSONNode node)
		{
			if (node == null || node.element.ValueKind == JsonValueKind.Undefined || node.element.ValueKind == JsonValueKind.Null)
				return null;
			return node.element.ValueKind == JsonValueKind.String ? node.element.GetString() : node.element.GetRawText();
		}

		public override string ToString()
		{
			return element.ValueKind == JsonValueKind.Undefined ? "null" : element.GetRawText();
		}
	}
}
