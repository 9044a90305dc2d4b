using UnityEngine;
/// <summary>
/// The behaviour the engine starts: it creates the game and hands it the app's pause, focus and
/// quit.
/// </summary>
public class Main : MonoBehaviour
{
  public GameApp app;
  public void Start() {
    this.app = new GameApp();
    this.app.start();
  }
  public void OnApplicationPause(bool isPaused) {
    this.app.onPause(isPaused);
  }
  public void OnApplicationFocus(bool hasFocus) {
    this.app.onFocus(hasFocus);
  }
  public void OnApplicationQuit() {
    this.app.onQuit();
  }
}
