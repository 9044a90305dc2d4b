using UnityEngine;

// Card tabs, shown only when the board holds more than one card: one tab a card, a tab selects it.
public class O1724 : O486 {
	public KenoGame O1725;

	public void O1739(float width, float height) {
		int count = O1725.board.O1935;
		float tabWidth = width / count;
		for (int i = 0; i < count; i++) {
			SPButton tab = O1714.O1719("CARD " + (i + 1), tabWidth, height, new Vector3(0, 120, 200));
			tab.O877(0f, 0f);
			tab.x = i * tabWidth;
			tab.userData = i;
			tab.SignalPress += new SPButton.ButtonSignalDelegate(selectHandler);
			AddChild(tab);
		}
	}

	public void selectHandler(SPButton tab) {
		O1725.board.O1965((int)tab.userData);
	}
}
