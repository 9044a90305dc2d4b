using UnityEngine;

public class O1615 : O486 {
	private KenoGame game;
	private SPButton startButton;

	public O1615(KenoGame game) {
		this.game = game;
	}

	// The START button, centred in the panel.
	public void O1631(float width, float height) {
		float size = width * 0.9f;
		startButton = O1714.O1719("START", size, size, new Vector3(0, 160, 0));
		startButton.x = width / 2.0f;
		startButton.y = height / 2.0f;
		startButton.SignalPress += new SPButton.ButtonSignalDelegate(startHandler);
		AddChild(startButton);
	}

	// START reads WAIT while a draw runs.
	public void O1629() {
		startButton.myLabel.text = game.drawController.isDrawing ? "WAIT" : "START";
	}

	public void startHandler(SPButton button) {
		game.drawController.start();
	}
}
