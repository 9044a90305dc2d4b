/*
 * Checks pausing and resuming: reminders scheduled as Android notifications and toasts, a review
 * prompt on each resume, and the news popup whose timing is kept in popupadvert.txt.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ResumeTests
{
  private const string POPUP_TEXT = "KENO NEWS\\n\\nNew keno boards are\\ncoming soon!";

  [Fact]
  public void PauseSchedulesRemindersAndResumeWelcomesBackWithThePopup() {
    using (Game g = Game.Quiet()) {
      int toasts = EtceteraAndroid.toasts.Count;
      // After two pauses there are six notifications in all and four new toasts.
      g.host.Pause();
      g.host.Pause();
      Assert.Equal(6, EtceteraAndroid.notifications.Count);
      Assert.Equal(toasts + 4, EtceteraAndroid.toasts.Count);
      int prompts = EtceteraAndroid.reviewPrompts;
      g.host.Resume();
      g.host.Frames(2);
      Assert.Equal(prompts + 1, EtceteraAndroid.reviewPrompts);
      Assert.True(g.Shows(POPUP_TEXT));
      // OKAY! opens the news URL and closes the popup; the next resume prompts for a review again
      // but shows no popup.
      g.TapLabel("OKAY!");
      Assert.Equal("http://www.developer.example/news", Application.openedUrls.Last());
      Assert.False(g.Shows(POPUP_TEXT));
      g.host.Resume();
      g.host.Frames(2);
      Assert.Equal(prompts + 2, EtceteraAndroid.reviewPrompts);
      Assert.False(g.Shows(POPUP_TEXT));
    }
  }

  [Fact]
  public void TheGiftReminderWaitsForTheGift() {
    using (Game g = Game.Quiet()) {
      g.host.Pause();
      // Each notification begins with its delay in seconds; Quiet dates the last gift 60 seconds
      // back, so the delay is about WAIT_SECONDS - 60.
      int wait = int.Parse(EtceteraAndroid.notifications[0].Split(' ')[0]);
      Assert.InRange(wait, GiftMenu.WAIT_SECONDS - 62, GiftMenu.WAIT_SECONDS - 58);
      // A last gift time of 0 makes the gift long due, so the reminder comes after 10 s and is
      // tagged GIFT_RETURN_FORGOT.
      g.Write("freegift.txt", "{\"LAST_GIFT_TIME\":0}");
      g.Start();
      g.host.Pause();
      Assert.StartsWith("10 s", EtceteraAndroid.notifications[0]);
      Assert.EndsWith("GIFT_RETURN_FORGOT", EtceteraAndroid.notifications[0]);
    }
  }

  [Fact]
  public void ThePopupIsDueAfterItsTimeWhichHalvesDownToHalfAnHour() {
    using (Game g = Game.Seeded()) {
      double now = GameUtil.nowSeconds();
      // The popup was shown 100 seconds ago and waits 3000, so it is not due.
      g.Write("popupadvert.txt", "{\"RESET_TIME\":43200,\"LAST_SHOW_TIME\":" + (now - 100) + ",\"TIME_TILL_SHOW\":3000}");
      g.Start();
      Assert.False(g.game.promoMenu.askToShow());
      // A 50-second wait has passed; once shown, the wait is halved but not below 1800 seconds, so
      // 50 becomes 1800.
      g.Write("popupadvert.txt", "{\"RESET_TIME\":43200,\"LAST_SHOW_TIME\":" + (now - 100) + ",\"TIME_TILL_SHOW\":50}");
      g.Start();
      Assert.True(g.game.promoMenu.askToShow());
      Assert.Contains("\"TIME_TILL_SHOW\":1800", g.Read("popupadvert.txt"));
      // Here the 43200-second wait halves to 21600.
      g.Write("popupadvert.txt", "{\"RESET_TIME\":43200,\"LAST_SHOW_TIME\":0,\"TIME_TILL_SHOW\":43200}");
      g.Start();
      Assert.True(g.game.promoMenu.askToShow());
      Assert.Contains("\"TIME_TILL_SHOW\":21600", g.Read("popupadvert.txt"));
      int opened = Application.openedUrls.Count;
      // "No, Thanks!" on this popup also opens a URL and closes it.
      g.TapLabel("No, Thanks!");
      Assert.Equal(opened + 1, Application.openedUrls.Count);
      Assert.False(g.Shows(POPUP_TEXT));
    }
  }
}
