/// <summary>
/// Non-negative random numbers from System.Random, below int.MaxValue, returned as long.
/// </summary>
public class RandomNumbers {
	private System.Random random = new System.Random();

	public long next() {
		return random.Next();
	}
}
