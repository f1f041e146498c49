// Game server stand-in: the listeners, the connections and the in-memory store (users, save codes,
// coupon use, mail codes) and the one running match (players, teams, points, coin prices, timers).
// The login port serves the account requests only, the others every request; each packet is handled
// on its connection's receive thread under one lock over the whole state, and one timer runs the
// price rounds, the rank lists, the match end and AI matching.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FreeNet;

namespace GameServer
{
    internal class User
    {
        public int SN;              // 0: a guest record that no name was registered for
        public string Name = "";
        public string Mail = "";
        public int Gold = 1000;
        public int Gem = 1000;
        public long[] Cards = new long[4];
        public int Rating;
        public int Plays;
        public bool CouponUsed;
        public bool Rewarded;
        public DateTime DayRewardTime = DateTime.MinValue;
    }

    internal class Session
    {
        public CConnection Connection;
        public string Port;         // "rank", "login" or "game", for the console lines
        public User User;           // the user this connection's requests without an SN apply to
        public string Name;         // the player name from GAME_STARTINFO_REQ
        public int Level;           // the lobby rank sent with GAME_STARTINFO_REQ
        public HashSet<string> Banned = new HashSet<string>();
    }

    internal class MatchPlayer
    {
        public string Name;
        public int Level;
        public int Team;
        public int Points;
        public Session Session;     // null while disconnected; the points stay for this match
    }

    public sealed partial class GameServerHost : IDisposable
    {
        public const int RankSeconds = 27;  // the client's RankManager counts 27 s
        public const int MaxCard = 205;
        public static readonly int[] DefaultCards = { 0, 5, 10, 15, 30, 45, 70, 100 };

        /// <summary>Address to listen on; set before Start.</summary>
        public IPAddress Address = IPAddress.Loopback;
        /// <summary>Where the console lines go; set before Start (TextWriter.Null silences).</summary>
        public TextWriter Output = Console.Out;
        /// <summary>How long a player with hero info waits for an opponent before fighting the AI.</summary>
        public double AiWaitSeconds = 3;
        /// <summary>The client version CHECK_VER_REQ accepts (the game sends 1).</summary>
        public int Version = 1;
        /// <summary>The player whose requests are answered with SN_USER_BAN; null bans no one.</summary>
        public string BannedName;

        readonly int rankPort;
        readonly int loginPort;
        readonly int gamePort;
        readonly int gamePortCount;
        readonly int matchSeconds;
        readonly int priceSeconds;

        readonly object gate = new object();
        readonly List<TcpListener> listeners = new List<TcpListener>();
        readonly List<Session> sessions = new List<Session>();
        Timer timer;
        volatile bool disposed;

        readonly Random random = new Random();
        readonly List<User> users = new List<User>();
        int nextSN = 1;
        readonly Dictionary<int, int> saveCodes = new Dictionary<int, int>();
        readonly Dictionary<string, int> mailCodes = new Dictionary<string, int>();

        readonly List<MatchPlayer> players = new List<MatchPlayer>();
        readonly int[] prices = new int[10];
        DateTime matchEnd;
        DateTime nextPriceRound;
        DateTime nextRankRound;
        Session heroWaiting;
        int[] heroWaitingInfo;
        DateTime heroWaitingSince;

        public GameServerHost(int rankPort, int loginPort, int gamePort, int matchSeconds, int priceSeconds, int gamePortCount)
        {
            this.rankPort = rankPort;
            this.loginPort = loginPort;
            this.gamePort = gamePort;
            this.gamePortCount = gamePortCount;
            this.matchSeconds = matchSeconds;
            this.priceSeconds = priceSeconds;
            for (int i = 0; i < prices.Length; ++i)
            {
                prices[i] = 50;     // the client's ChartManager starts every coin at 50
            }
        }

        public void Start()
        {
            lock (gate)
            {
                matchEnd = DateTime.UtcNow.AddSeconds(matchSeconds);
                nextPriceRound = DateTime.UtcNow.AddSeconds(priceSeconds);
                nextRankRound = DateTime.UtcNow.AddSeconds(RankSeconds);
            }
            Listen(rankPort, "rank");
            Listen(loginPort, "login");
            for (int i = 0; i < gamePortCount; ++i)
            {
                Listen(gamePort + i, "game");
            }
            timer = new Timer(state => Tick(), null, 100, 100);

            string games = gamePortCount > 1 ? gamePort + "-" + (gamePort + gamePortCount - 1) : gamePort.ToString();
            Log("game server stand-in on " + Address + ": rank " + rankPort + ", login " + loginPort + ", game " + games
                + "; match " + matchSeconds + " s, price round " + priceSeconds + " s");
        }

        public void Dispose()
        {
            List<Session> open;
            lock (gate)
            {
                if (disposed)
                {
                    return;
                }
                disposed = true;
                open = new List<Session>(sessions);
            }
            if (timer != null)
            {
                timer.Dispose();
            }
            foreach (TcpListener listener in listeners)
            {
                listener.Stop();
            }
            foreach (Session session in open)
            {
                session.Connection.close();
            }
        }

