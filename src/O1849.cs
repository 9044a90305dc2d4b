public class O1849 {
	public static string O1850 = "http://game-server.example";
	public static string serviceBaseUrl = "http://api.example";
	public static string O1852 = "kenoeggs1-1";
	public static string O1853 = "1.1";
	public static string O1854 = "kenoeggs";
	public static string O1855 = "YOUR_STORE_PUBLIC_KEY_1";
	public static string O1856 = "YOUR_STORE_PUBLIC_KEY_2";
	public static string[] O1857 = new string[] {
		"com.rsuh.kenoeggs.chip1",
		"com.rsuh.kenoeggs.chip2",
		"com.rsuh.kenoeggs.chip3",
		"com.rsuh.kenoeggs.chip4",
		"com.rsuh.kenoeggs.chip5",
		"com.rsuh.kenoeggs.chip6",
		"com.rsuh.kenoeggs.chip7"
	};

	public static string[] O1858 = new string[] {
		"com.rsuh.kenoeggs.chip1",
		"com.rsuh.kenoeggs.chip2",
		"com.rsuh.kenoeggs.chip3",
		"com.rsuh.kenoeggs.chip4",
		"com.rsuh.kenoeggs.chip5",
		"com.rsuh.kenoeggs.chip6",
		"com.rsuh.kenoeggs.chip7"
	};

	// Credits each store product gives, in the order of O1857.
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

	public static string O1877() {
		string url = (serviceBaseUrl + "/u/") + (O1854 + "/") + O1853;
		return url;
	}

	public static string O1878() {
		string email = defaultContactEmail;
		email = storeContactEmail;
		return email;
	}

	public static string O1879() {
		return homepageUrl;
	}

	public static string O1880() {
		string ebook = ebookUrl;
		ebook = androidEbookUrl;
		return ebook;
	}

	public static string O1881() {
		string paypalJSUrl = paypalJsUrl;
		paypalJSUrl = androidPaypalJsUrl;
		return paypalJSUrl;
	}

	public static string O1882() {
		string donateHTMLUrl = donateHtmlUrl;
		donateHTMLUrl = androidDonateHtmlUrl;
		return donateHTMLUrl;
	}
}
