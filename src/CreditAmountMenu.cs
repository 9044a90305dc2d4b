/*
 * Builds a full-screen menu of sixteen denomination buttons in a 4 by 4 grid, plus a button that
 * leads to the store. Pressing a denomination plays a click and sets the board's credit amount in
 * cents from the button's index, and releasing it pops this menu. The store button pops this menu
 * on release and then calls gotData on the store menu.
 */
using UnityEngine;

public class CreditAmountMenu : MenuView {
	public CreditAmountMenu(KenoGame game) : base(game) {
	}

	public override void createView(float width, float height) {
		base.createView(width, height);
		FSprite bg = createBackground(width, height);
		bg.color = new Color(0.0f, 0.6f, 0.0f);
		bg.x = width / 2.0f;
		bg.y = height / 2.0f;

		float titleHeight = height * 0.15f;
		float footerHeight = height * 0.2f;
		float marginWidth = width * 0.1f;

		// title
		FLabel tf = new FLabel("HelveticaStroke", "CREDIT AMOUNT");
		// Scales the title so its text fills 60% of the top band: the ratio of band height to
		// measured text height is computed first, then multiplied by 0.6.
		float scale = titleHeight / tf.textRect.height;
		tf.scale = scale * 0.6f;
		tf.color = new Color(1.0f, 1.0f, 1.0f);
		tf.y = height - (titleHeight / 2.0f);
		tf.x = width / 2.0f;
		tf.SetPivot(0.5f, 0.7f);
		AddChild(tf);

		string[] titles = new string[16];
		titles[0] = "1¢";
		titles[1] = "5¢";
		titles[2] = "25¢";
		titles[3] = "$1";
		titles[4] = "$5";
		titles[5] = "$25";
		titles[6] = "$100";
		titles[7] = "$500";
		titles[8] = "$1,000";
		titles[9] = "$5,000";
		titles[10] = "$10,000";
		titles[11] = "$25,000";
		titles[12] = "$50,000";
		titles[13] = "$100,000";
		titles[14] = "$500,000";
		titles[15] = "$1,000,000";

		float contentWidth = width - (marginWidth * 2.0f);
		float contentHeight = height - titleHeight - footerHeight;
		float buttonWidth = contentWidth / 4.0f;
		float buttonHeight = contentHeight / 4.0f;

		int count = 0;
		float marg = buttonWidth * 0.03f;
		float marg2 = buttonHeight * 0.10f;
		// Row j counts down from the top because y grows upward here, as the title placed at
		// height minus half its band shows. For j = 0 the row sits at footerHeight + 3 *
		// buttonHeight, so labels read left to right, top to bottom, and count = j * 4 + i picks
		// each one.
		for (int j = 0; j < 4; j++) {
			for (int i = 0; i < 4; i++) {
				float x = buttonWidth * i;
				float y = buttonHeight * (3 - j);
				x += marginWidth;
				y += footerHeight;
				x += marg;
				y += marg2;
				// Each button is inset by marg on the left and right and by marg2 at top and
				// bottom, so neighbouring buttons are separated by twice those margins.
				SPButton b = ButtonMaker.makeColorButton(titles[count], buttonWidth - marg * 2, buttonHeight - marg2 * 2, new Vector3(220, 220, 0));
				b.SetAnchor(0f, 0f);
				b.x = x;
				b.y = y;
				b.userData = count;
				b.myLabel.color = new Color(0.0f, 0.0f, 0.0f);
				b.SignalPress += new SPButton.ButtonSignalDelegate(amountPressHandler);
				b.SignalRelease += new SPButton.ButtonSignalDelegate(amountReleaseHandler);
				AddChild(b);

				count++;
			}
		}

		float footerButtonWidth = (width - (marginWidth * 2.0f)) * 0.8f;
		float footerTextHeight = footerHeight * 0.5f;

		SPButton b2 = ButtonMaker.makeButton("GET MORE CREDITS!", footerTextHeight, 0.5f);
		b2.x = width / 2.0f;
		b2.y = footerHeight / 2.0f;
		b2.SetAnchor(0.5f, 0.5f);
		b2.SignalPress += new SPButton.ButtonSignalDelegate(moreCreditsPressHandler);
		b2.SignalRelease += new SPButton.ButtonSignalDelegate(moreCreditsReleaseHandler);
		AddChild(b2);

	}

	public void moreCreditsPressHandler(SPButton button) {
		MySound.playClick();
	}

	public void moreCreditsReleaseHandler(SPButton button) {
		game.menuStack.pop();
		game.storeMenu.gotData();
	}

	public void amountPressHandler(SPButton button) {
		// Maps the button index to cents, matching its label: index 6 ("$100") gives 10 * 1000 =
		// 10,000 cents. An index outside 0 to 15 keeps the default of 1.
		int value = (int)button.userData;
		int amount = 1;
		if (value == 0) amount = 1;
		if (value == 1) amount = 5;
		if (value == 2) amount = 25;
		if (value == 3) amount = 100;
		if (value == 4) amount = 500;
		if (value == 5) amount = (5 * 500);
		if (value == 6) amount = (10 * 1000);
		if (value == 7) amount = (50 * 1000);
		if (value == 8) amount = (100 * 1000);
		if (value == 9) amount = (500 * 1000);
		if (value == 10) amount = (1000 * 1000);
		if (value == 11) amount = (2500 * 1000);
		if (value == 12) amount = (5000 * 1000);
		if (value == 13) amount = (10000 * 1000);
		if (value == 14) amount = (50000 * 1000);
		if (value == 15) amount = (100000 * 1000);

		game.board.setCreditAmount(amount);

		MySound.playClick();
	}

	public void amountReleaseHandler(SPButton button) {
		game.menuStack.pop();
	}
} 
