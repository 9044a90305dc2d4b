// Stand-in for the Unity engine: only the types and members the game calls. Nothing is drawn;
// the host (example/) plays the engine's part and sets the screen, the touches and the folders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  public struct Vector2
  {
    public float x;
    public float y;
    public Vector2(float x, float y) {
      this.x = x;
      this.y = y;
    }
  }

  public struct Vector3
  {
    public float x;
    public float y;
    public float z;
    public Vector3(float x, float y, float z) {
      this.x = x;
      this.y = y;
      this.z = z;
    }
  }

  public struct Color
  {
    public float r;
    public float g;
    public float b;
    public float a;
    public Color(float r, float g, float b) : this(r, g, b, 1f) {
    }
    public Color(float r, float g, float b, float a) {
      this.r = r;
      this.g = g;
      this.b = b;
      this.a = a;
    }
    public static Color white { get { return new Color(1f, 1f, 1f); } }
    public static Color red { get { return new Color(1f, 0f, 0f); } }
  }

  public struct Rect
  {
    public float x;
    public float y;
    public float width;
    public float height;
    public Rect(float x, float y, float width, float height) {
      this.x = x;
      this.y = y;
      this.width = width;
      this.height = height;
    }
  }

  public class Texture2D
  {
    public int width;
    public int height;
    public Color[] pixels;
    public Texture2D(int width, int height) {
      this.width = width;
      this.height = height;
      this.pixels = new Color[width * height];
    }
    public void SetPixel(int x, int y, Color color) {
      if (x >= 0 && y >= 0 && x < width && y < height) {
        pixels[y * width + x] = color;
      }
    }
    /// <summary>
    /// Empty here; Unity's Apply uploads the set pixels to the graphics card.
    /// </summary>
    public void Apply() {
    }
  }

  public static class Screen
  {
    public static int width = 1280;
    public static int height = 720;
    public static int sleepTimeout;
  }

  public static class Application
  {
    public static string persistentDataPath = ".";
    public static bool isWebPlayer = false;
    public static bool runInBackground;
    public static List<string> openedUrls = new List<string>();
    public static void OpenURL(string url) {
      openedUrls.Add(url);
      Console.WriteLine("OpenURL " + url);
    }
  }

  public static class SystemInfo
  {
    public static string deviceUniqueIdentifier = "0123456789abcdef";
  }

  public class Shader
  {
    public string name;
    /// <summary>
    /// Any name gives a new shader here; Unity's Shader.Find returns null when no shader has that
    /// name.
    /// </summary>
    public static Shader Find(string name) {
      Shader shader = new Shader();
      shader.name = name;
      return shader;
    }
  }

  public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

  public struct Touch
  {
    public int fingerId;
    public Vector2 position;
    public TouchPhase phase;
  }

  /// Touches of the current frame, in screen pixels from the bottom-left corner; the host sets them.
  public static class Input
  {
    public static Touch[] touches = new Touch[0];
  }

  public static class Debug
  {
    public static void Log(object message) {
      Console.WriteLine(message);
    }
  }

  public static class Time
  {
    /// <summary>
    /// Fixed here unless the host changes it; in Unity it is the measured time of the last frame.
    /// </summary>
    public static float deltaTime = 1f / 60f;
  }

  public class MonoBehaviour
  {
  }
}
