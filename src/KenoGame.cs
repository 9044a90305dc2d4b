/// <summary>
/// Builds and runs one keno game screen. createView lays out the logo, board, side panels, info and
/// bottom bars and optional card tabs as fractions of the screen height, then creates the player
/// data, menu stack, menus, network config and online service. update is driven every frame by
/// GameApp and ticks those parts in a fixed order; resume signals counted in pendingResumeCount are
/// handled there once. Pausing cancels and reschedules return-reminder notifications.
/// </summary>
public class KenoGame
{
  public float screenWidth;
  public float screenHeight;
  public FContainer rootContainer;
  public KenoBoard board;
  public DrawController drawController;
  public SetupHelper setupHelper;
  public BottomBar bottomBar;
  public RightPanel rightPanel;
  public VPPayTable leftPanel;
  public InfoBar infoBar;
  public PlayerStats playerData;
  public CardTabs cardTabs;
  public MenuStack menuStack;
  /// <summary>
  /// With startTime, gives the average frame rate since construction: 600 frames over 10 seconds
  /// gives 60.
  /// </summary>
  public int frameCount;
  public double startTime;
  public MessageMenu messageMenu;
  public NetworkConfig networkConfig;
  public OnlineService onlineService;
  public OptionsMenu optionsMenu;
  public DebugMenu debugMenu;
  public ExtraMenu extraMenu;
  public VolumeMenu volumeMenu;
  public GiftMenu giftMenu;
  public popupViewMinigameReward promoMenu;
  public StoreView storeMenu;
  public InstallMenu installMenu;
  /// <summary>
  /// Bumped by GameApp on focus gain or unpause; update turns any positive count into one
  /// welcome-back pass and resets it to 0.
  /// </summary>
  public int pendingResumeCount;
  public float extraValue;
  public bool extraFlagA;
  public bool extraFlagB;
  public KenoGame() {
    this.frameCount = 0;
    this.startTime = GameUtil.nowSeconds();
  }
  public void createLogo(float heightRatio) {
    float logoHeight = screenHeight * heightRatio;
    FSprite logo = new FSprite("kenologo");
    // Scale that makes the sprite exactly logoHeight tall, then enlarged by half; a 640-high
    // screen with ratio 0.1 gives a 64-unit band and a 96-unit logo.
    float logoScale = logoHeight / logo.height;
    logoScale *= 1.5f;
    logo.scale = logoScale;
    logo.SetAnchor(new UnityEngine.Vector2(0f, 0.5f));
    // Anchor x is 0, so subtracting half the width centres the logo horizontally; y puts its
    // centre mid-band, at 608 on a 640 screen.
    logo.x = (((screenWidth / 2f)) - (logo.width / 2f));
    logo.y = (screenHeight - (logoHeight / 2f));
    this.rootContainer.AddChild(logo);
  }
  public void createShaderTest() {
    // Adds a rotated 500×500 green square drawn with the Futile/ShaderTest shader; z-sorting is
    // turned on for the root container.
    FShader shader = FShader.CreateShader("ShaderTest", UnityEngine.Shader.Find("Futile/ShaderTest"));
    FSprite sprite = new FSprite("green");
    sprite.shader = shader;
    sprite.alpha = 1f;
    sprite.width = 500f;
    sprite.height = 500f;
    sprite.x = 0f;
    sprite.y = 0f;
    sprite.rotation = 100f;
    this.rootContainer.shouldSortByZ = true;
    this.rootContainer.AddChild(sprite);
  }
  public void createView(float width, float height) {
    screenWidth = width;
    screenHeight = height;
    // Created before the rest of the layout; its install check runs near the end of this method
    // and its process runs every frame.
    this.installMenu = new InstallMenu(this);
    this.installMenu.createView(screenWidth, screenHeight);
    float logoRatio = 0.1f;
    float bottomRatio = 0.08f;
    float infoRatio = 0.06f;
    // The logo, bottom and info bands take 24% of the height; the board gets the rest and the
    // right panel is a fifth of that wide. For a height of 640 the board is 486.4 high and the
    // panel 97.28 wide.
    float reservedRatio = (logoRatio + bottomRatio + infoRatio);
    float boardHeight = (screenHeight * (1f - reservedRatio));
    float panelWidth = (boardHeight / 5f);
    this.createLogo(logoRatio);
    this.playerData = new PlayerStats();
    this.playerData.init("PLAYER_DATA", "playerData.txt", null);
    this.board = new KenoBoard(this);
    this.board.init(boardHeight, this);
    // Places the ten-column board so its right edge meets the right panel, resting on the bottom
    // and info bands at 0.14 × height.
    float boardX = ((this.screenWidth - (10f * this.board.cellSize)) - panelWidth);
    this.board.x = boardX;
    this.board.y = (this.screenHeight * (bottomRatio + infoRatio));
    this.rootContainer.AddChild(this.board);
    this.rightPanel = new RightPanel(this);
    this.rightPanel.createView(panelWidth, boardHeight);
    this.rightPanel.x = (screenWidth - panelWidth);
    this.rightPanel.y = this.board.y;
    this.rootContainer.AddChild(this.rightPanel);
    // The pay table takes whatever width the board background and the right panel leave at the
    // left edge.
    float leftWidth = (this.screenWidth - (this.board.boardBackground.width + panelWidth));
    this.leftPanel = new VPPayTable();
    this.leftPanel.makeTable(leftWidth, boardHeight);
    this.leftPanel.x = 0f;
    this.leftPanel.y = this.board.y;
    this.rootContainer.AddChild(this.leftPanel);
    this.infoBar = new InfoBar();
    this.infoBar.game = this;
    this.infoBar.createView(this.screenWidth, (infoRatio * this.screenHeight));
    // Lifted above the bottom bar band.
    this.infoBar.y += (this.screenHeight * bottomRatio);
    this.rootContainer.AddChild(this.infoBar);
    this.bottomBar = new BottomBar(this);
    float bottomHeight = (this.screenHeight * bottomRatio);
    this.bottomBar.createView(this.screenWidth, bottomHeight);
    // Centred horizontally at half the band's height.
    this.bottomBar.x = (this.screenWidth / 2f);
    this.bottomBar.y = bottomHeight/2f;
    this.bottomBar.game = this;
    this.rootContainer.AddChild(this.bottomBar);
    // Tabs only with more than one active card; they are half the logo band tall, at 0.9 × height,
    // and as wide as the board's ten columns.
    if (this.board.activeCardCount > 1) {
      this.cardTabs = new CardTabs();
      this.cardTabs.game = this;
      float tabHeight = (((this.screenHeight * logoRatio)) / 2f);
      this.cardTabs.x = this.board.x;
      this.cardTabs.y = (this.screenHeight - (tabHeight * 2f));
      this.cardTabs.createView(10f * this.board.cellSize, tabHeight);
      this.rootContainer.AddChild(this.cardTabs);
    }
    // Keeps the board above the panels added after it; the menu stack added next still draws over
    // it.
    this.board.MoveToFront();
    this.board.selectCard(0);
    // Must exist before any menu is shown, since MenuView.show pushes onto this stack.
    this.menuStack = new MenuStack();
    this.menuStack.init(this.screenWidth, this.screenHeight);
    this.rootContainer.AddChild(this.menuStack);
    this.messageMenu = new MessageMenu(this);
    this.messageMenu.createView(screenWidth, screenHeight);
    this.board.setBetCount(10);
    this.drawController = new DrawController();
    this.drawController.game = this;
    this.setupHelper = new SetupHelper();
    this.setupHelper.setup();
    // A stored balance under 100 is reset to 1000 (42 becomes 1000, 100 is kept) and saved at
    // once.
    long chips = this.playerData.getPenny();
    if (chips < 100) {
      chips = 1000;
      this.playerData.setPenny(chips);
    }
    this.playerData.save();
    this.infoBar.showCredits();
    this.networkConfig = new NetworkConfig();
    int deviceNumber = DeviceIdentity.getNumericDeviceId();
    string configBase = GameSetup.getServiceUrl();
    // Per-device config file named from the numeric device hash, such as config_12345.txt under
    // the service URL; init loads the local copy and starts the download that update polls.
    string configUrl = ((configBase + "/config_") + deviceNumber + ".txt");
    this.networkConfig.init("NETWORK_CONFIG", "networkconfig.txt", configUrl);
    this.onlineService = new OnlineService(this, screenWidth, screenHeight);
    this.optionsMenu = new OptionsMenu(this);
    this.optionsMenu.createView(screenWidth, screenHeight);
    this.debugMenu = new DebugMenu(this);
    this.debugMenu.createView(screenWidth, screenHeight);
    this.extraMenu = new ExtraMenu(this);
    this.extraMenu.createView(screenWidth, screenHeight);
    this.volumeMenu = new VolumeMenu(this);
    this.volumeMenu.createView(screenWidth, screenHeight);
    this.giftMenu = new GiftMenu(this);
    this.giftMenu.createView(screenWidth, screenHeight);
    if (this.giftMenu.isGiftReady()) {
      this.messageMenu.showMessage("FREE GIFT!", "YOUR FREE GIFT\nIS READY!\n\nLOOK IN OPTIONS!");
    }
    this.promoMenu = new popupViewMinigameReward(this);
    this.promoMenu.createView(screenWidth, screenHeight);
    this.storeMenu = new StoreView(this);
    this.storeMenu.createView(screenWidth, screenHeight);
    this.installMenu.verifyInstall();
    Analytics.logStart();
    MySound.playMusic("snd_casino3");
    UnityEngine.Application.runInBackground = true;
    // A main volume of 0 silences everything, so the player is warned with a message and a buzz.
    if (0 == this.volumeMenu.mainVolume) {
      this.messageMenu.showMessage("MAIN VOLUME IS OFF", "WARNING\nALL AUDIO DISABLED.\nGO IN OPTIONS AND\nENABLE MAIN VOLUME");
      MySound.playBuzz();
    }
    EtceteraAndroid.setSystemUiVisibilityToLowProfile(true);
  }
  public void updateFrameRate() {
    this.frameCount++;
    double now = GameUtil.nowSeconds();
    double elapsed = (now - this.startTime);
    double frameRate = (this.frameCount / elapsed);
  }
  public void scheduleReturnNotifications() {
    // Cancelling first makes repeated pauses replace the pending notifications instead of adding
    // to them.
    EtceteraAndroid.cancelAllNotifications();
    string title = "CLICK for FREE CHIPS";
    string subtitle = "Hurry! they EXPIRE!";
    string message = "Your FREE GIFT of CHIPS are READY!";
    int giftSeconds = this.giftMenu.getSecondsToWait();
    // While the gift is still on its timer, the reminder fires when it becomes ready; if it is
    // already ready, one fires after 10 seconds.
    if (0 < giftSeconds) {
      EtceteraAndroid.scheduleNotification(giftSeconds, title, subtitle, message, "GIFT_RETURN");
    }
     else {
      EtceteraAndroid.scheduleNotification(10, title, subtitle, "You Left without getting your FREE GIFT of CHIPS!", "GIFT_RETURN_FORGOT");
    }
    // Delays in seconds: a day is 86400, three days 259200, a week 604800, two weeks 1209600, and
    // a month is taken as four weeks, 2419200.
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
    Analytics.logEvent("WELCOME_BACK");
    EtceteraAndroid.setSystemUiVisibilityToLowProfile(true);
    EtceteraAndroid.askForReviewSetButtonTitles("Later", null, "Rate the App!");
    EtceteraAndroid.askForReview(10, 36, 24, "Please Rate the App!", "If you enjoy playing, please rate the app 5 stars!", false);
  }
  public void update() {
    // The null checks cover parts built late in createView; board, drawController, rightPanel,
    // infoBar and bottomBar are used unchecked, so update must not run before createView.
    if (this.installMenu != null) {
      this.installMenu.process();
    }
    if (this.networkConfig != null) {
      this.networkConfig.update();
    }
    if (this.onlineService != null) {
      this.onlineService.update();
    }
    if (this.storeMenu != null) {
      this.storeMenu.testLoad();
    }
    this.board.update();
    this.drawController.update();
    this.rightPanel.update();
    this.infoBar.update();
    this.bottomBar.update();
    if (this.menuStack != null) {
      this.menuStack.update();
    }
    // Any number of focus and unpause signals since the last frame collapse into one welcome back,
    // config refresh and online resume.
    if (0 < this.pendingResumeCount) {
      this.pendingResumeCount = 0;
      this.onWelcomeBack();
      if (this.networkConfig != null) {
        this.networkConfig.refresh();
      }
      if (this.onlineService != null) {
        this.onlineService.onResume();
      }
    }
  }
}
