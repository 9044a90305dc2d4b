// Stand-in for the phone plug-in (EtceteraAndroid): each call is printed; scheduled notifications
// and toasts are kept in lists a test can read, and cancelAllNotifications clears the schedule.
using System;
using System.Collections.Generic;

public static class EtceteraAndroid
{
  public static List<string> notifications = new List<string>();
  public static List<string> toasts = new List<string>();
  public static int reviewPrompts;

  /// <summary>
  /// Empty here, so nothing changes on screen; on a phone the plug-in asks Android to dim the
  /// status and navigation bars.
  /// </summary>
  public static void setSystemUiVisibilityToLowProfile(bool useLowProfile) {
  }

  public static void cancelAllNotifications() {
    notifications.Clear();
    Console.WriteLine("notifications cancelled");
  }

  public static int scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText, string extraData) {
    string notification = secondsFromNow + " s: " + title + " | " + subtitle + " | " + tickerText + " | " + extraData;
    notifications.Add(notification);
    Console.WriteLine("notification " + notification);
    return notifications.Count;
  }

  public static void showToast(string text, bool useShortDuration) {
    toasts.Add(text);
    Console.WriteLine("toast " + text);
  }

  public static void askForReviewSetButtonTitles(string remindMeLaterTitle, string dontAskAgainTitle, string rateItTitle) {
  }

  public static void askForReview(int launchesUntilPrompt, int hoursUntilFirstPrompt, int hoursBetweenPrompts, string title, string message, bool isAmazonAppStore) {
    reviewPrompts++;
    Console.WriteLine("review prompt " + title + " | " + message);
  }
}
