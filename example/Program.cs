// The start: dotnet run --project example -- PORT CONTRACT[=STATEFILE] ...
// Starts the runtime on PORT, creates each named service in order, prints its address, runs until Ctrl+C.
using System;
using System.Threading;
using Microsoft.Dss.Hosting;

class Program
{
    static int Main(string[] args)
    {
        int port;
        if (args.Length < 1 || !int.TryParse(args[0], out port))
        {
            Console.WriteLine("usage: dotnet run --project example -- PORT CONTRACT[=STATEFILE] ...");
            return 1;
        }
        using (ServiceRuntime runtime = ServiceRuntime.Start(port))
        {
            for (int i = 1; i < args.Length; i++)
            {
                // The contract is a URI, so only an '=' after it separates a state file.
                int split = args[i].IndexOf('=');
                string contract = split < 0 ? args[i] : args[i].Substring(0, split);
                string stateFile = split < 0 ? null : args[i].Substring(split + 1);
                Console.WriteLine(runtime.CreateService(contract, stateFile));
            }
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e) { e.Cancel = true; stop.Set(); };
            Console.WriteLine("Running on http://localhost:" + port + "/ ; Ctrl+C to stop.");
            stop.WaitOne();
        }
        return 0;
    }
}
