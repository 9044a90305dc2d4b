/*
 * Runs an HTTP GET on one shared HttpClient in a background task. isDone polls the task, and
 * hasFailed and getText read its body, which is null on an error status or exception. Reading
 * Result waits for the task if it has not finished.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

public class WebRequest {
	private static HttpClient client = new HttpClient();
	private Task<string> request;

	// Starts a GET; its body is null when it failed.
	public void startGet(string url) {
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

	public bool isDone() {
		return request.IsCompleted;
	}

	public bool hasFailed() {
		return request.Result == null;
	}

	public string getText() {
		return request.Result;
	}
}
