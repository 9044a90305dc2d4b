using System.Globalization;

public class O1666 : O486 {
	public KenoGame O1667;
	public bool O1680;
	private SPButton optionsButton;
	private SPButton creditButton;
	private SPButton quickPickButton;
	private O1892 creditMenu;
	private bool spotsChanged;

	public O1666(KenoGame game) {
		O1667 = game;
		O1680 = false;
	}

	// OPTIONS, the credit amount and QUICK PICK, across the bar from its centre.
	public void O1711(float width, float height) {
		float buttonHeight = height * 0.8f;
		optionsButton = O1714.O1715("OPTIONS", buttonHeight, 0.3f);
		optionsButton.x = -width / 3.0f;
		optionsButton.SignalRelease += new SPButton.ButtonSignalDelegate(optionsHandler);
		AddChild(optionsButton);

		creditButton = O1714.O1715("1¢", buttonHeight, 0.3f);
		creditButton.SignalRelease += new SPButton.ButtonSignalDelegate(creditHandler);
		AddChild(creditButton);

		quickPickButton = O1714.O1715("QUICK PICK", buttonHeight, 0.3f);
		quickPickButton.x = width / 3.0f;
		quickPickButton.SignalRelease += new SPButton.ButtonSignalDelegate(quickPickHandler);
		AddChild(quickPickButton);

		creditMenu = new O1892(O1667);
		creditMenu.createView(O1667.screenWidth, O1667.screenHeight);
	}

	// The amount in cents, written as the credit amount menu writes it: 1¢, 25¢, $1, $1,000.
	public void O1684(int amount) {
		string text = amount + "¢";
		if (amount >= 100) {
			text = "$" + (amount / 100).ToString("N0", CultureInfo.InvariantCulture);
		}
		creditButton.myLabel.text = text;
	}

	// Changed marks are kept at the next frame, once however many changed.
	public void O1686() {
		spotsChanged = true;
	}

	// The bar's buttons are hidden while the board takes no touches (a draw is running).
	public void O1691() {
		if (spotsChanged) {
			spotsChanged = false;
			O1667.board.O1956();
		}
		bool idle = O1667.board.O1932;
		optionsButton.O628 = idle;
		creditButton.O628 = idle;
		quickPickButton.O628 = idle;
	}

	public void optionsHandler(SPButton button) {
		O2751.O2772();
		O1667.extraMenuA.show();
	}

	public void creditHandler(SPButton button) {
		O2751.O2772();
		creditMenu.show();
	}

	public void quickPickHandler(SPButton button) {
		O2751.O2772();
		O1667.board.O1978();
	}
}
