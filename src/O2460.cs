// Nothing says what this menu holds; it is an empty menu.
public class O2460 : MenuView {
	public O2460(KenoGame game) : base(game) {
	}
}
