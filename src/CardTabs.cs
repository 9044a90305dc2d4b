using UnityEngine;

// Card tabs, shown only when the board holds more than one card: one tab a card, a tab selects it.
public class CardTabs : FContainer {
	public KenoGame game;

	public void createView(float width, float height) {
		int count = game.board.activeCardCount;
		float tabWidth = width / count;
		for (int i = 0; i < count; i++) {
			SPButton tab = ButtonMaker.makeColorButton("CARD " + (i + 1), tabWidth, height, new Vector3(0, 120, 200));
			tab.SetAnchor(0f, 0f);
			tab.x = i * tabWidth;
			tab.userData = i;
			tab.SignalPress += new SPButton.ButtonSignalDelegate(selectHandler);
			AddChild(tab);
		}
	}

	public void selectHandler(SPButton tab) {
		game.board.selectCard((int)tab.userData);
	}
}
