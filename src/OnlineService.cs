public class OnlineService {
	private KenoGame game;

	public OnlineService(KenoGame game, float width, float height) {
		this.game = game;
	}

	// On resume the promotion popup is asked to show; it shows only when it is due.
	public void onResume() {
		game.promoMenu.askToShow();
	}

	// Nothing to poll between resumes.
	public void update() {
	}
}
