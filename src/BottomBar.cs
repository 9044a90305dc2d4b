using System.Globalization;

public class BottomBar : FContainer {
	public KenoGame game;
	public bool mustBetFirst;
	private SPButton optionsButton;
	private SPButton creditButton;
	private SPButton quickPickButton;
	private CreditAmountMenu creditMenu;
	private bool spotsChanged;

	public BottomBar(KenoGame game) {
		this.game = game;
		mustBetFirst = false;
	}

	// OPTIONS, the credit amount and QUICK PICK, across the bar from its centre.
	public void createView(float width, float height) {
		float buttonHeight = height * 0.8f;
		optionsButton = ButtonMaker.makeButton("OPTIONS", buttonHeight, 0.3f);
		optionsButton.x = -width / 3.0f;
		optionsButton.SignalRelease += new SPButton.ButtonSignalDelegate(optionsHandler);
		AddChild(optionsButton);

		creditButton = ButtonMaker.makeButton("1¢", buttonHeight, 0.3f);
		creditButton.SignalRelease += new SPButton.ButtonSignalDelegate(creditHandler);
		AddChild(creditButton);

		quickPickButton = ButtonMaker.makeButton("QUICK PICK", buttonHeight, 0.3f);
		quickPickButton.x = width / 3.0f;
		quickPickButton.SignalRelease += new SPButton.ButtonSignalDelegate(quickPickHandler);
		AddChild(quickPickButton);

		creditMenu = new CreditAmountMenu(game);
		creditMenu.createView(game.screenWidth, game.screenHeight);
	}

	// The amount in cents, written as the credit amount menu writes it: 1¢, 25¢, $1, $1,000.
	public void showCreditAmount(int amount) {
		string text = amount + "¢";
		if (amount >= 100) {
			text = "$" + (amount / 100).ToString("N0", CultureInfo.InvariantCulture);
		}
		creditButton.myLabel.text = text;
	}

	// Changed marks are kept at the next frame, once however many changed.
	public void onSpotsChanged() {
		spotsChanged = true;
	}

	// The bar's buttons are hidden while the board takes no touches (a draw is running).
	public void update() {
		if (spotsChanged) {
			spotsChanged = false;
			game.board.saveCards();
		}
		bool idle = game.board.acceptsTouches;
		optionsButton.isVisible = idle;
		creditButton.isVisible = idle;
		quickPickButton.isVisible = idle;
	}

	public void optionsHandler(SPButton button) {
		MySound.playClick();
		game.optionsMenu.show();
	}

	public void creditHandler(SPButton button) {
		MySound.playClick();
		creditMenu.show();
	}

	public void quickPickHandler(SPButton button) {
		MySound.playClick();
		game.board.quickPick();
	}
}
