// The start: "dotnet run --project Host [config]" creates the modules of the config (host.json by
// default), prints every output change as "INSTANCE.SIGNAL[i] = value" and takes typed signal
// commands on stdin, one a line: "INSTANCE.SIGNAL[i] value" (1 pushes a digital input, 0 releases it).
using System;
using System.IO;

namespace Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var program = new HostProgram(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "host.json"));
            program.OutputChanged += (name, value) => Console.WriteLine(name + " = " + value);
            program.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0)
                    continue;
                string error = program.Command(line);
                if (error != null)
                    Console.WriteLine(error);
            }
        }
    }
}
