using System;
using UnityEngine;

public class O2362 : MenuView {
	// Main volume, 0 to 10.
	public int O2367;
	private DataStore volumeData;
	private O559 volumeLabel;

	public O2362(KenoGame game) : base(game) {
		volumeData = new DataStore();
		volumeData.setLong("MAIN_VOLUME", 10);
		volumeData.init("VOLUME", "volume.txt", null);
		O2367 = (int)volumeData.getLong("MAIN_VOLUME");
		O2751.mainVolume = O2367;
	}

	public override void createView(float width, float height) {
		base.createView(width, height);
		this.x = width / 2.0f;
		this.y = height / 2.0f;

		float panelHeight = height * 0.6f;
		O730 bg = createBackground(width * 0.5f, panelHeight);
		bg.O745 = new Color(0.0f, 0.6f, 0.0f);

		float rowHeight = panelHeight / 5.0f;
		volumeLabel = new O559("HelveticaStroke", "M");
		volumeLabel.scale = rowHeight * 0.6f / volumeLabel.textRect.height;
		volumeLabel.y = rowHeight * 1.5f;
		AddChild(volumeLabel);

		SPButton down = O1714.O1715("-", rowHeight * 0.8f, 0.1f);
		down.x = -width * 0.1f;
		down.userData = -1;
		down.SignalRelease += new SPButton.ButtonSignalDelegate(changeHandler);
		AddChild(down);

		SPButton up = O1714.O1715("+", rowHeight * 0.8f, 0.1f);
		up.x = width * 0.1f;
		up.userData = 1;
		up.SignalRelease += new SPButton.ButtonSignalDelegate(changeHandler);
		AddChild(up);

		SPButton closeButton = O1714.O1715("CLOSE", rowHeight * 0.8f, 0.3f);
		closeButton.y = -rowHeight * 1.5f;
		closeButton.SignalRelease += new SPButton.ButtonSignalDelegate(closeHandler);
		AddChild(closeButton);
		refresh();
	}

	private void refresh() {
		volumeLabel.text = "MAIN VOLUME " + O2367;
	}

	// - and + step the volume within 0 to 10; it is kept at once.
	public void changeHandler(SPButton button) {
		O2367 = Math.Max(0, Math.Min(10, O2367 + (int)button.userData));
		O2751.mainVolume = O2367;
		volumeData.setLong("MAIN_VOLUME", O2367);
		volumeData.save();
		refresh();
		O2751.O2772();
	}

	public void closeHandler(SPButton button) {
		O2751.O2772();
		hide();
	}
}
