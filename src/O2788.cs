using System;
using System.Net.Http;
using System.Threading.Tasks;

public class O2788 {
	private static HttpClient client = new HttpClient();
	private Task<string> request;

	// Starts a GET; its body is null when it failed.
	public void O2792(string url) {
		request = Task.Run(async () => {
			try {
				HttpResponseMessage response = await client.GetAsync(url);
				if (!response.IsSuccessStatusCode) {
					return null;
				}
				return await response.Content.ReadAsStringAsync();
			} catch (Exception) {
				return null;
			}
		});
	}

	public bool O2794() {
		return request.IsCompleted;
	}

	public bool O2795() {
		return request.Result == null;
	}

	public string O2797() {
		return request.Result;
	}
}
