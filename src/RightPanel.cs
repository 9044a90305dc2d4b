/*
 * Holds a square green START button centred in the panel, 90 percent of the panel's width on a
 * side. Pressing it asks the draw controller to start a draw, and update relabels it WAIT while
 * that draw runs.
 */
using UnityEngine;

public class RightPanel : FContainer {
	private KenoGame game;
	private SPButton startButton;

	public RightPanel(KenoGame game) {
		this.game = game;
	}

	// The START button, centred in the panel.
	public void createView(float width, float height) {
		float size = width * 0.9f;
		startButton = ButtonMaker.makeColorButton("START", size, size, new Vector3(0, 160, 0));
		startButton.x = width / 2.0f;
		startButton.y = height / 2.0f;
		startButton.SignalPress += new SPButton.ButtonSignalDelegate(startHandler);
		AddChild(startButton);
	}

	// START reads WAIT while a draw runs.
	public void update() {
		startButton.myLabel.text = game.drawController.isDrawing ? "WAIT" : "START";
	}

	public void startHandler(SPButton button) {
		game.drawController.start();
	}
}
