/*
 * Checks the credits store opened from the credit amount menu: product labels, failed, paid and
 * cancelled purchases, and an empty product list. IAP test switches choose each answer before the
 * tap.
 */
using Xunit;

public class StoreTests
{
  /// <summary>
  /// Opens the store and gives it 30 frames to show its products.
  /// </summary>
  private static Game OpenStore() {
    Game g = Game.Quiet();
    g.TapLabel("1¢");
    g.TapLabel("GET MORE CREDITS!");
    g.host.Frames(30);
    return g;
  }

  [Fact]
  public void APurchaseIsAnsweredUnpaid() {
    using (Game g = OpenStore()) {
      // A product label is the id, seven spaces, the price, an escaped line break and the credits.
      Assert.True(g.Shows(GameSetup.PRODUCTS_ID[0] + "       $0.99\\n100 CREDITS"));
      Assert.True(g.Shows(GameSetup.PRODUCTS_ID[6] + "       $99.99\\n120000 CREDITS"));
      // With no test answer set, the purchase fails, shows IAP's last error and leaves the balance
      // at 100.
      g.TapLabel(GameSetup.PRODUCTS_ID[0] + "       $0.99\\n100 CREDITS");
      Assert.False(g.Shows("X"));
      Assert.True(g.Shows("FAILED"));
      Assert.True(g.Shows("PURCHASE FAILED\\n" + IAP.lastError));
      Assert.True(g.Shows("CREDITS 100"));
    }
  }

  [Fact]
  public void APaidPurchaseAddsItsCreditsAndResetsTheCycleCount() {
    using (Game g = OpenStore()) {
      g.game.playerData.setTotalCycleCount(7);
      // A paid answer adds 1000 credits to 100, resets the cycle count and adds 1.99 to the donate
      // total.
      IAP.testNextPurchase(IAP.Answer.Paid);
      g.TapLabel(GameSetup.PRODUCTS_ID[1] + "       $1.99\\n1000 CREDITS");
      Assert.True(g.Shows("CREDITS 1100"));
      Assert.True(g.Shows("WOOO HOOO!"));
      Assert.Contains("\"TOTAL_CYCLE_COUNT\":0", g.Read("playerData.txt"));
      Assert.Equal(1.99, GameUtil.getThatDonateTotal());
      g.TapLabel("OK");
      g.host.Resume();
      g.host.Frames(2);
      int opened = UnityEngine.Application.openedUrls.Count;
      // After a purchase the popup's "No, Thanks!" closes it without opening a URL, unlike in
      // ResumeTests.
      g.TapLabel("No, Thanks!");
      Assert.Equal(opened, UnityEngine.Application.openedUrls.Count);
      Assert.False(g.Shows("No, Thanks!"));
    }
  }

  [Fact]
  public void ACancelShowsNoMessage() {
    using (Game g = OpenStore()) {
      IAP.testNextPurchase(IAP.Answer.Cancelled);
      g.TapLabel(GameSetup.PRODUCTS_ID[2] + "       $4.99\\n3000 CREDITS");
      Assert.False(g.Shows("X"));
      Assert.False(g.Shows("FAILED"));
      Assert.True(g.Shows("CREDITS 100"));
    }
  }

  [Fact]
  public void NoProductsCannotConnect() {
    // The failing product list is turned off again in finally so later tests see products.
    IAP.testFailProductList(true);
    try {
      using (Game g = OpenStore()) {
        Assert.True(g.Shows("CANT CONNECT TO STORE"));
        Assert.False(g.Shows("X"));
      }
    } finally {
      IAP.testFailProductList(false);
    }
  }
}
