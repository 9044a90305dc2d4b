public class MessageMenu : MenuView {
	private FLabel titleLabel;
	private FLabel textLabel;
	private bool showing;

	public MessageMenu(KenoGame game) : base(game) {
	}

	public override void createView(float width, float height) {
		createFrame(width, height);
		createContent(width, height);
	}

	// The base and the panel, centred on the screen.
	public void createFrame(float width, float height) {
		base.createView(width, height);
		createPanel(width * 0.6f, height * 0.7f);
	}

	// The title at the top of the panel, the text in the middle and OK at the bottom.
	public void createContent(float width, float height) {
		float rowHeight = height * 0.7f / 8.0f;
		titleLabel = createLabel(rowHeight, rowHeight * 3.0f);
		textLabel = createLabel(rowHeight * 0.6f, rowHeight * 0.5f);
		createButton("OK", rowHeight, 0.2f, 0.0f, -rowHeight * 3.0f, new SPButton.ButtonSignalDelegate(okHandler));
	}

	public void showMessage(string title, string text) {
		titleLabel.text = title;
		textLabel.text = text;
		if (!showing) {
			showing = true;
			show();
		}
	}

	public void okHandler(SPButton button) {
		showing = false;
		closeHandler(button);
	}
}
