/*
 * Checks the menus reached from the board's labels by tapping them as a player would: the credit
 * amount menu, the options menu with its debug menu, the free gift menu with its wait, and the
 * volume menu. Results are read from screen lines, game state and the saved files.
 */
using Xunit;

public class MenuTests
{
  [Fact]
  public void TheCreditAmountMenuSetsTheAmount() {
    using (Game g = Game.Quiet()) {
      // The "1¢" label opens the credit amount menu, which lists amounts up to $1,000,000.
      g.TapLabel("1¢");
      Assert.True(g.Shows("$1,000,000"));
      g.TapLabel("$5");
      Assert.False(g.Shows("$1,000,000"));
      Assert.True(g.Shows("$5"));
      // $5 is 500 cents a credit, times the ten marked spots of the default card.
      Assert.True(g.Shows("BET 5000"));
    }
  }

  [Fact]
  public void OptionsOpenAndCloseTheDebugMenuAndBlockTheBoard() {
    using (Game g = Game.Seeded()) {
      g.Write("kenoCard0.txt", Game.CardWith(0, 1));
      g.Start();
      g.TapLabel("OPTIONS");
      foreach (string text in new[] { "FREE GIFT", "VOLUME", "GET MORE CREDITS", "DEBUG", "CLOSE" }) {
        Assert.True(g.Shows(text));
      }
      // The board's bottom-right spot lies beside the menu's buttons.
      g.TapSpot(79);
      // The open menu takes the tap, so the spot is not picked.
      Assert.False(g.card.isPicked(79));
      g.TapLabel("DEBUG");
      g.host.Frames(40);
      // Screen lines keep line breaks as a literal backslash-n, so the match text is written the
      // same way.
      Assert.Contains(g.Screen(), line => line.Contains("DEBUG MENU\\nCOHORT " + Analytics.cohort));
      g.TapLabel("CLOSE");
      Assert.DoesNotContain(g.Screen(), line => line.Contains("DEBUG MENU"));
      // The second CLOSE shuts the options menu; the 60 frames let the menu stack finish before it
      // reports idle.
      g.TapLabel("CLOSE");
      Assert.False(g.Shows("DEBUG"));
      g.host.Frames(60);
      Assert.True(g.game.menuStack.isIdle());
    }
  }

  [Fact]
  public void TheGiftIsCollectedThroughTheMenu() {
    // With no seeded files the welcome and the free gift both show at start; each OK dismisses one
    // of them.
    using (Game g = new Game().Start()) {
      Assert.True(g.Shows("FREE GIFT!"));
      g.Until(() => g.Shows("WELCOME"));
      g.TapLabel("OK");
      g.TapLabel("OK");
      long balance = g.game.playerData.getPenny();
      g.TapLabel("OPTIONS");
      g.TapLabel("FREE GIFT");
      g.TapLabel("COLLECT");
      Assert.True(g.Shows("CREDITS " + (balance + 1000)));
      g.TapLabel("OK");
      g.TapLabel("FREE GIFT");
      Assert.False(g.Shows("COLLECT"));
      // Either time is accepted because a second may pass between collecting and reopening.
      Assert.True(g.Shows("NEXT FREE GIFT IN\\n4:00:00") || g.Shows("NEXT FREE GIFT IN\\n3:59:59"));
    }
  }

  [Fact]
  public void TheGiftIsReadyFourHoursAfterTheLast() {
    using (Game g = new Game()) {
      // The last gift lies 100 seconds short of the wait, so 98–100 seconds remain to allow for
      // time passing.
      g.Write("freegift.txt", "{\"LAST_GIFT_TIME\":" + (GameUtil.nowSeconds() - GiftMenu.WAIT_SECONDS + 100) + "}");
      g.Start();
      Assert.False(g.game.giftMenu.isGiftReady());
      Assert.InRange(g.game.giftMenu.getSecondsToWait(), 98, 100);
      Assert.False(g.Shows("FREE GIFT!"));
      g.Write("freegift.txt", "{\"LAST_GIFT_TIME\":" + (GameUtil.nowSeconds() - GiftMenu.WAIT_SECONDS - 1) + "}");
      g.Start();
      Assert.True(g.game.giftMenu.isGiftReady());
      Assert.True(g.Shows("FREE GIFT!"));
    }
  }

  [Fact]
  public void NothingPlaysAtVolumeZero() {
    using (Game g = Game.Quiet()) {
      g.TapLabel("OPTIONS");
      g.TapLabel("VOLUME");
      // Eleven taps of "-" bring the main volume down to 0, as checked next.
      for (int i = 0; i < 11; i++) {
        g.TapLabel("-");
      }
      Assert.True(g.Shows("MAIN VOLUME 0"));
      int played = SoundDevice.played.Count;
      MySound.playClick();
      MySound.playBuzz();
      Assert.Equal(played, SoundDevice.played.Count);
      // Restarting shows that the zero volume was kept.
      g.Start();
      Assert.True(g.Shows("MAIN VOLUME IS OFF"));
    }
  }
}
