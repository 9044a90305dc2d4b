/*
 * Plays keno rounds through the Game helper and checks the draw, the win and the saved player
 * data. The first test taps START and rebuilds the expected win from the screen, the card's eggs
 * and the paytable. The second lays eggs and draws spots on the board directly to check how the
 * win is multiplied. The last checks that START does nothing when too few spots or credits are
 * available.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DrawTests
{
  [Fact]
  public void StartDrawsTwentySpotsAndPaysTheWin() {
    // Quiet starts with 100 credits at 1¢ and a ten-spot card, so the 10-penny bet leaves the
    // "CREDITS 90" checked below.
    using (Game g = Game.Quiet()) {
      g.TapLabel("START");
      Assert.True(g.Shows("WAIT"));
      Assert.True(g.Shows("CREDITS 90"));
      // Until runs at most 600 frames; START shows again once the draw has ended.
      g.Until(() => g.Shows("START"));
      List<string> screen = g.Screen();
      // A spot counts as drawn when a KenoEggRedBG sprite sits at its centre, matched by the exact
      // screen line SpriteAt builds.
      List<int> drawn = Enumerable.Range(0, 80).Where(s => screen.Contains(SpriteAt(g, s, "KenoEggRedBG"))).ToList();
      Assert.Equal(20, drawn.Count);
      Assert.Equal(3, g.card.hitSpots.Count(hit => hit));
      long hits = drawn.Count(s => g.card.isPicked(s));
      int eggsDrawn = drawn.Count(s => g.card.hitSpots[s]);
      VP_paytable table = new VP_paytable();
      table.setGoogleRules();
      // Row pay for the hits with 10 marked, times 10, times an egg bonus of 10, 4 or 1; for
      // example 5 hits paying 4 with two eggs drawn give 4 * 10 * 4 = 160.
      long win = table.getWinForRowHits(10, hits) * 10 * (eggsDrawn == 3 ? 10 : eggsDrawn == 2 ? 4 : 1);
      Assert.True(g.Shows("WIN " + win));
      Assert.True(g.Shows("CREDITS " + (90 + win)));
      string saved = g.Read("playerData.txt");
      Assert.Contains("\"PENNIES\":" + (90 + win), saved);
      Assert.Contains("\"TOTAL_PLAY_COUNT\":1", saved);
      Assert.Contains("\"TOTAL_PENNY_IN\":10", saved);
    }
  }

  /// <summary>
  /// The screen line a sprite centred on the spot would have: "sprite", both coordinates rounded to
  /// whole numbers, then the element.
  /// </summary>
  private static string SpriteAt(Game g, int spot, string element) {
    Vector2 at = g.SpotAt(spot);
    return "sprite " + System.Math.Round(at.x) + " " + System.Math.Round(at.y) + " " + element;
  }

  [Theory]
  [InlineData(2, 4)]
  [InlineData(3, 10)]
  public void TheWinCountsBetsEggsAndCreditAmount(int eggsDrawn, long bonus) {
    using (Game g = Game.Seeded()) {
      g.Write("kenoCard0.txt", Game.CardWith(0, 1, 2, 3, 4, 5, 6, 7, 8, 9));
      g.Start();
      KenoBoard board = g.game.board;
      board.setCreditAmount(5);
      for (int egg = 0; egg < 3; egg++) {
        board.layEgg(20 + egg);
      }
      // Spots 0–4 are five hits of the ten marked and 50 misses; then eggs from 20 on are drawn,
      // e.g. 2 eggs give 4 * 10 * 4 * 5 = 800.
      foreach (int spot in new[] { 0, 1, 2, 3, 4, 50 }.Concat(Enumerable.Range(20, eggsDrawn))) {
        board.drawSpot(spot);
      }
      // 5 hits of 10 pay 4 a bet; 10 bets; 5 cents a credit.
      Assert.Equal(4L * 10 * bonus * 5, board.getTotalWin());
    }
  }

  [Fact]
  public void TooFewSpotsOrCreditsDrawNothing() {
    using (Game g = Game.Seeded()) {
      // A single marked spot is too few, so START only plays the buzz.
      g.Write("kenoCard0.txt", Game.CardWith(12));
      g.Start();
      g.TapLabel("START");
      Assert.False(g.game.drawController.isDrawing);
      Assert.Equal("snd_buzz", SoundDevice.played.Last());
      g.TapSpot(13);
      // The second spot is now marked, but a 500-cent credit amount makes the bet exceed the
      // 100-penny balance.
      g.game.board.setCreditAmount(500);
      g.TapLabel("START");
      Assert.False(g.game.drawController.isDrawing);
      Assert.True(g.Shows("NOT ENOUGH CREDITS"));
      Assert.Equal(100, g.game.playerData.getPenny());
      Assert.Contains("\"TOTAL_PLAY_COUNT\":0", g.Read("playerData.txt"));
    }
  }
}
