/// <summary>
/// An options panel with a title and five buttons, stacked from two rows above the centre to two
/// below. Each button's userData is its index in the titles. chooseHandler opens the gift, volume,
/// store or debug menu, and index 4 closes without a click.
/// </summary>
public class OptionsMenu : MenuView {
	public OptionsMenu(KenoGame game) : base(game) {
	}

	public override void createView(float width, float height) {
		base.createView(width, height);
		float panelHeight = height * 0.9f;
		createPanel(width * 0.5f, panelHeight);

		float rowHeight = panelHeight / 7.0f;
		createLabel(rowHeight * 0.6f, rowHeight * 3.0f).text = "OPTIONS";

		string[] titles = new string[] { "FREE GIFT", "VOLUME", "GET MORE CREDITS", "DEBUG", "CLOSE" };
		for (int i = 0; i < titles.Length; i++) {
			SPButton b = createButton(titles[i], rowHeight * 0.8f, 0.4f, 0.0f, rowHeight * (2 - i), new SPButton.ButtonSignalDelegate(chooseHandler));
			b.userData = i;
		}
	}

	public void chooseHandler(SPButton button) {
		int choice = (int)button.userData;
		if (choice == 4) {
			closeHandler(button);
			return;
		}
		MySound.playClick();
		if (choice == 0) {
			game.giftMenu.show();
		} else if (choice == 1) {
			game.volumeMenu.show();
		} else if (choice == 2) {
			game.storeMenu.gotData();
		} else {
			game.debugMenu.showWithTransition();
		}
	}
}
