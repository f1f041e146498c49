// Game server stand-in: the answer to each PROTOCOL request, computed from what it was sent. Each
// reply's fields are pushed in the order CRankTitle.on_recv pops them.
using System;
using System.Collections.Generic;
using System.Linq;
using FreeNet;

namespace GameServer
{
    public sealed partial class GameServerHost
    {
        void Handle(Session session, CPacket msg)
        {
            PROTOCOL protocol = (PROTOCOL)msg.pop_protocol_id();
            string from = "[" + session.Port + "] " + protocol;

            if (session.Port == "login" && protocol != PROTOCOL.DB_IDJOIN_REQ && protocol != PROTOCOL.DB_IDMAIL_REQ
                && protocol != PROTOCOL.DB_IDMAIL_FIND_REQ && protocol != PROTOCOL.DB_IDMAIL_CODECHECK_REQ)
            {
                Log(from + ": not an account request, ignored");
                return;
            }
            // The banned player is known by SN on the rank port and by name on the game port.
            User known = KnownUser(session);
            if (Ban(session, session.Port == "game" ? session.Name : session.Port == "rank" && known != null ? known.Name : null))
            {
                return;
            }

            switch (protocol)
            {
                case PROTOCOL.PING_REQ:
                    Log(from);
                    Send(session, CPacket.create((short)PROTOCOL.PING_REQ));
                    break;
                case PROTOCOL.CHECK_VER_REQ:
                    {
                        int version = msg.pop_int32();
                        Log(from + " version " + version);
                        CPacket reply = CPacket.create((short)PROTOCOL.CHECK_VER_REQ);
                        reply.push(version == Version ? 0 : 1);
                        Send(session, reply);
                    }
                    break;
                case PROTOCOL.END_GAME: OnEndGame(session, msg, from); break;
                case PROTOCOL.MY_RANK_REQ: OnMyRank(session, msg, from); break;
                case PROTOCOL.RANK_LIST_REQ: OnRankList(session, false, from); break;
                case PROTOCOL.RANK_NEAR_LIST_REQ: OnRankList(session, true, from); break;
                case PROTOCOL.REWARD_REQ: OnReward(session, from); break;
                case PROTOCOL.COUPON_REQ: OnCoupon(session, msg, from); break;
                case PROTOCOL.DB_CARDOPEN_REQ: OnCardOpen(session, msg, from); break;
                case PROTOCOL.DB_ADDMONEY_REQ: OnAddMoney(session, msg, from); break;
                case PROTOCOL.DB_IDJOIN_REQ: OnIdJoin(session, msg, from); break;
                case PROTOCOL.DB_IDMAIL_REQ: OnIdMail(session, msg, from); break;
                case PROTOCOL.DB_IDMAIL_FIND_REQ: OnMailFind(session, msg, from); break;
                case PROTOCOL.DB_IDMAIL_CODECHECK_REQ: OnCodeCheck(session, msg, from); break;
                case PROTOCOL.SAVE_USERDATA_REQ: OnSaveData(session, msg, from); break;
                case PROTOCOL.SAVE_LOADDATA_REQ: OnLoadData(session, msg, from); break;
                case PROTOCOL.GAME_STARTINFO_REQ: OnStartInfo(session, msg, from); break;
                case PROTOCOL.GAME_STARTNAME_REQ:
                    {
                        string name = msg.pop_string();
                        Log(from + " " + name);
                        User user = FindUserByName(name);
                        if (user != null)
                        {
                            session.User = user;
                        }
                    }
                    break;
                case PROTOCOL.GAME_TEAMSELECT_REQ:
                    {
                        int team = msg.pop_int32();
                        Log(from + " " + session.Name + " team " + team);
                        MatchPlayer player = PlayerOf(session);
                        if (player != null && team >= 0 && team < 4)
                        {
                            player.Team = team;
                        }
                    }
                    break;
                case PROTOCOL.GAME_HEROINFO_REQ: OnHeroInfo(session, msg, from); break;
                case PROTOCOL.GAME_MYPOINT_REQ: OnMyPoint(session, msg, from); break;
                case PROTOCOL.GAME_CHATSEND_REQ: OnChat(session, msg, from); break;
                case PROTOCOL.GAME_CHATBAN_REQ:
                    {
                        string name = msg.pop_string();
                        Log(from + " " + session.Name + " bans " + name);
                        session.Banned.Add(name);
                    }
                    break;
                default:
                    Log(from + ": not a request, ignored");
                    break;
            }
        }

