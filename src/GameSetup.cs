/// <summary>
/// Holds the app's fixed settings as static fields: server and service addresses, app id, name and
/// version, store product ids with a matching name list of the same seven entries, and the credits
/// each product grants. getServiceUrl joins the service base, "/u/", the app name, "/" and the
/// version, giving a path ending in /u/kenoeggs/1.1. The contact, ebook, payment script and donate
/// getters each start from the generic field and then replace it with the store or Android variant,
/// so those variants are what they return. getHomepageUrl returns its field directly.
/// </summary>
public class GameSetup {
	public static string GAME_SERVER_URL = "http://game-server.example";
	public static string serviceBaseUrl = "http://api.example";
	public static string APP_ID = "kenoeggs1-1";
	public static string APP_VERSION = "1.1";
	public static string APP_NAME = "kenoeggs";
	public static string IAP_UNIQUE_ID = "YOUR_STORE_PUBLIC_KEY_1";
	public static string IAP_UNIQUE_ID_2 = "YOUR_STORE_PUBLIC_KEY_2";
	public static string[] PRODUCTS_ID = new string[] {
		"com.rsuh.kenoeggs.chip1",
		"com.rsuh.kenoeggs.chip2",
		"com.rsuh.kenoeggs.chip3",
		"com.rsuh.kenoeggs.chip4",
		"com.rsuh.kenoeggs.chip5",
		"com.rsuh.kenoeggs.chip6",
		"com.rsuh.kenoeggs.chip7"
	};

	public static string[] PRODUCTS_NAMES = new string[] {
		"com.rsuh.kenoeggs.chip1",
		"com.rsuh.kenoeggs.chip2",
		"com.rsuh.kenoeggs.chip3",
		"com.rsuh.kenoeggs.chip4",
		"com.rsuh.kenoeggs.chip5",
		"com.rsuh.kenoeggs.chip6",
		"com.rsuh.kenoeggs.chip7"
	};

	// Credits each store product gives, in the order of PRODUCTS_ID.
	public static long IAP_PENNY_AMOUNT_1 = 100;
	public static long IAP_PENNY_AMOUNT_2 = 1000;
	public static long IAP_PENNY_AMOUNT_3 = 3000;
	public static long IAP_PENNY_AMOUNT_4 = 10000;
	public static long IAP_PENNY_AMOUNT_5 = 25000;
	public static long IAP_PENNY_AMOUNT_6 = 60000;
	public static long IAP_PENNY_AMOUNT_7 = 120000;

	private static string defaultContactEmail = "author@mail.example";
	private static string storeContactEmail = "games@mail.example";
	private static string homepageUrl = "http://www.developer.example";
	private static string paypalJsUrl = "http://www.developer.example";
	private static string donateHtmlUrl = "http://www.developer.example";
	private static string ebookUrl = "http://www.developer.example";
	private static string iosPaypalJsUrl = "http://itunes.com";
	private static string iosDonateHtmlUrl = "http://itunes.com";
	private static string iosEbookUrl = "https://itunes.apple.com/us/artist/developer/id000000000?mt=8";
	private static string androidPaypalJsUrl = "https://play.google.com/store/apps/details?id=com.rsuh.kenoeggs";
	private static string androidDonateHtmlUrl = "https://play.google.com/store/apps/details?id=com.rsuh.kenoeggs";
	private static string androidEbookUrl = "http://www.developer.example";
	private static string kindlePaypalJsUrl = "http://kindle.com";
	private static string kindleDonateHtmlUrl = "http://kindle.com";
	private static string kindleEbookUrl = "http://www.developer.example";
	private static string macPaypalJsUrl = "http://apple.com";
	private static string macDonateHtmlUrl = "http://apple.com";
	private static string macEbookUrl = "http://www.developer.example";

	public static string getServiceUrl() {
		string url = (serviceBaseUrl + "/u/") + (APP_NAME + "/") + APP_VERSION;
		return url;
	}

	public static string getContactEmail() {
		string email = defaultContactEmail;
		email = storeContactEmail;
		return email;
	}

	public static string getHomepageUrl() {
		return homepageUrl;
	}

	public static string getEbookUrl() {
		string ebook = ebookUrl;
		ebook = androidEbookUrl;
		return ebook;
	}

	public static string getPaypalJsUrl() {
		string paypalJSUrl = paypalJsUrl;
		paypalJSUrl = androidPaypalJsUrl;
		return paypalJSUrl;
	}

	public static string getDonateHtmlUrl() {
		string donateHTMLUrl = donateHtmlUrl;
		donateHTMLUrl = androidDonateHtmlUrl;
		return donateHTMLUrl;
	}
}
