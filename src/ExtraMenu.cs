// Nothing says what this menu holds; it is an empty menu.
public class ExtraMenu : MenuView {
	public ExtraMenu(KenoGame game) : base(game) {
	}
}