        // ---- rank server ----

        void OnEndGame(Session session, CPacket msg, string from)
        {
            int sn = msg.pop_int32();
            int rating = msg.pop_int32();
            string name = msg.pop_string();
            Log(from + " sn " + sn + " rating " + rating + " " + name);

            User user = FindUser(sn);
            if (user == null && sn > 0 && name != "" && FindUserByName(name) == null)
            {
                // A client that kept its SN from an earlier run of the server: take it back in.
                user = NewUser();
                user.SN = sn;
                user.Name = name;
                users.Add(user);
                nextSN = Math.Max(nextSN, sn + 1);
                Log("[" + session.Port + "] known again: sn " + sn + " " + name);
            }
            if (user == null || Ban(session, user.Name))
            {
                return;
            }
            user.Rating += rating;
            user.Plays += 1;
            user.Gold += (int)(rating * 0.1f);     // the match's gold, as GameResult shows it
            session.User = user;
        }

        void OnMyRank(Session session, CPacket msg, string from)
        {
            int sn = msg.pop_int32();
            Log(from + " sn " + sn);

            User user = FindUser(sn);
            if (user != null && Ban(session, user.Name))
            {
                return;
            }
            CPacket reply = CPacket.create((short)PROTOCOL.MY_RANK_REQ);
            if (user == null)
            {
                reply.push(-1000);
            }
            else
            {
                session.User = user;
                long dayWait = 0;
                TimeSpan left = user.DayRewardTime.AddHours(24) - DateTime.UtcNow;
                if (user.DayRewardTime != DateTime.MinValue && left > TimeSpan.Zero)
                {
                    dayWait = left.Ticks;
                }
                reply.push(Ranked().IndexOf(user));     // 0-based; the client adds 1
                reply.push(user.Plays);
                reply.push(dayWait);                    // day reward
                reply.push(0L);                         // normal pack: ready
                reply.push(0L);                         // gold pack: ready
            }
            Send(session, reply);
            SendUserInfo(session, UserOf(session));
        }

        void OnRankList(Session session, bool near, string from)
        {
            Log(from);
            List<User> ranked = Ranked();
            User me = KnownUser(session);
            int rank = me != null ? ranked.IndexOf(me) : 0;

            CPacket reply = CPacket.create((short)(near ? PROTOCOL.RANK_NEAR_LIST_REQ : PROTOCOL.RANK_LIST_REQ));
            reply.push((byte)(me != null ? 1 : 0));
            if (me != null)
            {
                reply.push(rank);
                reply.push(me.Name);
                reply.push(me.Rating);
            }

            List<User> rows = new List<User>();
            if (!near)
            {
                rows = ranked.Take(10).ToList();
            }
            else
            {
                // The client labels near row i as rank - i (10 - i while rank <= 10), rank being the
                // 0-based position: the ten ranked just above the caller, nearest first; near the top,
                // places 10 down to 1.
                int first = rank <= 10 ? Math.Min(9, ranked.Count - 1) : rank - 1;
                for (int i = first; i >= 0 && rows.Count < 10; --i)
                {
                    rows.Add(ranked[i]);
                }
            }
            reply.push(rows.Count);
            foreach (User row in rows)
            {
                reply.push(row.Name);
                reply.push(row.Rating);
            }
            Send(session, reply);
        }

