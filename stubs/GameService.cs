// Stand-in for the game's server, on 127.0.0.1: <base>/verify.php?cid=..&appname=.. answers "1"
// the first time a cid asks and "0" after (cids are remembered in its folder), and
// <base>/config_<n>.txt serves that file of its folder, 404 when there is none. Each request and
// its status is printed.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class GameService
{
  public string folder;
  public string baseUrl;
  private HttpListener listener;

  public GameService(string folder) {
    this.folder = folder;
    Directory.CreateDirectory(folder);
    TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
    probe.Start();
    int port = ((IPEndPoint)probe.LocalEndpoint).Port;
    probe.Stop();
    baseUrl = "http://127.0.0.1:" + port;
    listener = new HttpListener();
    listener.Prefixes.Add(baseUrl + "/");
    listener.Start();
    Task.Run(Serve);
  }

  public void Stop() {
    listener.Close();
  }

  private void Serve() {
    while (listener.IsListening) {
      HttpListenerContext context;
      try {
        context = listener.GetContext();
      } catch (Exception) {
        return;
      }
      string body;
      int status = Answer(context.Request, out body);
      Console.WriteLine("service " + context.Request.Url.PathAndQuery + " " + status);
      byte[] bytes = Encoding.UTF8.GetBytes(body);
      context.Response.StatusCode = status;
      context.Response.OutputStream.Write(bytes, 0, bytes.Length);
      context.Response.Close();
    }
  }

  private int Answer(HttpListenerRequest request, out string body) {
    string name = Path.GetFileName(request.Url.AbsolutePath);
    body = string.Empty;
    if (name == "verify.php") {
      string cid = request.QueryString["cid"] ?? string.Empty;
      string known = Path.Combine(folder, "verified.txt");
      lock (this) {
        bool seen = File.Exists(known) && Array.IndexOf(File.ReadAllLines(known), cid) >= 0;
        if (!seen) {
          File.AppendAllText(known, cid + "\n");
        }
        body = seen ? "0" : "1";
      }
      return 200;
    }
    string path = Path.Combine(folder, name);
    if (name.StartsWith("config_") && name.EndsWith(".txt") && File.Exists(path)) {
      body = File.ReadAllText(path);
      return 200;
    }
    return 404;
  }
}
