using UnityEngine;

public class O2668 : MenuView {
	private O559 titleLabel;
	private O559 textLabel;
	private bool showing;

	public O2668(KenoGame game) : base(game) {
	}

	public override void createView(float width, float height) {
		O2679(width, height);
		O2682(width, height);
	}

	// The base and the panel, centred on the screen.
	public void O2679(float width, float height) {
		base.createView(width, height);
		this.x = width / 2.0f;
		this.y = height / 2.0f;
		O730 bg = createBackground(width * 0.6f, height * 0.7f);
		bg.O745 = new Color(0.0f, 0.6f, 0.0f);
	}

	// The title at the top of the panel, the text in the middle and OK at the bottom.
	public void O2682(float width, float height) {
		float rowHeight = height * 0.7f / 8.0f;

		titleLabel = new O559("HelveticaStroke", "M");
		titleLabel.scale = rowHeight / titleLabel.textRect.height;
		titleLabel.y = rowHeight * 3.0f;
		AddChild(titleLabel);

		textLabel = new O559("HelveticaStroke", "M");
		textLabel.scale = rowHeight * 0.6f / textLabel.textRect.height;
		textLabel.y = rowHeight * 0.5f;
		AddChild(textLabel);

		SPButton okButton = O1714.O1715("OK", rowHeight, 0.2f);
		okButton.y = -rowHeight * 3.0f;
		okButton.SignalRelease += new SPButton.ButtonSignalDelegate(okHandler);
		AddChild(okButton);
	}

	public void O2675(string title, string text) {
		titleLabel.text = title;
		textLabel.text = text;
		if (!showing) {
			showing = true;
			show();
		}
	}

	public void okHandler(SPButton button) {
		showing = false;
		hide();
		O2751.O2772();
	}
}
