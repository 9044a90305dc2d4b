/*
 * Loads the main volume from volume.txt, 10 when unset, and copies it into MySound, which plays
 * nothing at 0. The panel shows the level with - and + buttons whose userData, -1 or 1, is added
 * to it.
 */
using System;

public class VolumeMenu : MenuView {
	// Main volume, 0 to 10.
	public int mainVolume;
	private DataStore volumeData;
	private FLabel volumeLabel;

	public VolumeMenu(KenoGame game) : base(game) {
		volumeData = new DataStore();
		volumeData.setLong("MAIN_VOLUME", 10);
		volumeData.init("VOLUME", "volume.txt", null);
		mainVolume = (int)volumeData.getLong("MAIN_VOLUME");
		MySound.mainVolume = mainVolume;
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
		volumeLabel.text = "MAIN VOLUME " + mainVolume;
	}

	// - and + step the volume within 0 to 10; it is kept at once.
	public void changeHandler(SPButton button) {
		// The sum is clamped to 0 through 10, so + at 10 stays 10 but is still saved and clicked.
		// The click plays after the change, so it is silent once the volume reaches 0.
		mainVolume = Math.Max(0, Math.Min(10, mainVolume + (int)button.userData));
		MySound.mainVolume = mainVolume;
		volumeData.setLong("MAIN_VOLUME", mainVolume);
		volumeData.save();
		refresh();
		MySound.playClick();
	}
}
