// Stand-in for the phone's sound output: keeps the name of each clip played, prints nothing.
using System.Collections.Generic;

public static class SoundDevice
{
  public static List<string> played = new List<string>();

  public static void Play(string clipName) {
    played.Add(clipName);
  }
}
