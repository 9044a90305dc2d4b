using UnityEngine;

public class O1914 : O2668 {
	private DataStore installSettings;
	private bool firstInstall;
	private O2788 verifyRequest;
	
	public O1914(KenoGame game) : base(game) {

		installSettings = new DataStore();
		installSettings.setDouble("COHORT", 0d);
		installSettings.init("FIRST_INSTALL", "install.txt", null);
		double cohort = installSettings.getDouble("COHORT");
		if (cohort < 100) {
			cohort = O2698.O2706();
			installSettings.setDouble("COHORT", cohort);
			installSettings.save();
			firstInstall = true;
		}

		O2689.O2691 = O1919().ToString();
	}

	public long O1919() {
		double doubleValue = installSettings.getDouble("COHORT");
		long longValue = (long) doubleValue;
		return longValue;
	}

	public override void createView(float width, float height) {

		O2679(width, height);
		O2682(width, height);
	}

	public void O1922() {
	}

	public void O1923() {
		O2689.O2696("FIRST_INSTALL");
		O2675("WELCOME", "Here are some FREE Chips!\nGet More FREE chips\nEvery FOUR hours!");
		game.board.O1951(15000);
	}

	public void O1924() {
		verifyRequest = new O2788();
		string baseUrl = O1849.O1877();
		string clientId = DeviceIdentity.getHashedDeviceId();
		string url = baseUrl + "/verify.php?cid=" + clientId + "&appname=" + O1849.O1854;
		verifyRequest.O2792(url);
	}

	public override void process() {
		base.process();

		if (verifyRequest != null && verifyRequest.O2794()) {
			if (!verifyRequest.O2795()) {
				string results = verifyRequest.O2797();
				string action = results.Substring(0,1);
				if (action == "1") {
					O1923();
				}
			}
			verifyRequest = null;
		}
	}
}
