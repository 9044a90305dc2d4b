// A setup step that does nothing; the game calls it once at start.
public class SetupHelper {
	public void setup() {
	}
}
