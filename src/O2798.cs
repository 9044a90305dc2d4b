using UnityEngine;

public class O2798 : O486 {
	public KenoGame O2799;
	private O559 creditsLabel;
	private O559 betLabel;
	private O559 winLabel;
	private long betCount;

	// CREDITS, BET and WIN across the bar.
	public void O2830(float width, float height) {
		creditsLabel = label(width / 6.0f, height);
		betLabel = label(width / 2.0f, height);
		winLabel = label(width * 5.0f / 6.0f, height);
		O2820();
		O2823();
		O2826(0L);
	}

	private O559 label(float x, float height) {
		O559 tf = new O559("HelveticaStroke", "M");
		tf.scale = height * 0.6f / tf.textRect.height;
		tf.x = x;
		tf.y = height / 2.0f;
		tf.O580 = new Color(1.0f, 1.0f, 0.0f);
		AddChild(tf);
		return tf;
	}

	public void O2820() {
		creditsLabel.text = "CREDITS " + O2799.playerData.getPenny();
	}

	public void O2823() {
		betLabel.text = "BET " + O2799.board.O1960();
	}

	public void O2824(long count) {
		betCount = count;
	}

	public void O2826(long win) {
		winLabel.text = "WIN " + win;
	}
}
