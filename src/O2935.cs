public class O2935 {
	private KenoGame game;

	public O2935(KenoGame game, float width, float height) {
		this.game = game;
	}

	// On resume the promotion popup is asked to show; it shows only when it is due.
	public void O2945() {
		game.extraMenuD.askToShow();
	}

	// Nothing to poll between resumes.
	public void O2949() {
	}
}
