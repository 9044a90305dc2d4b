public class O2875 {
	private System.Random random = new System.Random();

	public long O2896() {
		return random.Next();
	}
}