        void OnReward(Session session, string from)
        {
            User me = KnownUser(session);
            Log(from + " " + (me != null ? me.Name : "(no user)"));
            if (me == null || me.Rewarded)
            {
                Answer(session, PROTOCOL.REWARD_REQ, 0);
                return;
            }
            int rank = Ranked().IndexOf(me) + 1;
            int gold = rank == 1 ? 3000 : rank <= 10 ? 2000 : rank <= 100 ? 1000 : 500;
            int gem = gold / 10;
            me.Rewarded = true;
            me.Gold += gold;
            me.Gem += gem;
            CPacket reply = CPacket.create((short)PROTOCOL.REWARD_REQ);
            reply.push((byte)1);
            reply.push(rank);
            reply.push(gold);
            reply.push(gem);
            Send(session, reply);
        }

        void OnCoupon(Session session, CPacket msg, string from)
        {
            int sn = msg.pop_int32();
            Log(from + " sn " + sn);
            // An SN the server knows, else this connection's (guest) user.
            User user = FindUser(sn);
            if (user == null)
            {
                user = UserOf(session);
            }
            if (!user.CouponUsed)
            {
                user.Gold += 800;   // the client adds the same 800 on its side
            }
            Answer(session, PROTOCOL.COUPON_REQ, user.CouponUsed ? 0 : 1);
            user.CouponUsed = true;
        }

        void OnCardOpen(Session session, CPacket msg, string from)
        {
            int type = msg.pop_int32();
            User user = UserOf(session);
            Log(from + " type " + type + " for " + (user.Name != "" ? user.Name : "guest"));

            // Prices as messages 250-255 say; 30 is the play bonus, a card and 10 Gem (tip 0).
            int count = 0;
            int gold = 0;
            int gem = 0;
            switch (type)
            {
                case 0: count = 1; gold = 99; break;
                case 1: count = 10; gold = 900; break;
                case 2: count = 1; gem = 99; break;
                case 3: count = 10; gem = 900; break;
                case 88: count = 1; gem = 990; break;
                case 89: count = 10; gem = 9000; break;
                case 30: count = 1; break;
            }

            CPacket reply = CPacket.create((short)PROTOCOL.DB_CARDOPEN_REQ);
            if (count == 0 || user.Gold < gold || user.Gem < gem)
            {
                reply.push(0);
                Send(session, reply);
                return;
            }
            user.Gold -= gold;
            user.Gem -= gem;
            if (type == 30)
            {
                user.DayRewardTime = DateTime.UtcNow;
                user.Gem += 10;
            }
            reply.push(count);
            long[] before = (long[])user.Cards.Clone();
            for (int i = 0; i < count; ++i)
            {
                int card = random.Next(MaxCard);
                if ((before[card / 64] & CardBit(card)) != 0)
                {
                    user.Gold += (1 + card % 5) * 10;   // a duplicate's "+N G", grade = card % 5
                }
                AddCard(user, card);
                reply.push(card);
            }
            Send(session, reply);
            SendUserInfo(session, user);
        }

        void OnAddMoney(Session session, CPacket msg, string from)
        {
            int code = msg.pop_int32();
            User user = UserOf(session);
            // 3367: the rewarded ad. The store's gem codes are not credited: no purchase is paid here.
            if (code != 3367)
            {
                Log(from + " code " + code + ": not credited");
                return;
            }
            user.Gold += 16;
            Log(from + " code " + code + ": gold " + user.Gold + ", gem " + user.Gem);
        }

        void Answer(Session session, PROTOCOL protocol, int ok)
        {
            CPacket reply = CPacket.create((short)protocol);
            reply.push((byte)ok);
            Send(session, reply);
        }

