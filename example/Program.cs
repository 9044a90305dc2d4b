// Starts the game as the engine would, then reads the host's commands from standard input.
// Options: --data DIR, --device ID, --size WxH, --service-data DIR.
using System;
using System.Globalization;

public static class Program
{
  public static void Main(string[] args) {
    CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
    CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
    string data = "data";
    string device = null;
    string serviceData = null;
    int width = 1280;
    int height = 720;
    for (int i = 0; i + 1 < args.Length; i += 2) {
      switch (args[i]) {
        case "--data":
          data = args[i + 1];
          break;
        case "--device":
          device = args[i + 1];
          break;
        case "--service-data":
          serviceData = args[i + 1];
          break;
        case "--size":
          string[] size = args[i + 1].Split('x');
          width = int.Parse(size[0]);
          height = int.Parse(size[1]);
          break;
        default:
          Console.Error.WriteLine("unknown option: " + args[i]);
          return;
      }
    }
    Console.OutputEncoding = System.Text.Encoding.UTF8;
    Host host = new Host(data, device, width, height, serviceData);
    host.Run(Console.In, Console.Out);
  }
}
