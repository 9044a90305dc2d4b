using UnityEngine;

public class O1883 : MenuView {
	public O1883(KenoGame game) : base(game) {
	}

	public void O1885() {
		float toY = y;
		// move it offscreen
		y = -Futile.screen.O382 / 2.0f;

		TweenConfig config = new TweenConfig();
		config.floatProp("y", toY, false);
		config.setEaseType(EaseType.BackOut);

		Go.to(this, 0.5f, config);
	}

	public void O1886() {
		O1885();
		show();
	}

	public string O1887() {
		string debugText = "DEBUG MENU\n";
		debugText += O2689.O2695();
		return debugText;
	}

	public override void createView(float width, float height) {
		base.createView(width, height);

		float screenWidth = width;
		float screenHeight = height;
		this.x = width / 2.0f;
		this.y = height / 2.0f;

		O730 bg = createBackground(width, height);
		bg.O745 = new Color(0.0f, 0.6f, 0.0f);

		float borderSize = height * 0.15f;
		float marginSize = height * 0.10f;
		float fieldWidth = screenWidth * 0.1f;

		string text = O1887();

		O559 tf = new O559("HelveticaStroke", "M");
		float textHeight = 32.0f;
		float scaledHeight = height / textHeight;
		tf.scale = scaledHeight / tf.textRect.height;
		tf.SetPivot(0.0f, 1.0f);
		tf.x = -(width / 2.0f);
		tf.y = height / 2.0f;
		AddChild(tf);

		tf.text = text;

		SPButton closeButton = O1714.O1715("CLOSE", marginSize, 0.6f);
		closeButton.x = 0.0f;
		closeButton.y = -height / 2.0f + marginSize;
		closeButton.SignalRelease += new SPButton.ButtonSignalDelegate(O1890);
		AddChild(closeButton);

		this.isScrollable = false;
	}

	public void O1890(SPButton button) {
		hide();
		O2751.O2772();
	}

	public override void process() {
		base.process();
	}
}
