using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class GameUtil {
	// First call at start: the folder every data file goes into.
	public static void createDataFolder() {
		Directory.CreateDirectory(UnityEngine.Application.persistentDataPath);
	}

	// Now, in seconds since 1970.
	public static double nowSeconds() {
		return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0;
	}

	public static void saveJson(Dictionary<string, object> values, string path) {
		File.WriteAllText(path, Json.Serialize(values));
	}

	public static bool fileExists(string path) {
		return File.Exists(path);
	}

	public static string dataPath(string fileName) {
		return UnityEngine.Application.persistentDataPath + "/" + fileName;
	}

	// The values of the first with those of the second over them.
	public static Dictionary<string, object> merge(Dictionary<string, object> values, Dictionary<string, object> overValues) {
		Dictionary<string, object> merged = new Dictionary<string, object>(values);
		if (overValues != null) {
			foreach (KeyValuePair<string, object> pair in overValues) {
				merged[pair.Key] = pair.Value;
			}
		}
		return merged;
	}

	public static Dictionary<string, object> parseJson(string json) {
		return Json.Deserialize(json) as Dictionary<string, object>;
	}

	// The file's values over the given ones.
	public static Dictionary<string, object> mergeFile(Dictionary<string, object> values, string path) {
		return merge(values, parseJson(File.ReadAllText(path)));
	}

	// A stable, non-negative hash (FNV-1a).
	public static int stableHash(string text) {
		uint hash = 2166136261;
		foreach (byte b in Encoding.UTF8.GetBytes(text)) {
			hash = (hash ^ b) * 16777619;
		}
		return (int)(hash & 0x7FFFFFFF);
	}

	public static string hexHash(string text) {
		byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(text));
		return Convert.ToHexString(hash).ToLowerInvariant();
	}

	// The label's text broken into lines that fit the width at the label's scale.
	public static string getWordWrap(FLabel label, float width) {
		string original = label.text;
		List<string> lines = new List<string>();
		foreach (string paragraph in original.Split('\n')) {
			string line = string.Empty;
			foreach (string word in paragraph.Split(' ')) {
				string longer = line.Length == 0 ? word : line + " " + word;
				label.text = longer;
				if (line.Length > 0 && label.textRect.width * label.scale > width) {
					lines.Add(line);
					longer = word;
				}
				line = longer;
			}
			lines.Add(line);
		}
		label.text = original;
		return string.Join("\n", lines);
	}

	// Money paid in the store, in dollars, kept in a file of its own.
	public static double getThatDonateTotal() {
		return donateData().getDouble("DONATE_TOTAL");
	}

	public static void addDonate(double dollars) {
		DataStore data = donateData();
		data.setDouble("DONATE_TOTAL", data.getDouble("DONATE_TOTAL") + dollars);
		data.save();
	}

	private static DataStore donateData() {
		DataStore data = new DataStore();
		data.setDouble("DONATE_TOTAL", 0d);
		data.init("DONATE", "donate.txt", null);
		return data;
	}
}
