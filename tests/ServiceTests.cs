/*
 * Checks the game's use of the local service in the data folder: the welcome gift given once per
 * verified device, remote settings merged over networkconfig.txt at start and on resume, and
 * failed requests that leave balance and settings unchanged.
 */
using Xunit;

public class ServiceTests
{
  private static string ConfigName() {
    // Remote settings are kept per device, named by the numeric device id.
    return "service/config_" + DeviceIdentity.getNumericDeviceId() + ".txt";
  }

  [Fact]
  public void TheWelcomeGiftComesOncePerDevice() {
    using (Game g = new Game().Start()) {
      g.Until(() => g.Shows("WELCOME"));
      Assert.True(g.Shows("CREDITS 15100"));
      // A restart in the same data folder shows no second welcome and keeps the 15100 balance.
      g.Start();
      g.host.Frames(60);
      Assert.False(g.Shows("WELCOME"));
      Assert.True(g.Shows("CREDITS 15100"));
    }
  }

  [Fact]
  public void SettingsComeAtStartAndResumeOverLocalOnes() {
    using (Game g = Game.Seeded()) {
      g.Write(ConfigName(), "{\"A\": 1}");
      // The remote A replaces the local 0 while LOCAL stays as saved.
      g.Write("networkconfig.txt", "{\"A\": 0, \"LOCAL\": 5}");
      g.Start();
      g.Until(() => g.Read("networkconfig.txt").Contains("\"A\":1"));
      g.Write(ConfigName(), "{\"A\": 2}");
      g.host.Resume();
      g.Until(() => g.Read("networkconfig.txt").Contains("\"A\":2"));
      Assert.Contains("\"LOCAL\":5", g.Read("networkconfig.txt"));
    }
  }

  [Fact]
  public void FailedRequestsChangeNothing() {
    using (Game g = Game.Quiet()) {
      g.host.Frames(60);
      // With the service stopped and the verified file removed, the verify and the resume requests
      // both fail.
      g.host.service.Stop();
      System.IO.File.Delete(System.IO.Path.Combine(g.data, "service/verified.txt"));
      g.Write(ConfigName(), "{\"A\": 3}");
      g.game.installMenu.verifyInstall();
      g.host.Resume();
      g.host.Frames(60);
      Assert.False(g.Shows("WELCOME"));
      Assert.True(g.Shows("CREDITS 100"));
      Assert.DoesNotContain("\"A\"", g.Read("networkconfig.txt"));
    }
  }
}
