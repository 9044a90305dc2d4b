public class MySound {
	// Main volume, 0 to 10; the volume menu keeps it. Nothing plays at 0.
	public static int mainVolume = 10;

	public static void playMusic(string music) {
		play(music);
	}

	public static void playEffect(string effect) {
		play(effect);
	}

	public static void playClick() {
		play("snd_click");
	}

	public static void playBuzz() {
		play("snd_buzz");
	}

	private static void play(string clip) {
		if (mainVolume == 0) {
			return;
		}
		SoundDevice.Play(clip);
	}
}
