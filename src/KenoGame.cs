/// <summary>
/// Builds the whole keno screen and ties its parts together, so most members below hold references
/// that other objects reach back through.
/// </summary>
public class KenoGame
{
  public float screenWidth;
  public float screenHeight;
  public O486 rootContainer;
  public O1925 board;
  public O2774 drawController;
  public O1634 setupHelper;
  public O1666 bottomBar;
  public O1615 rightPanel;
  public VPPayTable leftPanel;
  public O2798 infoBar;
  public PlayerStats playerData;
  public O1724 cardTabs;
  public MenuStack menuStack;
  public int frameCount;
  public double startTime;
  public O2668 messageMenu;
  public O2200 networkConfig;
  public O2935 onlineService;
  public O2639 extraMenuA;
  public O1883 extraMenuB;
  public O2460 extraMenuC;
  public O2362 volumeMenu;
  public O2406 giftMenu;
  public popupViewMinigameReward extraMenuD;
  public StoreView updatingMenu;
  public O1914 background;
  public int pendingResumeCount;
  public float extraValue;
  public bool extraFlagA;
  public bool extraFlagB;
  public KenoGame() {
    this.frameCount = 0;
    this.startTime = O2698.O2706();
  }
  /// <summary>
  /// Sizes the logo from a share of screen height, then enlarges it by half again, so it is taller
  /// than its reserved band.
  /// </summary>
  public void createLogo(float heightRatio) {
    float logoHeight = screenHeight * heightRatio;
    O730 logo = new O730("kenologo");
    // Scale is taken from the sprite's own height, so the logo keeps its aspect ratio at any
    // screen size.
    float logoScale = logoHeight / logo.O747;
    logoScale *= 1.5f;
    logo.scale = logoScale;
    logo.O763(new UnityEngine.Vector2(0f, 0.5f));
    logo.x = (((screenWidth / 2f)) - (logo.O746 / 2f));
    logo.y = (screenHeight - (logoHeight / 2f));
    this.rootContainer.AddChild(logo);
  }
  public void createShaderTest() {
    O414 shader = O414.O429("ShaderTest", UnityEngine.Shader.Find("Futile/ShaderTest"));
    O730 sprite = new O730("green");
    sprite.O518 = shader;
    sprite.alpha = 1f;
    sprite.O746 = 500f;
    sprite.O747 = 500f;
    sprite.x = 0f;
    sprite.y = 0f;
    sprite.O629 = 100f;
    // Flag set on the root before the test sprite is added; only this debug path sets it.
    this.rootContainer.O490 = true;
    this.rootContainer.AddChild(sprite);
  }
  /// <summary>
  /// Layout is bottom-up: bottom bar, then info bar, then board and side panels, with the logo band
  /// on top.
  /// </summary>
  public void createView(float width, float height) {
    screenWidth = width;
    screenHeight = height;
    this.background = new O1914(this);
    this.background.createView(screenWidth, screenHeight);
    float logoRatio = 0.1f;
    float bottomRatio = 0.08f;
    float infoRatio = 0.06f;
    // Logo, bottom and info bands reserve 24% of the height; e.g. on 1000 px the board gets 760
    // px.
    float reservedRatio = (logoRatio + bottomRatio + infoRatio);
    float boardHeight = (screenHeight * (1f - reservedRatio));
    // Right panel width is a fifth of board height, e.g. 760 / 5 = 152 px.
    float panelWidth = (boardHeight / 5f);
    this.createLogo(logoRatio);
    this.playerData = new PlayerStats();
    this.playerData.init("PLAYER_DATA", "playerData.txt", null);
    this.board = new O1925(this);
    this.board.init(boardHeight, this);
    // Board is pushed right so its ten columns end where the right panel starts.
    float boardX = ((this.screenWidth - (10f * this.board.O1938)) - panelWidth);
    this.board.x = boardX;
    this.board.y = (this.screenHeight * (bottomRatio + infoRatio));
    this.rootContainer.AddChild(this.board);
    this.rightPanel = new O1615(this);
    this.rightPanel.O1631(panelWidth, boardHeight);
    this.rightPanel.x = (screenWidth - panelWidth);
    this.rightPanel.y = this.board.y;
    this.rootContainer.AddChild(this.rightPanel);
    // Left panel takes whatever width the board and right panel leave, so it shrinks on narrow
    // screens.
    float leftWidth = (this.screenWidth - (this.board.O1926.O746 + panelWidth));
    this.leftPanel = new VPPayTable();
    this.leftPanel.makeTable(leftWidth, boardHeight);
    this.leftPanel.x = 0f;
    this.leftPanel.y = this.board.y;
    this.rootContainer.AddChild(this.leftPanel);
    this.infoBar = new O2798();
    this.infoBar.O2799 = this;
    this.infoBar.O2830(this.screenWidth, (infoRatio * this.screenHeight));
    this.infoBar.y += (this.screenHeight * bottomRatio);
    this.rootContainer.AddChild(this.infoBar);
    this.bottomBar = new O1666(this);
    float bottomHeight = (this.screenHeight * bottomRatio);
    this.bottomBar.O1711(this.screenWidth, bottomHeight);
    this.bottomBar.x = (this.screenWidth / 2f);
    this.bottomBar.y = bottomHeight/2f;
    this.bottomBar.O1667 = this;
    this.rootContainer.AddChild(this.bottomBar);
    // Card tabs exist only when the board holds more than one card; code reading cardTabs must
    // allow null.
    if (this.board.O1935 > 1) {
      this.cardTabs = new O1724();
      this.cardTabs.O1725 = this;
      // Tabs use half the logo band, placed just under the top edge.
      float tabHeight = (((this.screenHeight * logoRatio)) / 2f);
      this.cardTabs.x = this.board.x;
      this.cardTabs.y = (this.screenHeight - (tabHeight * 2f));
      this.cardTabs.O1739(10f * this.board.O1938, tabHeight);
      this.rootContainer.AddChild(this.cardTabs);
    }
    this.board.O696();
    this.board.O1965(0);
    // Menu stack is added after all game elements so menus and their shade draw above them.
    this.menuStack = new MenuStack();
    this.menuStack.init(this.screenWidth, this.screenHeight);
    this.rootContainer.AddChild(this.menuStack);
    this.messageMenu = new O2668(this);
    this.messageMenu.createView(screenWidth, screenHeight);
    this.board.O1969(10);
    this.drawController = new O2774();
    this.drawController.O2777 = this;
    this.setupHelper = new O1634();
    this.setupHelper.O1657();
    // A balance under 100 chips is reset to 1000, so a player can never be left unable to bet
    // after a restart.
    long chips = this.playerData.getPenny();
    if (chips < 100) {
      chips = 1000;
      this.playerData.setPenny(chips);
    }
    // Saved even when unchanged so the data file exists on first run.
    this.playerData.save();
    this.infoBar.O2820();
    this.networkConfig = new O2200();
    int deviceNumber = DeviceIdentity.getNumericDeviceId();
    string configBase = O1849.O1877();
    // Config file name carries the numeric device id, so each device fetches its own settings
    // file.
    string configUrl = ((configBase + "/config_") + deviceNumber + ".txt");
    this.networkConfig.init("NETWORK_CONFIG", "networkconfig.txt", configUrl);
    this.onlineService = new O2935(this, screenWidth, screenHeight);
    this.extraMenuA = new O2639(this);
    this.extraMenuA.createView(screenWidth, screenHeight);
    this.extraMenuB = new O1883(this);
    this.extraMenuB.createView(screenWidth, screenHeight);
    this.extraMenuC = new O2460(this);
    this.extraMenuC.createView(screenWidth, screenHeight);
    this.volumeMenu = new O2362(this);
    this.volumeMenu.createView(screenWidth, screenHeight);
    this.giftMenu = new O2406(this);
    this.giftMenu.createView(screenWidth, screenHeight);
    if (this.giftMenu.O2425()) {
      this.messageMenu.O2675("FREE GIFT!", "YOUR FREE GIFT\nIS READY!\n\nLOOK IN OPTIONS!");
    }
    this.extraMenuD = new popupViewMinigameReward(this);
    this.extraMenuD.createView(screenWidth, screenHeight);
    this.updatingMenu = new StoreView(this);
    this.updatingMenu.createView(screenWidth, screenHeight);
    this.background.O1924();
    O2689.O2693();
    O2751.O2760("snd_casino3");
    UnityEngine.Application.runInBackground = true;
    // Zero here means main volume is off; the player is warned at startup rather than left
    // wondering about silence.
    if (0 == this.volumeMenu.O2367) {
      this.messageMenu.O2675("MAIN VOLUME IS OFF", "WARNING\nALL AUDIO DISABLED.\nGO IN OPTIONS AND\nENABLE MAIN VOLUME");
      O2751.O2773();
    }
    EtceteraAndroid.setSystemUiVisibilityToLowProfile(true);
  }
  /// <summary>
  /// Average rate since construction; the result is computed but not stored.
  /// </summary>
  public void updateFrameRate() {
    this.frameCount++;
    double now = O2698.O2706();
    double elapsed = (now - this.startTime);
    double frameRate = (this.frameCount / elapsed);
  }
  /// <summary>
  /// Called on pause. Clears all earlier notifications first, so repeated pauses never pile up
  /// duplicates.
  /// </summary>
  public void scheduleReturnNotifications() {
    EtceteraAndroid.cancelAllNotifications();
    string title = "CLICK for FREE CHIPS";
    string subtitle = "Hurry! they EXPIRE!";
    string message = "Your FREE GIFT of CHIPS are READY!";
    int giftSeconds = this.giftMenu.O2426();
    // A positive value is seconds until the gift is ready; otherwise the gift is already waiting
    // and a reminder fires after 10 seconds.
    if (0 < giftSeconds) {
      EtceteraAndroid.scheduleNotification(giftSeconds, title, subtitle, message, "GIFT_RETURN");
    }
     else {
      EtceteraAndroid.scheduleNotification(10, title, subtitle, "You Left without getting your FREE GIFT of CHIPS!", "GIFT_RETURN_FORGOT");
    }
    // Delays are in seconds: a day is 86400, a month here is four weeks, 2419200.
    int minute = 60;
    int hour = (minute * 60);
    int day = (hour * 24);
    int threeDays = (day * 3);
    int week = (day * 7);
    int twoWeeks = (week * 2);
    int month = (week * 4);
    EtceteraAndroid.scheduleNotification(day, title, subtitle, message, "GIFT_RETURN_ONE_DAY");
    EtceteraAndroid.scheduleNotification(threeDays, title, subtitle, message, "GIFT_RETURN_THREE_DAYS");
    EtceteraAndroid.scheduleNotification(week, title, subtitle, message, "GIFT_RETURN_ONE_WEEK");
    EtceteraAndroid.scheduleNotification(twoWeeks, title, subtitle, message, "GIFT_RETURN_TWO_WEEKS");
    EtceteraAndroid.scheduleNotification(month, title, subtitle, message, "GIFT_RETURN_ONE_MONTH");
    EtceteraAndroid.showToast("Thanks for playing Keno Keno!", false);
    EtceteraAndroid.showToast("Be sure to get your FREE CHIPS every 4 hours!", false);
  }
  public void onWelcomeBack() {
    O2689.O2696("WELCOME_BACK");
    EtceteraAndroid.setSystemUiVisibilityToLowProfile(true);
    EtceteraAndroid.askForReviewSetButtonTitles("Later", null, "Rate the App!");
    EtceteraAndroid.askForReview(10, 36, 24, "Please Rate the App!", "If you enjoy playing, please rate the app 5 stars!", false);
  }
  /// <summary>
  /// Sub-systems that may be absent before createView finishes are null-checked; board, draw,
  /// panels and bars are assumed present.
  /// </summary>
  public void update() {
    if (this.background != null) {
      this.background.process();
    }
    if (this.networkConfig != null) {
      this.networkConfig.update();
    }
    if (this.onlineService != null) {
      this.onlineService.O2949();
    }
    if (this.updatingMenu != null) {
      this.updatingMenu.testLoad();
    }
    this.board.O1976();
    this.drawController.O2787();
    this.rightPanel.O1629();
    this.infoBar.O2823();
    this.bottomBar.O1691();
    if (this.menuStack != null) {
      this.menuStack.update();
    }
    // Focus and unpause may both bump the counter, but it is cleared at once, so one resume runs
    // the welcome-back work only once.
    if (0 < this.pendingResumeCount) {
      this.pendingResumeCount = 0;
      this.onWelcomeBack();
      if (this.networkConfig != null) {
        this.networkConfig.refresh();
      }
      if (this.onlineService != null) {
        this.onlineService.O2945();
      }
    }
  }
}
