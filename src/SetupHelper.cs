// Nothing says what this helper sets up; it does nothing.
public class SetupHelper {
	public void setup() {
	}
}
