// Stand-in for the video processor: "dotnet run --project stubs/Device [port] [data file]".
// Prints every line it receives; typed on its console, "set PATH JSON" changes a value as the
// device itself would and sends it to every client, and "get PATH" prints one. It keeps serving
// when its input ends.
using System;
using System.IO;
using System.Threading;

namespace Device
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 10606;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "device.json");
            var device = new DeviceServer(data, port);
            device.Received += line => Console.WriteLine("<- " + line);
            device.Start();
            Console.WriteLine("Device stand-in on 127.0.0.1:" + port);
            string command;
            while ((command = Console.ReadLine()) != null)
            {
                string[] parts = command.Trim().Split(' ', 3);
                try
                {
                    if (parts[0] == "get" && parts.Length == 2)
                        Console.WriteLine(device.Get(parts[1]) ?? "no such path");
                    else if (parts[0] == "set" && parts.Length == 3)
                        device.Set(parts[1], parts[2]);
                    else if (parts[0].Length > 0)
                        Console.WriteLine("set PATH JSON | get PATH");
                }
                catch (Newtonsoft.Json.JsonException e)
                {
                    Console.WriteLine("Not JSON: " + e.Message);
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
