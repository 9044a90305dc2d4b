// Stand-in for the JSON library the game used (class Json), handed on to System.Text.Json:
// Deserialize parses to Dictionary<string, object>, List<object>, string, long, double, bool or null;
// Serialize writes such values back out.
using System.Collections.Generic;
using System.Text.Json;

public static class Json
{
  /// Parses JSON text; text that is not JSON gives null.
  public static object Deserialize(string json) {
    try {
      using (JsonDocument document = JsonDocument.Parse(json)) {
        return Convert(document.RootElement);
      }
    } catch (JsonException) {
      return null;
    }
  }

  public static string Serialize(object value) {
    return JsonSerializer.Serialize(value);
  }

  private static object Convert(JsonElement element) {
    switch (element.ValueKind) {
      case JsonValueKind.Object:
        Dictionary<string, object> values = new Dictionary<string, object>();
        foreach (JsonProperty property in element.EnumerateObject()) {
          values[property.Name] = Convert(property.Value);
        }
        return values;
      case JsonValueKind.Array:
        List<object> items = new List<object>();
        foreach (JsonElement item in element.EnumerateArray()) {
          items.Add(Convert(item));
        }
        return items;
      case JsonValueKind.String:
        return element.GetString();
      case JsonValueKind.Number:
        long whole;
        if (element.TryGetInt64(out whole)) {
          return whole;
        }
        return element.GetDouble();
      case JsonValueKind.True:
        return true;
      case JsonValueKind.False:
        return false;
      default:
        return null;
    }
  }
}
