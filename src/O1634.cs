// Nothing says what this helper sets up; it does nothing.
public class O1634 {
	public void O1657() {
	}
}
