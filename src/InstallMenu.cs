/*
 * A message menu that stores the install time as the cohort on the first run. Once verifyInstall
 * has started a GET to the service's verify page, each process call checks that request. A reply
 * starting with 1 gives 15000 credits and the welcome message.
 */
using UnityEngine;

public class InstallMenu : MessageMenu {
	private DataStore installSettings;
	private bool firstInstall;
	private WebRequest verifyRequest;
	
	public InstallMenu(KenoGame game) : base(game) {

		installSettings = new DataStore();
		installSettings.setDouble("COHORT", 0d);
		installSettings.init("FIRST_INSTALL", "install.txt", null);
		double cohort = installSettings.getDouble("COHORT");
		// Any stored value below 100, the default 0 included, counts as unset and is replaced by
		// the current time in seconds, which is saved at once.
		if (cohort < 100) {
			cohort = GameUtil.nowSeconds();
			installSettings.setDouble("COHORT", cohort);
			installSettings.save();
			firstInstall = true;
		}

		Analytics.cohort = getCohort().ToString();
	}

	public long getCohort() {
		return (long) installSettings.getDouble("COHORT");
	}

	public override void createView(float width, float height) {

		createFrame(width, height);
		createContent(width, height);
	}

	public void O1922() {
	}

	public void giveWelcomeGift() {
		Analytics.logEvent("FIRST_INSTALL");
		showMessage("WELCOME", "Here are some FREE Chips!\nGet More FREE chips\nEvery FOUR hours!");
		game.board.addCredits(15000);
	}

	public void verifyInstall() {
		verifyRequest = new WebRequest();
		string baseUrl = GameSetup.getServiceUrl();
		string clientId = DeviceIdentity.getHashedDeviceId();
		string url = baseUrl + "/verify.php?cid=" + clientId + "&appname=" + GameSetup.APP_NAME;
		verifyRequest.startGet(url);
	}

	public override void process() {
		base.process();

		// The request is cleared after one completed look, failed or not, so a reply is acted on
		// only once.
		if (verifyRequest != null && verifyRequest.isDone()) {
			if (!verifyRequest.hasFailed()) {
				string results = verifyRequest.getText();
				string action = results.Substring(0,1);
				if (action == "1") {
					giveWelcomeGift();
				}
			}
			verifyRequest = null;
		}
	}
}