        /// <summary>Answers SN_USER_BAN when name is the player BannedName names.</summary>
        bool Ban(Session session, string name)
        {
            if (BannedName == null || name != BannedName)
            {
                return false;
            }
            Log("[" + session.Port + "] " + name + " is banned: SN_USER_BAN");
            Send(session, CPacket.create((short)PROTOCOL.SN_USER_BAN));
            return true;
        }

        void SendUserInfo(Session session, User user)
        {
            CPacket info = CPacket.create((short)PROTOCOL.DB_USERINFO_REQ);
            info.push(user.Gold);
            info.push(user.Gem);
            for (int i = 0; i < user.Cards.Length; ++i)
            {
                info.push(user.Cards[i]);
            }
            Send(session, info);
        }

        // ---- login server ----

        void OnIdJoin(Session session, CPacket msg, string from)
        {
            string name = msg.pop_string();
            Log(from + " " + name);
            if (name == "" || FindUserByName(name) != null)
            {
                Answer(session, PROTOCOL.DB_IDJOIN_REQ, 0);
                return;
            }
            // A guest record of this connection becomes the registered user.
            User user = session.User != null && session.User.SN == 0 ? session.User : NewUser();
            user.SN = nextSN++;
            user.Name = name;
            users.Add(user);
            session.User = user;
            Log("[" + session.Port + "] new user sn " + user.SN + " " + name);

            CPacket first = CPacket.create((short)PROTOCOL.FIRST_SN_REQ);
            first.push(user.SN);
            Send(session, first);
            Answer(session, PROTOCOL.DB_IDJOIN_REQ, 1);
        }

        void OnIdMail(Session session, CPacket msg, string from)
        {
            int sn = msg.pop_int32();
            string mail = msg.pop_string();
            Log(from + " sn " + sn + " " + mail);
            User user = FindUser(sn);
            User owner = users.Find(u => string.Equals(u.Mail, mail, StringComparison.OrdinalIgnoreCase));
            if (user == null || mail == "" || (owner != null && owner != user))
            {
                Answer(session, PROTOCOL.DB_IDMAIL_REQ, 0);
                return;
            }
            user.Mail = mail;
            session.User = user;
            Answer(session, PROTOCOL.DB_IDMAIL_REQ, 1);
        }

        void OnMailFind(Session session, CPacket msg, string from)
        {
            string mail = msg.pop_string();
            Log(from + " " + mail);
            User user = mail == "" ? null : users.Find(u => string.Equals(u.Mail, mail, StringComparison.OrdinalIgnoreCase));
            if (user != null)
            {
                // Nothing is mailed here. The code is only logged and kept in mailCodes for
                // MailCode to read, whereas the real server sends it to that address.
                int code = random.Next(1000, 10000);
                mailCodes[mail.ToLowerInvariant()] = code;
                Log("mail to " + mail + ": code " + code);
            }
            Answer(session, PROTOCOL.DB_IDMAIL_FIND_REQ, user != null ? 1 : 0);
        }

        void OnCodeCheck(Session session, CPacket msg, string from)
        {
            string mail = msg.pop_string();
            int code = msg.pop_int32();
            Log(from + " " + mail + " code " + code);
            int sent;
            User user = users.Find(u => string.Equals(u.Mail, mail, StringComparison.OrdinalIgnoreCase));
            if (user == null || !mailCodes.TryGetValue(mail.ToLowerInvariant(), out sent) || sent != code)
            {
                Answer(session, PROTOCOL.DB_IDMAIL_CODECHECK_REQ, 0);
                return;
            }
            mailCodes.Remove(mail.ToLowerInvariant());
            session.User = user;
            CPacket reply = CPacket.create((short)PROTOCOL.DB_IDMAIL_CODECHECK_REQ);
            reply.push((byte)1);
            reply.push(user.SN);
            reply.push(user.Name);
            Send(session, reply);
        }

