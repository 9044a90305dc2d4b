// An empty menu; the game creates it and never shows it.
public class ExtraMenu : MenuView {
	public ExtraMenu(KenoGame game) : base(game) {
	}
}
