using System;

public class GiftMenu : MenuView {
	// A gift is ready four hours after the last one, and on the first start.
	public const double WAIT_SECONDS = 4 * 60 * 60;
	public const long GIFT_CREDITS = 1000;
	private DataStore giftData;
	private FLabel statusLabel;
	private SPButton collectButton;

	public GiftMenu(KenoGame game) : base(game) {
		giftData = new DataStore();
		giftData.setDouble("LAST_GIFT_TIME", 0d);
		giftData.init("FREE_GIFT", "freegift.txt", null);
	}

	public bool isGiftReady() {
		return getSecondsToWait() <= 0;
	}

	// Seconds still to wait; 0 or less when the gift is ready.
	public int getSecondsToWait() {
		double readyTime = giftData.getDouble("LAST_GIFT_TIME") + WAIT_SECONDS;
		return (int)Math.Ceiling(readyTime - GameUtil.nowSeconds());
	}

	public override void createView(float width, float height) {
		base.createView(width, height);
		float panelHeight = height * 0.7f;
		createPanel(width * 0.5f, panelHeight);

		float rowHeight = panelHeight / 6.0f;
		createLabel(rowHeight * 0.6f, rowHeight * 2.0f).text = "FREE GIFT";
		statusLabel = createLabel(rowHeight * 0.4f, rowHeight * 0.7f);
		collectButton = createButton("COLLECT", rowHeight * 0.8f, 0.3f, 0.0f, -rowHeight * 0.7f, new SPButton.ButtonSignalDelegate(collectHandler));
		createButton("CLOSE", rowHeight * 0.8f, 0.3f, 0.0f, -rowHeight * 2.0f, new SPButton.ButtonSignalDelegate(closeHandler));
		refresh();
	}

	// COLLECT shows only when the gift is ready; otherwise the time still to wait, as H:MM:SS.
	private void refresh() {
		int wait = getSecondsToWait();
		collectButton.isVisible = wait <= 0;
		if (wait <= 0) {
			statusLabel.text = "YOUR FREE GIFT\nIS READY!";
			return;
		}
		statusLabel.text = "NEXT FREE GIFT IN\n" + (wait / 3600) + ":" + (wait / 60 % 60).ToString("00") + ":" + (wait % 60).ToString("00");
	}

	public void collectHandler(SPButton button) {
		if (!isGiftReady()) {
			return;
		}
		giftData.setDouble("LAST_GIFT_TIME", GameUtil.nowSeconds());
		giftData.save();
		hide();
		game.board.addCredits(GIFT_CREDITS);
		game.messageMenu.showMessage("FREE GIFT", "YOU GOT " + GIFT_CREDITS + "\nFREE CREDITS!\n\nNEXT GIFT IN 4 HOURS");
	}

	public override void process() {
		base.process();
		refresh();
	}
}
