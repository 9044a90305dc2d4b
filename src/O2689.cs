using System.Collections.Generic;

public class O2689 {
	public static string O2691 = "0";
	private static List<string> lastEvents = new List<string>();

	public static void O2693() {
		O2696("APP_START");
	}

	// Cohort, device and the last events, for the debug menu.
	public static string O2695() {
		string text = "COHORT " + O2691 + "\n";
		text += "DEVICE " + DeviceIdentity.getNumericDeviceId() + "\n";
		text += string.Join("\n", lastEvents);
		return text;
	}

	public static void O2696(string eventName) {
		lastEvents.Add(eventName);
		if (lastEvents.Count > 5) {
			lastEvents.RemoveAt(0);
		}
		UnityEngine.Debug.Log("EVENT " + eventName);
	}
}
