// The engine's part, played on the stand-ins: it starts Main, runs frames of 1/60 s, turns taps
// and drags into touches, pauses and resumes the app, and lists what the screen shows.
// Positions are game coordinates: Futile points from the bottom-left corner.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using UnityEngine;

public class Host
{
  public Main main;
  public GameService service;
  private Stopwatch clock = Stopwatch.StartNew();
  private double nextFrame;

  public Host(string dataDir, string deviceId, int width, int height, string serviceDir) {
    Application.persistentDataPath = Path.GetFullPath(dataDir);
    if (deviceId != null) {
      SystemInfo.deviceUniqueIdentifier = deviceId;
    }
    Screen.width = width;
    Screen.height = height;
    service = new GameService(serviceDir ?? Path.Combine(dataDir, "service"));
    GameSetup.serviceBaseUrl = service.baseUrl;
    main = new Main();
    main.Start();
  }

  /// One frame, paced to 60 a second: its touches, the update listeners, then the tweens.
  public void Frame(params UnityEngine.Touch[] touches) {
    double wait = nextFrame - clock.Elapsed.TotalSeconds;
    if (wait > 0) {
      System.Threading.Thread.Sleep(TimeSpan.FromSeconds(wait));
    }
    nextFrame = Math.Max(nextFrame, clock.Elapsed.TotalSeconds - 0.1) + Time.deltaTime;
    Input.touches = touches;
    Futile.instance.Update();
    Go.update(Time.deltaTime);
    Input.touches = new UnityEngine.Touch[0];
  }

  public void Frames(int count) {
    for (int i = 0; i < count; i++) {
      Frame();
    }
  }

  public UnityEngine.Touch TouchAt(float x, float y, TouchPhase phase) {
    UnityEngine.Touch touch = new UnityEngine.Touch();
    touch.position = new Vector2(x * Futile.displayScale, y * Futile.displayScale);
    touch.phase = phase;
    return touch;
  }

  public void Tap(float x, float y) {
    Frame(TouchAt(x, y, TouchPhase.Began));
    Frame(TouchAt(x, y, TouchPhase.Ended));
  }

  /// Begins at the first point, moves there in steps of a frame each, and ends at the second.
  public void Drag(float x1, float y1, float x2, float y2) {
    const int steps = 5;
    Frame(TouchAt(x1, y1, TouchPhase.Began));
    for (int i = 1; i <= steps; i++) {
      float share = (float)i / steps;
      Frame(TouchAt(x1 + (x2 - x1) * share, y1 + (y2 - y1) * share, TouchPhase.Moved));
    }
    Frame(TouchAt(x2, y2, TouchPhase.Ended));
  }

  public void Pause() {
    main.OnApplicationFocus(false);
    main.OnApplicationPause(true);
  }

  public void Resume() {
    main.OnApplicationPause(false);
    main.OnApplicationFocus(true);
  }

  public void Quit() {
    main.OnApplicationQuit();
    service.Stop();
  }

  /// Each shown sprite and label, back-most first: shown means on stage, visible and with alpha
  /// above 0 all the way up, and for a label a colour with alpha above 0.
  public List<string> ScreenLines() {
    List<string> lines = new List<string>();
    foreach (FNode node in Futile.NodesOnStage()) {
      float alpha = 1f;
      for (FNode up = node; up != null; up = up.container) {
        alpha *= up.alpha;
      }
      Vector2 p = node.LocalToGlobal(new Vector2(0f, 0f));
      string at = Math.Round(p.x + Futile.screen.width / 2f) + " " + Math.Round(p.y + Futile.screen.height / 2f);
      FSprite sprite = node as FSprite;
      FLabel label = node as FLabel;
      if (alpha <= 0f) {
        continue;
      }
      if (sprite != null) {
        lines.Add("sprite " + at + " " + sprite.element);
      }
      if (label != null && label.color.a > 0f && !string.IsNullOrEmpty(label.text)) {
        lines.Add("label " + at + " " + label.text.Replace("\n", "\\n"));
      }
    }
    return lines;
  }

  /// Reads commands, one a line, until quit or the end of input.
  public void Run(TextReader input, TextWriter output) {
    string line;
    while ((line = input.ReadLine()) != null) {
      string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
      if (words.Length == 0) {
        continue;
      }
      if (words[0] == "quit") {
        break;
      }
      switch (words[0]) {
        case "frames":
          Frames(int.Parse(words[1]));
          break;
        case "tap":
          Tap(float.Parse(words[1]), float.Parse(words[2]));
          break;
        case "drag":
          Drag(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
          break;
        case "pause":
          Pause();
          break;
        case "resume":
          Resume();
          break;
        case "screen":
          foreach (string shown in ScreenLines()) {
            output.WriteLine(shown);
          }
          break;
        default:
          output.WriteLine("unknown command: " + line);
          break;
      }
    }
    Quit();
  }
}
