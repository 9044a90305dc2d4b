/*
 * Checks what a start shows and saves, and the pieces the game builds on: DataStore's merging of
 * defaults, file and remote values, card saving, binary saving and device hashes. Some tests set
 * persistentDataPath and use the classes without starting the game.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
  [Fact]
  public void StartShowsTheBoardPaytableBalanceAndButtons() {
    using (Game g = Game.Quiet()) {
      g.host.Frames(30);
      List<string> screen = g.Screen();
      // Counts labels holding only digits whose x lies past the board's left edge; 70 are
      // expected.
      int numbers = screen.Count(line => System.Text.RegularExpressions.Regex.IsMatch(line, "^label \\d+ \\d+ \\d+$") && float.Parse(line.Split(' ')[1]) > g.game.board.x);
      Assert.Equal(70, numbers);
      Assert.Equal(10, screen.Count(line => line.EndsWith(" rockwheel")));
      foreach (string text in new[] { "MARKED 10", "CREDITS 100", "OPTIONS", "1¢", "QUICK PICK", "START", "REMOVE SPOTS OR TOUCH START", "kenologo" }) {
        Assert.Contains(screen, line => line.EndsWith(" " + text));
      }
      Assert.True(File.Exists(Path.Combine(g.data, "playerData.txt")));
      Assert.True(File.Exists(Path.Combine(g.data, "kenoCard0.txt")));
    }
  }

  [Theory]
  [InlineData(99, 1000)]
  [InlineData(500, 500)]
  public void ALowBalanceIsRaisedAtStart(long saved, long expected) {
    using (Game g = new Game()) {
      g.Write("playerData.txt", "{\"PENNIES\":" + saved + "}");
      g.Start();
      Assert.Equal(expected, g.game.playerData.getPenny());
      Assert.Contains("\"PENNIES\":" + expected, g.Read("playerData.txt"));
    }
  }

  [Fact]
  public void DataStoreDefaultsFileAndRemoteValues() {
    using (Game g = new Game()) {
      // Points saved files at this test's folder without starting a host.
      Application.persistentDataPath = g.data;
      GameService service = new GameService(Path.Combine(g.data, "service"));
      try {
        File.WriteAllText(Path.Combine(g.data, "service", "config_7.txt"), "{\"A\": 2, \"B\": \"remote\"}");
        g.Write("store.txt", "{\"A\": 1, \"C\": 3}");
        DataStore store = new DataStore();
        // Defaults set before init: A is replaced by the file's 1, while D, absent from the file,
        // keeps 4.
        store.setLong("A", 0);
        store.setLong("D", 4);
        store.init("TEST", "store.txt", service.baseUrl + "/config_7.txt");
        Assert.Equal(1, store.getLong("A"));
        Assert.Equal(4, store.getLong("D"));
        // The remote read arrives later, so update is polled every 10 ms, at most 500 times, until
        // A changes.
        for (int i = 0; i < 500 && store.getLong("A") == 1; i++) {
          System.Threading.Thread.Sleep(10);
          store.update();
        }
        // Remote A 2 replaces the file's 1, the file's C is kept, and the saved file gains remote
        // B and default D.
        Assert.Equal(2, store.getLong("A"));
        Assert.Equal(3, store.getLong("C"));
        Dictionary<string, object> saved = GameUtil.parseJson(g.Read("store.txt"));
        Assert.Equal("remote", saved["B"]);
        Assert.Equal(4L, saved["D"]);

        DataStore fresh = new DataStore();
        fresh.setDouble("X", 1.5);
        // With no file and no URL, init writes the defaults to a new file.
        fresh.init("TEST", "missing.txt", null);
        Assert.Equal(1.5, GameUtil.parseJson(g.Read("missing.txt"))["X"]);
      } finally {
        service.Stop();
      }
    }
  }

  [Fact]
  public void CardSavesAndLoadsItsSpots() {
    using (Game g = new Game()) {
      Application.persistentDataPath = g.data;
      KenoCard card = new KenoCard();
      card.setCardIndex(3);
      card.togglePick(5);
      card.togglePick(79);
      // The hit on spot 6 is not reloaded: the loaded card reports 6 as free.
      card.setHit(6);
      card.save();
      KenoCard loaded = new KenoCard();
      loaded.setCardIndex(3);
      loaded.load();
      Assert.True(loaded.isPicked(5) && loaded.isPicked(79));
      Assert.Equal(2, loaded.countPicked());
      Assert.True(loaded.isSpotFree(6));
    }
  }

  [Fact]
  public void BinarySaveRoundTrips() {
    using (Game g = new Game()) {
      string path = Path.Combine(g.data, "state.bin");
      Dictionary<string, long> state = new Dictionary<string, long> { { "PENNIES", 1234 }, { "LAST_DENOM", 5 } };
      BinarySave.save(state, path);
      Dictionary<string, long> loaded = (Dictionary<string, long>)BinarySave.load(path);
      Assert.Equal(state, loaded);
      // Loading a file that does not exist returns null.
      Assert.Null(BinarySave.load(Path.Combine(g.data, "none.bin")));
    }
  }

  [Fact]
  public void DeviceIdsAreStable() {
    // Different strings hash differently and the hash is never negative here; the hashed device id
    // equals hexHash of the unique identifier.
    Assert.NotEqual(GameUtil.stableHash("device-a"), GameUtil.stableHash("device-b"));
    Assert.True(GameUtil.stableHash("device-a") >= 0);
    Assert.Equal(GameUtil.hexHash(SystemInfo.deviceUniqueIdentifier), DeviceIdentity.getHashedDeviceId());
  }
}
