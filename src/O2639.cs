using UnityEngine;

public class O2639 : MenuView {
	public O2639(KenoGame game) : base(game) {
	}

	public override void createView(float width, float height) {
		base.createView(width, height);
		this.x = width / 2.0f;
		this.y = height / 2.0f;

		float panelHeight = height * 0.9f;
		O730 bg = createBackground(width * 0.5f, panelHeight);
		bg.O745 = new Color(0.0f, 0.6f, 0.0f);

		float rowHeight = panelHeight / 7.0f;
		O559 tf = new O559("HelveticaStroke", "OPTIONS");
		tf.scale = rowHeight * 0.6f / tf.textRect.height;
		tf.y = rowHeight * 3.0f;
		AddChild(tf);

		string[] titles = new string[] { "FREE GIFT", "VOLUME", "GET MORE CREDITS", "DEBUG", "CLOSE" };
		for (int i = 0; i < titles.Length; i++) {
			SPButton b = O1714.O1715(titles[i], rowHeight * 0.8f, 0.4f);
			b.y = rowHeight * (2 - i);
			b.userData = i;
			b.SignalRelease += new SPButton.ButtonSignalDelegate(chooseHandler);
			AddChild(b);
		}
	}

	public void chooseHandler(SPButton button) {
		O2751.O2772();
		int choice = (int)button.userData;
		if (choice == 0) {
			game.giftMenu.show();
		} else if (choice == 1) {
			game.volumeMenu.show();
		} else if (choice == 2) {
			game.updatingMenu.gotData();
		} else if (choice == 3) {
			game.extraMenuB.O1886();
		} else {
			hide();
		}
	}
}