        /// <summary>The code last mailed to this address, 0 when none is waiting (the tests' mailbox).</summary>
        public int MailCode(string mail)
        {
            lock (gate)
            {
                int code;
                return mailCodes.TryGetValue(mail.ToLowerInvariant(), out code) ? code : 0;
            }
        }

        void Listen(int port, string kind)
        {
            TcpListener listener = new TcpListener(Address, port);
            listener.Start();
            listeners.Add(listener);
            Thread thread = new Thread(() => AcceptLoop(listener, kind));
            thread.IsBackground = true;
            thread.Start();
        }

        void AcceptLoop(TcpListener listener, string kind)
        {
            while (true)
            {
                Session session = new Session();
                session.Port = kind;
                try
                {
                    session.Connection = new CConnection(listener.AcceptTcpClient());
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    if (disposed)
                    {
                        return;
                    }
                    continue;
                }
                lock (gate)
                {
                    if (disposed)
                    {
                        session.Connection.close();
                        return;
                    }
                    sessions.Add(session);
                    Log("[" + kind + "] connected");
                }
                session.Connection.start_receive(packet => Receive(session, packet), () => Closed(session));
            }
        }

        void Receive(Session session, CPacket packet)
        {
            lock (gate)
            {
                if (disposed)
                {
                    return;
                }
                try
                {
                    Handle(session, packet);
                }
                catch (Exception e)
                {
                    Log("[" + session.Port + "] bad packet " + packet.protocol_id + ": " + e.Message);
                }
            }
        }

        void Closed(Session session)
        {
            lock (gate)
            {
                sessions.Remove(session);
                foreach (MatchPlayer player in players)
                {
                    if (player.Session == session)
                    {
                        player.Session = null;
                    }
                }
                if (heroWaiting == session)
                {
                    heroWaiting = null;
                }
                if (!disposed)
                {
                    Log("[" + session.Port + "] disconnected" + (session.Name != null ? " " + session.Name : ""));
                }
            }
        }

        void Tick()
        {
            lock (gate)
            {
                if (disposed)
                {
                    return;
                }
                try
                {
                    DateTime now = DateTime.UtcNow;
                    if (heroWaiting != null && (now - heroWaitingSince).TotalSeconds >= AiWaitSeconds)
                    {
                        Log("[game] no opponent for " + heroWaiting.Name + ": AI");
                        CPacket alone = CPacket.create((short)PROTOCOL.GAME_BATTLESTART_REQ);
                        alone.push((short)0);
                        Send(heroWaiting, alone);
                        heroWaiting = null;
                    }
                    if (now >= nextPriceRound)
                    {
                        nextPriceRound = now.AddSeconds(priceSeconds);
                        PriceRound();
                    }
                    if (now >= nextRankRound)
                    {
                        nextRankRound = now.AddSeconds(RankSeconds);
                        SendRankings(null);
                    }
                    if (now >= matchEnd)
                    {
                        matchEnd = now.AddSeconds(matchSeconds);
                        EndMatch();
                    }
                }
                catch (Exception e)
                {
                    Log("timer: " + e.Message);
                }
            }
        }

        void Log(string line)
        {
            Output.WriteLine(line);
        }

        void Send(Session session, CPacket packet)
        {
            session.Connection.send(packet);
        }

        // ---- users ----

        User FindUser(int sn)
        {
            return sn == 0 ? null : users.Find(u => u.SN == sn);
        }

        User FindUserByName(string name)
        {
            return users.Find(u => u.Name == name);
        }

        User NewUser()
        {
            User user = new User();
            foreach (int card in DefaultCards)
            {
                AddCard(user, card);
            }
            return user;
        }

        /// <summary>
        /// The user of a connection. A connection that no SN or name has named yet (the rank
        /// connection of a player who has not registered, SN 0) gets a guest record of its own, so
        /// DB_USERINFO_REQ, card packs, coupon and ad rewards work; it is not in the rank lists and
        /// is adopted by DB_IDJOIN_REQ when that comes on the same connection.
        /// </summary>
        User UserOf(Session session)
        {
            if (session.User == null)
            {
                session.User = NewUser();
                Log("[" + session.Port + "] guest user for this connection");
            }
            return session.User;
        }

        /// <summary>The connection's registered user, or null.</summary>
        User KnownUser(Session session)
        {
            return session.User != null && session.User.SN != 0 ? session.User : null;
        }

        /// <summary>Registered users by rating, highest first; ties by SN.</summary>
        List<User> Ranked()
        {
            List<User> ranked = new List<User>(users);
            ranked.Sort((a, b) => a.Rating != b.Rating ? b.Rating.CompareTo(a.Rating) : a.SN.CompareTo(b.SN));
            return ranked;
        }

        /// <summary>
        /// Card i is bit (i % 64) + 1 of word i / 64, as HoldingCard.CheckData reads it; for
        /// i % 64 == 63 the shift is 64, which C# masks to 0, the same bit the client tests.
        /// </summary>
        static long CardBit(int card)
        {
            return 1L << (card % 64 + 1);
        }

        static void AddCard(User user, int card)
        {
            user.Cards[card / 64] |= CardBit(card);
        }
    }
}