        void OnSaveData(Session session, CPacket msg, string from)
        {
            int sn = msg.pop_int32();
            int value = msg.pop_int32();
            int code = random.Next(100000, 1000000);
            while (saveCodes.ContainsKey(code))
            {
                code = random.Next(100000, 1000000);
            }
            saveCodes[code] = value;
            Log(from + " sn " + sn + " value " + value + ": code " + code);
            CPacket reply = CPacket.create((short)PROTOCOL.SAVE_USERDATA_REQ);
            reply.push(1);
            reply.push(code);
            Send(session, reply);
        }

        void OnLoadData(Session session, CPacket msg, string from)
        {
            int sn = msg.pop_int32();
            int code = msg.pop_int32();
            int value;
            bool found = saveCodes.TryGetValue(code, out value);
            Log(from + " sn " + sn + " code " + code + (found ? ": value " + value : ": unknown"));
            CPacket reply = CPacket.create((short)PROTOCOL.SAVE_LOADDATA_REQ);
            reply.push(found ? 1 : 0);
            if (found)
            {
                reply.push(value);
            }
            Send(session, reply);
        }

        // ---- game server: the match ----

        MatchPlayer PlayerOf(Session session)
        {
            return players.Find(p => p.Session == session);
        }

        /// <summary>Players by points, highest first; equal points keep the order of joining.</summary>
        List<MatchPlayer> Standings()
        {
            return players.OrderByDescending(p => p.Points).ToList();
        }

        int SecondsLeft()
        {
            return Math.Max(1, (int)Math.Ceiling((matchEnd - DateTime.UtcNow).TotalSeconds));
        }

        void OnStartInfo(Session session, CPacket msg, string from)
        {
            string name = msg.pop_string();
            int level = msg.pop_int32();
            Log(from + " " + name + " rank " + level);

            session.Name = name;
            session.Level = level;
            if (Ban(session, name))
            {
                return;
            }
            User user = FindUserByName(name);
            if (user != null)
            {
                session.User = user;
            }
            // Points and team stay with the name for the whole match, across reconnects.
            MatchPlayer player = players.Find(p => p.Name == name);
            if (player == null)
            {
                player = new MatchPlayer();
                player.Name = name;
                players.Add(player);
            }
            player.Level = level;
            player.Session = session;

            CPacket reply = CPacket.create((short)PROTOCOL.GAME_STARTINFO_REQ);
            reply.push(SecondsLeft());
            for (int i = 0; i < prices.Length; ++i)
            {
                reply.push(prices[i]);
            }
            Send(session, reply);
            SendRankings(session);
        }

        void OnHeroInfo(Session session, CPacket msg, string from)
        {
            int[] info = new int[13];   // 5 stats, 8 cards
            for (int i = 0; i < info.Length; ++i)
            {
                info[i] = msg.pop_int32();
            }
            Log(from + " " + session.Name);

            if (heroWaiting == null || heroWaiting == session)
            {
                heroWaiting = session;
                heroWaitingInfo = info;
                heroWaitingSince = DateTime.UtcNow;
                return;
            }
            Log("[game] battle " + heroWaiting.Name + " vs " + session.Name);
            Send(heroWaiting, BattleStart(session.Name, info));
            Send(session, BattleStart(heroWaiting.Name, heroWaitingInfo));
            heroWaiting = null;
        }

        static CPacket BattleStart(string enemyName, int[] info)
        {
            CPacket packet = CPacket.create((short)PROTOCOL.GAME_BATTLESTART_REQ);
            packet.push((short)1);
            packet.push(enemyName ?? "???");
            for (int i = 0; i < info.Length; ++i)
            {
                packet.push(info[i]);
            }
            return packet;
        }

        void OnMyPoint(Session session, CPacket msg, string from)
        {
            int result = msg.pop_int32();
            int stats = msg.pop_int32();
            // 100 win, 120 loss, 99 draw, as BattleManager sends them and ResultWindow shows them.
            int change = result == 100 ? 25 : result == 120 ? -8 : result == 99 ? 8 : 0;
            MatchPlayer player = PlayerOf(session);
            Log(from + " " + session.Name + " result " + result + " (stats " + stats + "): " + (change >= 0 ? "+" : "") + change);
            if (player == null)
            {
                return;
            }
            player.Points += change;
            SendRankings(null);
        }

