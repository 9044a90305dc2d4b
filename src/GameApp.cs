using UnityEngine;
public class GameApp
{
  private KenoGame game;
  private O730 blackBackground;
  private O766 stage;
  public GameApp() {
  }
  /// <summary>
  /// Texture scale sets by screen size; larger screens use the _Scale2 or _Scale4 assets.
  /// </summary>
  public void initFutile() {
    O2698.O2702();
    O466 futileParams = new O466(true, true, false, false);
    futileParams.O481(480, 1.0f, 1.0f, "_Scale1");
    futileParams.O481(960, 2.0f, 2.0f, "_Scale2");
    futileParams.O481(1024, 2.0f, 2.0f, "_Scale2");
    futileParams.O481(1280, 2.0f, 2.0f, "_Scale2");
    futileParams.O481(2048, 4.0f, 4.0f, "_Scale4");
    futileParams.O468 = new UnityEngine.Vector2(0.5f, 0.5f);
    futileParams.O475 = new Color(0.000f, 0.24f, 0.000f);
    Futile.instance.Init(futileParams);
    Futile.atlasManager.O73("Sprite_Atlas");
    Futile.atlasManager.O73("Font_Atlas");
    Futile.atlasManager.O73("Helvetica_Atlas");
    Futile.atlasManager.O87("Helvetica", "Helvetica", "Helvetica", 0f, 0f);
    Futile.atlasManager.O73("HelveticaStroke_Atlas");
    Futile.atlasManager.O87("HelveticaStroke", "HelveticaStroke", "HelveticaStroke", 0f, 0f);
    Futile.atlasManager.O73("HelveticaItalic_Atlas");
    Futile.atlasManager.O87("HelveticaItalic", "HelveticaItalic", "HelveticaItalic", 0f, 0f);
    Futile.atlasManager.O100();
    // -1 keeps the screen from sleeping while the app runs.
    UnityEngine.Screen.sleepTimeout = (-1);
    stage = Futile.stage;
  }
  public void start() {
    initFutile();
    float width = Futile.screen.O381;
    float height = Futile.screen.O382;
    O486 container = new O486();
    stage.AddChild(container);
    O1742 textureMaker = new O1742();
    Texture2D blackTexture = textureMaker.O1751(0, 0, 0, 255);
    Futile.atlasManager.O60("solidBlackTexture_SMALL", blackTexture);
    this.blackBackground = new O730("solidBlackTexture_SMALL");
    // A small black texture is stretched to cover the whole screen.
    float scaleX = width / this.blackBackground.O746;
    float scaleY = height / this.blackBackground.O747;
    this.blackBackground.O630 = scaleX;
    this.blackBackground.O631 = scaleY;
    container.AddChild(this.blackBackground);
    // Game container is moved from the stage centre to the bottom-left corner, so game coordinates
    // start at 0,0 there.
    float offsetX = -this.blackBackground.O746 / 2f;
    float offsetY = this.blackBackground.O747 / 2f;
    O486 gameContainer = new O486();
    gameContainer.O630 = 1f;
    gameContainer.O631 = 1f;
    gameContainer.x = offsetX;
    gameContainer.y = -offsetY;
    container.AddChild(gameContainer);
    this.game = new KenoGame();
    this.game.rootContainer = gameContainer;
    this.game.createView(width, height);
    container.ListenForUpdate(this.update);
    O2689.O2695();
  }
  public void onQuit() {
    O2689.O2696("APP_QUIT");
  }
  public void onFocus(bool hasFocus) {
    if (hasFocus == true) {
      O2689.O2696("APP_FOCUS&state=ENTER");
      // Counted here and on unpause; KenoGame.update handles the resume on the next frame.
      this.game.pendingResumeCount++;
    }
     else {
      O2689.O2696("APP_FOCUS&state=EXIT");
    }
  }
  public void onPause(bool isPaused) {
    if (isPaused == true) {
      O2689.O2696("APP_PAUSE&state=ENTER");
      // Return reminders are scheduled whenever the app goes to the background.
      this.game.scheduleReturnNotifications();
    }
     else {
      O2689.O2696("APP_PAUSE&state=EXIT");
      this.game.pendingResumeCount++;
    }
  }
  public void update() {
    this.game.update();
  }
}
