/*
 * Boots the app: sets up Futile's resolutions, atlases and fonts, then builds a full-screen black
 * backdrop and a container whose origin is the screen's bottom-left, hands it to a new KenoGame
 * and forwards each frame's update to it. Gaining focus or unpausing only bumps the game's resume
 * count, and pausing schedules return notifications. start must run before the platform callbacks,
 * since they use the game it creates.
 */
using UnityEngine;
public class GameApp
{
  private KenoGame game;
  private FSprite blackBackground;
  private FStage stage;
  public GameApp() {
  }
  public void initFutile() {
    GameUtil.createDataFolder();
    FutileParams futileParams = new FutileParams(true, true, false, false);
    // Each level pairs a screen size with a display scale, a resource scale and the suffix of the
    // asset set used at that size.
    futileParams.AddResolutionLevel(480, 1.0f, 1.0f, "_Scale1");
    futileParams.AddResolutionLevel(960, 2.0f, 2.0f, "_Scale2");
    futileParams.AddResolutionLevel(1024, 2.0f, 2.0f, "_Scale2");
    futileParams.AddResolutionLevel(1280, 2.0f, 2.0f, "_Scale2");
    futileParams.AddResolutionLevel(2048, 4.0f, 4.0f, "_Scale4");
    // Centre origin: stage point (0,0) is the middle of the screen, which start offsets for the
    // game container.
    futileParams.origin = new UnityEngine.Vector2(0.5f, 0.5f);
    futileParams.backgroundColor = new Color(0.000f, 0.24f, 0.000f);
    Futile.instance.Init(futileParams);
    Futile.atlasManager.LoadAtlas("Sprite_Atlas");
    Futile.atlasManager.LoadAtlas("Font_Atlas");
    Futile.atlasManager.LoadAtlas("Helvetica_Atlas");
    Futile.atlasManager.LoadFont("Helvetica", "Helvetica", "Helvetica", 0f, 0f);
    Futile.atlasManager.LoadAtlas("HelveticaStroke_Atlas");
    Futile.atlasManager.LoadFont("HelveticaStroke", "HelveticaStroke", "HelveticaStroke", 0f, 0f);
    Futile.atlasManager.LoadAtlas("HelveticaItalic_Atlas");
    Futile.atlasManager.LoadFont("HelveticaItalic", "HelveticaItalic", "HelveticaItalic", 0f, 0f);
    Futile.atlasManager.LogAllElementNames();
    // -1 keeps the screen from dimming while the app runs.
    UnityEngine.Screen.sleepTimeout = (-1);
    stage = Futile.stage;
  }
  public void start() {
    initFutile();
    float width = Futile.screen.width;
    float height = Futile.screen.height;
    FContainer container = new FContainer();
    stage.AddChild(container);
    TextureMaker textureMaker = new TextureMaker();
    Texture2D blackTexture = textureMaker.solidColor(0, 0, 0, 255);
    Futile.atlasManager.LoadAtlasFromTexture("solidBlackTexture_SMALL", blackTexture);
    this.blackBackground = new FSprite("solidBlackTexture_SMALL");
    // Stretches the small solid texture so the black sprite covers the whole screen.
    float scaleX = width / this.blackBackground.width;
    float scaleY = height / this.blackBackground.height;
    this.blackBackground.scaleX = scaleX;
    this.blackBackground.scaleY = scaleY;
    container.AddChild(this.blackBackground);
    // Shifting by half the screen puts gameContainer's (0,0) at the bottom-left corner; on a
    // 960×640 screen it sits at (-480,-320), so the game lays out in positive coordinates.
    float offsetX = -this.blackBackground.width / 2f;
    float offsetY = this.blackBackground.height / 2f;
    FContainer gameContainer = new FContainer();
    gameContainer.scaleX = 1f;
    gameContainer.scaleY = 1f;
    gameContainer.x = offsetX;
    gameContainer.y = -offsetY;
    container.AddChild(gameContainer);
    this.game = new KenoGame();
    this.game.rootContainer = gameContainer;
    this.game.createView(width, height);
    container.ListenForUpdate(this.update);
    Analytics.getDebugText();
  }
  public void onQuit() {
    Analytics.logEvent("APP_QUIT");
  }
  public void onFocus(bool hasFocus) {
    if (hasFocus == true) {
      Analytics.logEvent("APP_FOCUS&state=ENTER");
      // Resumes are only counted here; KenoGame.update handles them once on its next frame.
      this.game.pendingResumeCount++;
    }
     else {
      Analytics.logEvent("APP_FOCUS&state=EXIT");
    }
  }
  public void onPause(bool isPaused) {
    if (isPaused == true) {
      Analytics.logEvent("APP_PAUSE&state=ENTER");
      this.game.scheduleReturnNotifications();
    }
     else {
      Analytics.logEvent("APP_PAUSE&state=EXIT");
      this.game.pendingResumeCount++;
    }
  }
  public void update() {
    this.game.update();
  }
}
