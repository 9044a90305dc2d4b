// Stand-in for the cross-promotion service: getText() gives "text|url" from the small data file
// popup.txt beside the program ("\n" in it is a new line), or null when there is none.
using System;
using System.IO;

public class PopupInterface
{
  public string getText() {
    string path = Path.Combine(AppContext.BaseDirectory, "popup.txt");
    if (!File.Exists(path)) {
      return null;
    }
    string text = File.ReadAllText(path).Trim();
    if (text.Length == 0) {
      return null;
    }
    return text.Replace("\\n", "\n");
  }
}
