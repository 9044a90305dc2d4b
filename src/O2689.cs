public class O2689 {
	public static string O2691 = "0";

	public static void O2693() {
		O2696("APP_START");
	}

	// Cohort and device, for the debug menu.
	public static string O2695() {
		string text = "COHORT " + O2691 + "\n";
		text += "DEVICE " + DeviceIdentity.getNumericDeviceId() + "\n";
		return text;
	}

	public static void O2696(string eventName) {
		UnityEngine.Debug.Log("EVENT " + eventName);
	}
}
