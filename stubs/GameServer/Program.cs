// Stand-in game server: the console program; listens on 127.0.0.1:8844 or the port given as the first argument.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            StandInServer server = new StandInServer(args.Length > 0 ? int.Parse(args[0]) : 8844);
            server.Start();
            Console.WriteLine("listening on 127.0.0.1:" + server.Port);
            // Runs until killed or Ctrl+C, whether stdin is a terminal or not.
            ManualResetEvent quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                quit.Set();
            };
            quit.WaitOne();
            server.Stop();
        }
    }
}
