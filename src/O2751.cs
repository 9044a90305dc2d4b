public class O2751 {
	// Main volume, 0 to 10; the volume menu keeps it. Nothing plays at 0.
	public static int mainVolume = 10;

	public static void O2760(string music) {
		play(music);
	}

	public static void O2765(string effect) {
		play(effect);
	}

	public static void O2772() {
		play("snd_click");
	}

	public static void O2773() {
		play("snd_buzz");
	}

	private static void play(string clip) {
		if (mainVolume == 0) {
			return;
		}
		SoundDevice.Play(clip);
	}
}
