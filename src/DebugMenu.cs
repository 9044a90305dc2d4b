/*
 * Shows a full-screen debug panel whose text is a header plus Analytics.getDebugText, with a close
 * button that hides it. The view is centered on its own origin, and transitionIn can slide it up
 * from below the screen.
 */
using UnityEngine;

public class DebugMenu : MenuView {
	public DebugMenu(KenoGame game) : base(game) {
	}

	/// <summary>
	/// Keeps the current y as the target, jumps below the screen, then tweens back over half a
	/// second with a BackOut ease, which overshoots slightly before settling.
	/// </summary>
	public void transitionIn() {
		float toY = y;
		// move it offscreen
		y = -Futile.screen.height / 2.0f;

		TweenConfig config = new TweenConfig();
		config.floatProp("y", toY, false);
		config.setEaseType(EaseType.BackOut);

		Go.to(this, 0.5f, config);
	}

	public void showWithTransition() {
		transitionIn();
		show();
	}

	public string getDebugText() {
		string debugText = "DEBUG MENU\n";
		debugText += Analytics.getDebugText();
		return debugText;
	}

	public override void createView(float width, float height) {
		base.createView(width, height);

		float screenWidth = width;
		float screenHeight = height;
		this.x = width / 2.0f;
		this.y = height / 2.0f;

		FSprite bg = createBackground(width, height);
		bg.color = new Color(0.0f, 0.6f, 0.0f);

		float borderSize = height * 0.15f;
		float marginSize = height * 0.10f;
		float fieldWidth = screenWidth * 0.1f;

		string text = getDebugText();

		FLabel tf = new FLabel("HelveticaStroke", "M");
		// Sizes the label from a single "M" so one text line is height / 32 tall, about 32 lines
		// per screen. The real text is set only after scaling, so its line count doesn't change
		// the scale.
		float textHeight = 32.0f;
		float scaledHeight = height / textHeight;
		tf.scale = scaledHeight / tf.textRect.height;
		tf.SetPivot(0.0f, 1.0f);
		tf.x = -(width / 2.0f);
		tf.y = height / 2.0f;
		AddChild(tf);

		tf.text = text;

		SPButton closeButton = ButtonMaker.makeButton("CLOSE", marginSize, 0.6f);
		closeButton.x = 0.0f;
		closeButton.y = -height / 2.0f + marginSize;
		closeButton.SignalRelease += new SPButton.ButtonSignalDelegate(closeButtonHandler);
		AddChild(closeButton);

		this.isScrollable = false;
	}

	public void closeButtonHandler(SPButton button) {
		hide();
		MySound.playClick();
	}

	public override void process() {
		base.process();
	}
}
