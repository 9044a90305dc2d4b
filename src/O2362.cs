using System;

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
		float panelHeight = height * 0.6f;
		createPanel(width * 0.5f, panelHeight);

		float rowHeight = panelHeight / 5.0f;
		volumeLabel = createLabel(rowHeight * 0.6f, rowHeight * 1.5f);
		createButton("-", rowHeight * 0.8f, 0.1f, -width * 0.1f, 0.0f, new SPButton.ButtonSignalDelegate(changeHandler)).userData = -1;
		createButton("+", rowHeight * 0.8f, 0.1f, width * 0.1f, 0.0f, new SPButton.ButtonSignalDelegate(changeHandler)).userData = 1;
		createButton("CLOSE", rowHeight * 0.8f, 0.3f, 0.0f, -rowHeight * 1.5f, new SPButton.ButtonSignalDelegate(closeHandler));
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
}
