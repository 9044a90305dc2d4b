// Starts the game through Main on the host of example/, in a data folder of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game : IDisposable
{
  public string data = Path.Combine(Path.GetTempPath(), "keno-test-" + Guid.NewGuid().ToString("N"));
  public Host host;

  public Game() {
    Directory.CreateDirectory(Path.Combine(data, "service"));
  }

  /// A game whose welcome gift and free gift were already given, so no message shows at start.
  public static Game Quiet() {
    return Seeded().Start();
  }

  /// The same, not started yet.
  public static Game Seeded() {
    Game game = new Game();
    game.Write("freegift.txt", "{\"LAST_GIFT_TIME\":" + (GameUtil.nowSeconds() - 60) + "}");
    game.Write("service/verified.txt", GameUtil.hexHash(SystemInfo.deviceUniqueIdentifier) + "\n");
    return game;
  }

  public void Write(string name, string text) {
    File.WriteAllText(Path.Combine(data, name), text);
  }

  public string Read(string name) {
    return File.ReadAllText(Path.Combine(data, name));
  }

  /// Starts the game, or starts it again after quitting it.
  public Game Start() {
    if (host != null) {
      host.Quit();
    }
    host = new Host(data, null, 1280, 720, null);
    return this;
  }

  public KenoGame game {
    get { return Futile.NodesOnStage().OfType<KenoBoard>().First().game; }
  }

  public KenoCard card {
    get { return game.board.getSelectedCard(); }
  }

  public List<string> Screen() {
    return host.ScreenLines();
  }

  /// Whether a shown sprite or label has just this element or text.
  public bool Shows(string text) {
    return Screen().Any(line => line.Split(' ', 4)[3] == text);
  }

  /// Taps the front-most shown label with just this text.
  public void TapLabel(string text) {
    string[] words = Screen().Last(line => line.StartsWith("label ") && line.Split(' ', 4)[3] == text).Split(' ');
    host.Tap(float.Parse(words[1]), float.Parse(words[2]));
  }

  /// Spot 0 is the board's top-left cell; the rows above the middle gap lie higher by it.
  public Vector2 SpotAt(int spot) {
    KenoBoard board = game.board;
    int row = 7 - spot / 10;
    float y = board.y + row * board.cellSize + board.cellSize / 2f + (row > 3 ? board.rowGap : 0f);
    return new Vector2(board.x + (spot % 10) * board.cellSize + board.cellSize / 2f, y);
  }

  public void TapSpot(int spot) {
    Vector2 at = SpotAt(spot);
    host.Tap(at.x, at.y);
  }

  public void Until(Func<bool> condition, int maxFrames = 600) {
    for (int i = 0; i < maxFrames && !condition(); i++) {
      host.Frame();
    }
    Assert.True(condition());
  }

  /// A card file with just these spots marked.
  public static string CardWith(params int[] spots) {
    return "{" + string.Join(",", Enumerable.Range(0, 80).Select(i => "\"SPOT" + i + "\":" + (spots.Contains(i) ? "true" : "false"))) + "}";
  }

  public void Dispose() {
    if (host != null) {
      host.Quit();
    }
    Directory.Delete(data, true);
  }
}