        /// <summary>GAME_ALLRANK_REQ, GAME_MERANK_REQ and GAME_TEAMINFO_REQ to each player, or to only.</summary>
        void SendRankings(Session only)
        {
            List<MatchPlayer> order = Standings();

            CPacket all = CPacket.create((short)PROTOCOL.GAME_ALLRANK_REQ);
            all.push(order.Count);
            foreach (MatchPlayer p in order)
            {
                // on_recv pops name, stack, win, lose and calls SetRank(i, stack, name, lose, win),
                // whose last two parameters are Team and level: so points, level, team.
                all.push(p.Name);
                all.push(p.Points);
                all.push(p.Level);
                all.push(p.Team);
            }

            CPacket teams = CPacket.create((short)PROTOCOL.GAME_TEAMINFO_REQ);
            for (int t = 0; t < 4; ++t)
            {
                teams.push(players.Count(p => p.Team == t));
                teams.push(players.Where(p => p.Team == t).Sum(p => p.Points));
            }

            for (int i = 0; i < order.Count; ++i)
            {
                if (order[i].Session == null || (only != null && order[i].Session != only))
                {
                    continue;
                }
                CPacket me = CPacket.create((short)PROTOCOL.GAME_MERANK_REQ);
                me.push((short)(i + 1));
                me.push((short)order.Count);
                me.push(order[i].Points);

                Send(order[i].Session, all);
                Send(order[i].Session, me);
                Send(order[i].Session, teams);
            }
        }

        void OnChat(Session session, CPacket msg, string from)
        {
            string text = msg.pop_string();
            string name = session.Name ?? "???";
            Log(from + " from " + name + ": " + text);
            MatchPlayer sender = PlayerOf(session);

            // on_recv hands its first string to ChatManager.AddMsg as the name, the int as the
            // level, the second string as the text and the last int as the team.
            CPacket line = CPacket.create((short)PROTOCOL.GAME_CHATSEND_REQ);
            line.push(name);
            line.push(session.Level);
            line.push(text);
            line.push(sender != null ? sender.Team : 0);
            foreach (MatchPlayer p in players)
            {
                if (p.Session != null && !p.Session.Banned.Contains(name))
                {
                    Send(p.Session, line);
                }
            }
        }

        void PriceRound()
        {
            // As the client's own ChartManager.PriceResetLoop: last price x 0.3..2, plus 10.
            for (int i = 0; i < prices.Length; ++i)
            {
                prices[i] = Math.Min(99999, (int)(prices[i] * (0.3 + random.NextDouble() * 1.7)) + 10);
            }
            Log("[game] price round: " + string.Join(" ", prices));
            CPacket packet = CPacket.create((short)PROTOCOL.GAME_RANDPRICE_REQ);
            for (int i = 0; i < prices.Length; ++i)
            {
                packet.push(prices[i]);
            }
            foreach (MatchPlayer p in players.Where(p => p.Session != null))
            {
                Send(p.Session, packet);
            }
        }

        void EndMatch()
        {
            Log("[game] match end");
            foreach (MatchPlayer p in players.Where(p => p.Session != null))
            {
                CPacket end = CPacket.create((short)PROTOCOL.GAME_GAMEEND_REQ);
                end.push(p.Points);
                Send(p.Session, end);
                Log("[game] " + p.Name + ": " + p.Points + " points");
            }
            players.RemoveAll(p => p.Session == null);
            foreach (MatchPlayer p in players)
            {
                p.Points = 0;
            }
            heroWaiting = null;
            Log("[game] new match: " + matchSeconds + " s");
        }
    }
}
