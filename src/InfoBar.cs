/*
 * Three yellow labels sit at a sixth, a half and five sixths of the bar's width, showing the
 * player's credits, the board's total bet and the last win. Each label changes only when
 * showCredits, update or showWin is called.
 */
using UnityEngine;

public class InfoBar : FContainer {
	public KenoGame game;
	private FLabel creditsLabel;
	private FLabel betLabel;
	private FLabel winLabel;
	private long betCount;

	// CREDITS, BET and WIN across the bar.
	public void createView(float width, float height) {
		creditsLabel = label(width / 6.0f, height);
		betLabel = label(width / 2.0f, height);
		winLabel = label(width * 5.0f / 6.0f, height);
		showCredits();
		update();
		showWin(0L);
	}

	private FLabel label(float x, float height) {
		FLabel tf = new FLabel("HelveticaStroke", "M");
		// The scale is measured on an M, so the text stands 60 percent of the bar's height.
		tf.scale = height * 0.6f / tf.textRect.height;
		tf.x = x;
		tf.y = height / 2.0f;
		tf.color = new Color(1.0f, 1.0f, 0.0f);
		AddChild(tf);
		return tf;
	}

	public void showCredits() {
		creditsLabel.text = "CREDITS " + game.playerData.getPenny();
	}

	public void update() {
		betLabel.text = "BET " + game.board.getTotalBet();
	}

	public void setBetCount(long count) {
		betCount = count;
	}

	public void showWin(long win) {
		winLabel.text = "WIN " + win;
	}
}
