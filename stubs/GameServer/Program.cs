// Game server stand-in: the console program. Reads the network settings that the game's
// CNetworkManager reads (GAME_SERVER_HOST, GAME_RANK_PORT, GAME_LOGIN_PORT, GAME_PORT) and the
// options --match SECONDS, --price SECONDS, --version N and --ban NAME, then serves until Ctrl+C.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public const string DefaultHost = "127.0.0.1";
        public const int DefaultRankPort = 7700;
        public const int DefaultLoginPort = 7701;
        public const int DefaultGamePort = 7710;
        public const int GameServerCount = 4;       // GAME_PORT + 0 .. + 3
        public const int DefaultMatchSeconds = 360; // msg 75: the battle restarts every 6 minutes
        public const int DefaultPriceSeconds = 40;  // the client's ChartManager counts 40 s

        public static int Main(string[] args)
        {
            int matchSeconds = DefaultMatchSeconds;
            int priceSeconds = DefaultPriceSeconds;
            int version = 1;
            string banned = null;

            for (int i = 0; i < args.Length; ++i)
            {
                if (args[i] == "--match" && i + 1 < args.Length && int.TryParse(args[i + 1], out matchSeconds) && matchSeconds > 0)
                {
                    ++i;
                }
                else if (args[i] == "--price" && i + 1 < args.Length && int.TryParse(args[i + 1], out priceSeconds) && priceSeconds > 0)
                {
                    ++i;
                }
                else if (args[i] == "--version" && i + 1 < args.Length && int.TryParse(args[i + 1], out version))
                {
                    ++i;
                }
                else if (args[i] == "--ban" && i + 1 < args.Length)
                {
                    banned = args[++i];
                }
                else
                {
                    Console.WriteLine("usage: dotnet run --project stubs/GameServer -- [--match SECONDS] [--price SECONDS] [--version N] [--ban NAME]");
                    Console.WriteLine("  --match  length of a match (default " + DefaultMatchSeconds + ")");
                    Console.WriteLine("  --price  length of a coin price round (default " + DefaultPriceSeconds + ")");
                    Console.WriteLine("  --version  the client version accepted (default 1, the game's)");
                    Console.WriteLine("  --ban  a player whose requests are answered with SN_USER_BAN");
                    Console.WriteLine("  ports from GAME_SERVER_HOST, GAME_RANK_PORT, GAME_LOGIN_PORT, GAME_PORT (+0..+3)");
                    return args[i] == "--help" || args[i] == "-h" ? 0 : 2;
                }
            }

            string host = EnvString("GAME_SERVER_HOST", DefaultHost);
            int rankPort = EnvInt("GAME_RANK_PORT", DefaultRankPort);
            int loginPort = EnvInt("GAME_LOGIN_PORT", DefaultLoginPort);
            int gamePort = EnvInt("GAME_PORT", DefaultGamePort);

            GameServerHost server = new GameServerHost(rankPort, loginPort, gamePort, matchSeconds, priceSeconds, GameServerCount);
            server.Address = ParseAddress(host);
            server.Version = version;
            server.BannedName = banned;
            try
            {
                server.Start();
            }
            catch (SocketException e)
            {
                Console.WriteLine("cannot listen: " + e.Message);
                server.Dispose();
                return 1;
            }

            ManualResetEvent quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                quit.Set();
            };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => quit.Set();
            quit.WaitOne();

            Console.WriteLine("stopping");
            server.Dispose();
            return 0;
        }

        static string EnvString(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        static int EnvInt(string name, int fallback)
        {
            int value;
            return int.TryParse(Environment.GetEnvironmentVariable(name), out value) ? value : fallback;
        }

        static IPAddress ParseAddress(string host)
        {
            IPAddress address;
            if (IPAddress.TryParse(host, out address))
            {
                return address;
            }
            try
            {
                foreach (IPAddress found in Dns.GetHostAddresses(host))
                {
                    if (found.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return found;
                    }
                }
            }
            catch (SocketException)
            {
            }
            Console.WriteLine("cannot resolve " + host + ", using 127.0.0.1");
            return IPAddress.Loopback;
        }
    }
}
