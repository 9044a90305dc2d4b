/*
 * Checks the keno board through the Game test wrapper. It covers marking and unmarking spots by
 * tapping, refusing an eleventh spot while a message blocks the board, a fast drag that fills the
 * cells between two touch points, and quick pick redrawing the same number of spots.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests
{
  [Fact]
  public void TappingASpotMarksAndUnmarksIt() {
    using (Game g = Game.Quiet()) {
      // Game.Quiet's card must start with ten marked spots, since one tap is expected to leave
      // MARKED 9; First throws if no spot is marked.
      int marked = Enumerable.Range(0, 80).First(s => g.card.isPicked(s));
      g.TapSpot(marked);
      Assert.False(g.card.isPicked(marked));
      Assert.True(g.Shows("MARKED 9"));
      // The board is expected to label spot index s with the number s + 1, so index 0 shows 1.
      Assert.True(g.Shows((marked + 1).ToString()));
      g.TapSpot(marked);
      Assert.True(g.card.isPicked(marked));
      Assert.True(g.Shows("MARKED 10"));
      Vector2 at = g.SpotAt(marked);
      FTouch touch = new FTouch();
      // Applies the shift DispatchTouches makes, without its division by displayScale. With a 1280
      // by 720 screen and origin (0.5, 0.5), a spot at (700, 400) becomes (60, 40).
      touch.position = new Vector2(at.x - Futile.screen.width * Futile.instance.origin.x, at.y - Futile.screen.height * Futile.instance.origin.y);
      // Calling the board's handlers directly skips dispatch and its finger claims, so a Began and
      // Ended pair alone must toggle the spot.
      g.game.board.HandleSingleTouchBegan(touch);
      g.game.board.HandleSingleTouchEnded(touch);
      Assert.False(g.card.isPicked(marked));
      Assert.Equal(9, g.card.countPicked());
    }
  }

  [Fact]
  public void AnEleventhSpotIsRefusedAndTheMessageBlocksTheBoard() {
    using (Game g = Game.Seeded()) {
      g.Write("kenoCard0.txt", Game.CardWith(0, 1, 2, 3, 4, 5, 6, 7, 8, 9));
      g.Start();
      g.TapSpot(10);
      Assert.False(g.card.isPicked(10));
      Assert.True(g.Shows("MAX SPOTS SELECTED"));
      // While the message is up, this tap must not unmark spot 0.
      g.TapSpot(0);
      Assert.True(g.card.isPicked(0));
      g.TapLabel("OK");
      Assert.False(g.Shows("MAX SPOTS SELECTED"));
      g.host.Frames(60);
      // After OK and sixty frames, the same tap must unmark spot 0 again.
      g.TapSpot(0);
      Assert.False(g.card.isPicked(0));
    }
  }

  [Fact]
  public void AFastDragMarksTheCellsBetweenItsPoints() {
    using (Game g = Game.Seeded()) {
      g.Write("kenoCard0.txt", Game.CardWith(70, 71));
      g.Start();
      Vector2 from = g.SpotAt(2);
      Vector2 to = g.SpotAt(7);
      // Moves from spot 2 to spot 7 in a single frame. Spots 3 to 6 are expected marked too, and
      // the card's 70 and 71 stay marked.
      g.host.Frame(g.host.TouchAt(from.x, from.y, TouchPhase.Began));
      g.host.Frame(g.host.TouchAt(to.x, to.y, TouchPhase.Moved));
      g.host.Frame(g.host.TouchAt(to.x, to.y, TouchPhase.Ended));
      Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 70, 71 }, Enumerable.Range(0, 80).Where(s => g.card.isPicked(s)));
    }
  }

  [Fact]
  public void QuickPickKeepsTheCount() {
    using (Game g = Game.Seeded()) {
      g.Write("kenoCard0.txt", Game.CardWith(0, 1, 2, 3));
      g.Start();
      Assert.True(g.Shows("MARKED 4"));
      bool moved = false;
      // Quick pick may land on the same four spots again, so up to five tries are made; each must
      // keep exactly four marked.
      for (int i = 0; i < 5 && !moved; i++) {
        g.TapLabel("QUICK PICK");
        Assert.Equal(4, g.card.countPicked());
        moved = !(g.card.isPicked(0) && g.card.isPicked(1) && g.card.isPicked(2) && g.card.isPicked(3));
      }
      Assert.True(moved);
    }
  }
}
