/// <summary>
/// Logs named events as EVENT debug lines and keeps the cohort string that the debug text shows
/// beside the numeric device id.
/// </summary>
public class Analytics {
	public static string cohort = "0";

	public static void logStart() {
		logEvent("APP_START");
	}

	// Cohort and device, for the debug menu.
	public static string getDebugText() {
		string text = "COHORT " + cohort + "\n";
		text += "DEVICE " + DeviceIdentity.getNumericDeviceId() + "\n";
		return text;
	}

	public static void logEvent(string eventName) {
		UnityEngine.Debug.Log("EVENT " + eventName);
	}
}
