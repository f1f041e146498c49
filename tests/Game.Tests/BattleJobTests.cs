// Tests of the battle-menu jobs: each plays scene 1 as the example builds it, against the server
// stand-in, with the host's taps and typing.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test builds its own Harness in a using block, so the harness is disposed even when an
/// assertion throws partway through.
/// </summary>
public class BattleJobTests
{
    static string Msg(int index)
    {
        // Expected texts are read from the same LanguageMgr table the game shows, so assertions
        // compare against whichever language is current rather than fixed wording.
        return LanguageMgr.current.GetMsg(index);
    }

    /// <summary>A device that has registered name and mail before.</summary>
    static void Registered(Harness h, int sn, string name)
    {
        h.Player(sn, name, 0);
        PlayerPrefs.SetString("Mail", name + "@example.com");
    }

    /// <summary>Lobby, then the battle menu with the match joined (the match timer runs).</summary>
    static void Play(Harness h)
    {
        // Play waits for the match clock text to become non-empty; it does not wait for any other
        // part of joining.
        h.Lobby();
        h.Click("GameStart");
        // h.Show() only supplies the message printed if the wait gives up.
        Assert.True(h.Until(() => h.Text("GameOverText") != ""), h.Show());
    }

    [Fact]
    public void BattleMenuTutorialRunsScriptThreeThenSetsSt3()
    {
        using (Harness h = new Harness())
        {
            Registered(h, 3, "Pupil");
            h.Lobby(2);
            h.Click("GameStart");
            Assert.Equal(Msg(291), h.Text("MsgText"));
            h.Click("BattleTalk");
            Assert.False(h.Active("BattleTalk"));
            Assert.True(h.Active("BattleBlind"));
            // While the talk box is closed the blind covers the menu, and choosing a team moves
            // the script on to the next message.
            h.Click("TeamBlue");
            Assert.Equal(Msg(292), h.Text("MsgText"));
            h.Click("BattleTalk");
            h.Click("MarketTab");
            Assert.Equal(Msg(293), h.Text("MsgText"));
            // Step 5 marks the market tab again: a tap on the tab that is already on still counts.
            h.Click("BattleTalk");
            h.Click("MarketTab");
            Assert.Equal(Msg(294), h.Text("MsgText"));
            h.Click("BattleTalk");
            Assert.Equal(Msg(295), h.Text("MsgText"));
            h.Click("BattleTalk");
            h.Click("InfoTab");
            Assert.Equal(Msg(296), h.Text("MsgText"));
            // Between messages 296 and 298 the script is advanced by two taps without checking the
            // text in between; the rank tab then brings up 298.
            h.Click("BattleTalk");
            h.Click("BattleTalk");
            h.Click("RankTab");
            Assert.Equal(Msg(298), h.Text("MsgText"));
            h.Click("BattleTalk");
            Assert.Equal(Msg(299), h.Text("MsgText"));
            h.Click("BattleTalk");
            // After the last message the tutorial stores 3 under "ST" and closes the talk box.
            Assert.Equal(3, PlayerPrefs.GetInt("ST"));
            Assert.False(h.Active("BattleTalk"));
        }
    }

    [Fact]
    public void NameIsMaskedRegisteredAndATakenNameRefused()
    {
        using (Harness h = new Harness())
        {
            h.Lobby();
            h.Click("GameStart");
            Assert.True(h.Active("IDJoin"));
            // A name made only of a space must not open the confirmation.
            h.Type("NameInput", " ");
            Assert.False(h.Active("NameConfirm"));
            h.Type("NameInput", "Fuck Ann");
            // The confirmation already shows the masked form, and that masked form is the name
            // that is sent, saved under "ID" and later refused as taken.
            Assert.Equal("Fxxk Ann", h.Text("NameConfirmText"));
            h.Click("NameYes");
            Assert.True(h.Until(() => h.Active("MainServer")), h.Show());
            Assert.True(h.Until(() => h.ServerLog.Contains("[game] GAME_STARTINFO_REQ Fxxk Ann")));
            h.Step(0.5f);
            Assert.Equal("#1/1(0)", h.Text("GameRankText"));     // the login connection is no player
            Assert.NotEqual(0, PlayerPrefs.GetInt("SN"));
            Assert.Equal("Fxxk Ann", PlayerPrefs.GetString("ID"));
            Assert.False(h.Active("IDSetting"));

            // Another device (no SN) asks for the same name.
            h.Pref("SN", 0);
            h.Lobby();
            h.Click("GameStart");
            // The masked name is typed this time, so the server sees exactly the name registered
            // above; it answers with message 300 and no account, and SN stays 0.
            h.Type("NameInput", "Fxxk Ann");
            h.Click("NameYes");
            Assert.True(h.Until(() => h.Active("MsgPopup")));
            Assert.Equal(Msg(300), h.Text("MsgText"));
            Assert.Equal(0, PlayerPrefs.GetInt("SN"));
        }
    }

    [Fact]
    public void MailIsRegisteredAndTheMainServerShown()
    {
        using (Harness h = new Harness())
        {
            // No mail yet; the reported rating makes the rank server know the player.
            h.Player(5, "Mailer", 1);
            h.Lobby();
            h.Click("GameStart");
            // Without a saved mail the join opens the mail window, whose confirmation echoes the
            // address before MailYes sends it.
            Assert.True(h.Active("MailJoin"));
            h.Type("MailInput", "mailer@example.com");
            Assert.Equal("mailer@example.com", h.Text("MailConfirmText"));
            h.Click("MailYes");
            Assert.True(h.Until(() => h.Active("MainServer")), h.Show());
            Assert.Equal("mailer@example.com", PlayerPrefs.GetString("Mail"));
        }
    }

    [Fact]
    public void AccountIsRecoveredWithTheMailedCode()
    {
        using (Harness h = new Harness())
        {
            h.Player(6, "Owner", 1);
            h.Lobby();
            h.Click("GameStart");
            h.Type("MailInput", "owner@example.com");
            h.Click("MailYes");
            // Waiting for the saved mail makes sure the address is registered before the device is
            // wiped below.
            Assert.True(h.Until(() => PlayerPrefs.GetString("Mail") == "owner@example.com"));

            // A new device: nothing saved.
            h.Pref("SN", 0);
            // "???" overwrites ID and mail, so the final checks can only pass if recovery writes
            // the real values back.
            PlayerPrefs.SetString("ID", "???");
            PlayerPrefs.SetString("Mail", "???");
            h.Lobby();
            h.Click("GameStart");
            h.Click("RecoverBtn");
            // An unknown address brings message 303; after MsgOk the same input is used again.
            h.Type("RecoverMailInput", "nobody@example.com");
            Assert.True(h.Until(() => h.Active("MsgPopup")));
            Assert.Equal(Msg(303), h.Text("MsgText"));
            h.Click("MsgOk");
            h.Type("RecoverMailInput", "owner@example.com");
            Assert.True(h.Until(() => h.Active("CodeWindow")));
            Assert.Equal("owner@example.com" + Msg(302), h.Text("MsgText"));
            // The test reads the mailed code from the server side.
            int code = h.Server.MailCode("owner@example.com");
            h.Click("MsgOk");
            // The code field is parsed as a number, so letters make Type throw a FormatException
            // instead of sending anything.
            Assert.Throws<FormatException>(() => h.Type("CodeInput", "abcd"));
            // Choosing 2222 when the real code is 1111, and 1111 otherwise, always gives a wrong
            // code; it brings message 304 and leaves the code window usable for another try.
            h.Type("CodeInput", (code == 1111 ? 2222 : 1111).ToString());
            Assert.True(h.Until(() => h.Active("MsgPopup")));
            Assert.Equal(Msg(304), h.Text("MsgText"));
            // The right code restores the SN, name and mail of the account with SN 6.
            h.Type("CodeInput", code.ToString());
            Assert.True(h.Until(() => h.Active("MainServer")), h.Show());
            Assert.Equal(6, PlayerPrefs.GetInt("SN"));
            Assert.Equal("Owner", PlayerPrefs.GetString("ID"));
            Assert.Equal("owner@example.com", PlayerPrefs.GetString("Mail"));
        }
    }

    [Fact]
    public void JoiningSetsTheMatchTimerAndPricesThenSendsTheName()
    {
        using (Harness h = new Harness(matchSeconds: 90))
        {
            Registered(h, 7, "Joiner");
            // Anything the game writes to Console.Error during joining is captured; the finally
            // block restores the real stream even if a wait fails, and the check after it fails
            // the test if any exception text was logged.
            System.IO.TextWriter stderr = Console.Error;
            System.IO.StringWriter errors = new System.IO.StringWriter();
            Console.SetError(errors);
            try
            {
                Play(h);
                // The wait covers the rank reply of rank 1 of 1 with 0 points and the new-rank
                // mark; the extra 1.5 s lets the later join steps run before the checks.
                Assert.True(h.Until(() => h.Text("GameRankText") == "#1/1(0)" && h.Active("RankNew")), h.Show());
                h.Step(1.5f);
            }
            finally
            {
                Console.SetError(stderr);
            }
            Assert.DoesNotContain("Exception", errors.ToString());
            // The pattern accepts "1 : 00" through "1 : 29" and nothing else.
            Assert.Matches(@"^1 : [0-2]\d$", h.Text("GameOverText"));
            Assert.Contains("GAME_STARTINFO_REQ Joiner rank 0", h.ServerLog);
            Assert.False(h.Active("MainServerLoading"));
            h.Click("MarketTab");
            // Rows 0 and 9 are the first and last of the ten coins.
            Assert.Equal(Msg(46), h.Text("CoinName#0"));
            Assert.Equal(Msg(138), h.Text("CoinName#9"));
            for (int i = 0; i < 10; i++)
            {
                // Every one of the ten coins starts at price 50.
                Assert.Equal(50, ChartManager.current.GetCoinPrice(i));
            }
            Assert.Contains("GAME_STARTNAME_REQ Joiner", h.ServerLog);
        }
    }

    [Fact]
    public void MarketBuysAndSellsAtThePriceThatTheRoundsMove()
    {
        using (Harness h = new Harness(priceSeconds: 3))
        {
            Registered(h, 8, "Trader");
            Play(h);
            h.Click("MarketTab");
            // p is the price of coin 0 before any trade; each expected amount below is derived
            // from it.
            int p = ChartManager.current.GetCoinPrice(0);
            h.Click("CoinRow(Clone)#0");
            h.Click("BuyOpen");
            Assert.False(h.Active("SellOpen"));     // the list stands in the first panel's place
            h.Click("Buy10");
            // With the starting 3000 and p = 50, buying 10 leaves 2500 and a coin total of 500,
            // and the holding reads "10ea(500G),AP:50G".
            Assert.Equal((3000 - 10 * p).ToString(), h.Text("MoneyText"));
            Assert.Equal((10 * p).ToString(), h.Text("CoinTotalText"));
            Assert.Equal("10ea(" + 10 * p + "G),AP:" + p + "G", h.Text("CoinHolding#0"));
            // The row's buttons follow money and holdings when it opens.
            h.Click("CoinRow(Clone)#0");
            // Two taps close the open row and open it again; the sell list is opened now that 10
            // coins are held.
            h.Click("CoinRow(Clone)#0");
            h.Click("SellOpen");
            h.Click("SellAll");
            Assert.Equal("3000", h.Text("MoneyText"));
            Assert.Equal("0ea(0G),AP:0G", h.Text("CoinHolding#0"));
            h.Click("CoinRow(Clone)#0");
            h.Click("CoinRow(Clone)#0");
            h.Click("BuyOpen");
            h.Click("BuyAll");
            // BuyAll spends money only in whole coins, so what is left is 3000 % p: 0 at p = 50,
            // or 60 at p = 70 after buying 42 coins.
            Assert.Equal((3000 % p).ToString(), h.Text("MoneyText"));

            // Reopened, the row offers selling only.
            h.Click("CoinRow(Clone)#0");
            // The remainder 3000 % p is always below p, so no further coin can be bought: Buy must
            // be disabled while Sell stays enabled.
            h.Click("CoinRow(Clone)#0");
            Assert.False(Host.Find("BuyOpen").GetComponent<Button>().interactable);
            Assert.True(Host.Find("SellOpen").GetComponent<Button>().interactable);

            // The next price round: change and arrow against the old price, the 40 s timer again.
            h.Step(1f);
            float timer = ChartManager.current.TimerSlider.value;
            // The timer slider rising above the value read just before marks the start of the next
            // price round.
            Assert.True(h.Until(() => ChartManager.current.TimerSlider.value > timer));
            int now = ChartManager.current.GetCoinPrice(0);
            // The change is measured against the old price: from p = 50 to 55 the text is
            // "5ea(10)%", and from 50 to 45 it is "-5ea(-10)%".
            Assert.Equal((now - p) + "ea(" + Mathf.RoundToInt((float)(now - p) / p * 100) + ")%", h.Text("CoinChange#0"));
            // Only a rise gives 1, so an unchanged price is also expected to show the arrow at -1.
            Assert.Equal(now > p ? 1f : -1f, Host.Find("CoinArrow").transform.localScale.y);
            Assert.True(ChartManager.current.TimerSlider.value > 39f);
        }
    }

    [Fact]
    public void ShopSpendsCoinsOnAnItemThatIsEquipped()
    {
        using (Harness h = new Harness())
        {
            Registered(h, 9, "Buyer");
            Play(h);
            h.Click("MarketTab");
            h.Click("CoinRow(Clone)#5");
            h.Click("BuyOpen");
            // Ten units of coin 5 give the shop 10 coins to spend, as the shop text then shows.
            h.Click("Buy10");
            h.Click("ShopTab");
            Assert.Equal(Msg(134) + " " + Msg(120) + " : 10", h.Text("ShopCoinText"));
            // Item 3 only brings a message and opens no offer.
            h.Click("ShopItem3");
            Assert.Equal(Msg(134) + Msg(120) + Msg(121), h.Text("MsgText"));
            Assert.False(h.Active("DropItem"));
            h.Click("ShopItem1");
            Assert.Equal(ItemDataManager.current.ItemInfoString(1), h.Text("DropNewText"));
            // Item 1 costs 5, so buying it takes the 10 coins down to the 5 checked after DropYes.
            Assert.Equal("5" + Msg(120), h.Text("DropPrice"));
            h.Click("ShopItem2");                    // 10 coins: waits behind the open offer
            h.Click("DropYes");
            Assert.Equal(ItemDataManager.current.ItemInfoString(2), h.Text("DropNewText"));
            Assert.Equal(Msg(134) + " " + Msg(120) + " : 5", h.Text("ShopCoinText"));
            h.Click("DropYes");                      // too few coins: the offer stays
            Assert.True(h.Active("DropItem"));
            h.Click("DropNo");
            Assert.False(h.Active("DropItem"));
            h.Click("ShopItem0");
            Assert.Equal(ItemDataManager.current.ItemInfoString(0), h.Text("DropNewText"));
            h.Click("DropNo");
            Assert.Equal(1, EquipManager.current.GetEquipData(0));
            // Item 1 is the only item bought; it sits in equip slot 0, and its second info value
            // is added to the base attack of 5, so a bonus of 3 would show "8".
            Assert.Equal((5 + ItemDataManager.current.GetItemInfo(1)[1]).ToString(), h.Text("PlayerAtk"));
            h.Click("InfoTab");
            h.Click("ItemSlot0");
            Assert.True(h.Active("ItemInfoWindow"));
            Assert.Equal(ItemDataManager.current.ItemInfoString(1), h.Text("ItemInfoText"));
        }
    }

    [Fact]
    public void CountdownStartsAFightWhoseResultIsReported()
    {
        using (Harness h = new Harness(matchSeconds: 75))
        {
            h.Server.AiWaitSeconds = 0;
            Registered(h, 10, "Fighter");
            Play(h);
            // The info text first shows message 149 and then the count "3" with message 150; each
            // of these waits allows up to 20 s.
            Assert.True(h.Until(() => h.Active("GameInfoText") && h.Text("GameInfoText") == Msg(149), 20f), h.Show());
            Assert.True(h.Until(() => h.Active("GameInfoText") && h.Text("GameInfoText") == "3 " + Msg(150), 20f));
            Assert.True(h.Until(() => h.Active("Fighter1"), 20f), h.Show());
            Assert.Equal("AI", h.Text("FighterName1"));
            Assert.Equal("Fighter", h.Text("FighterName0"));
            Assert.False(h.Active("TeamSelect"));     // closed by itself after 10 s
            Assert.False(Host.Find("InfoTab").GetComponent<Toggle>().isOn);
            // One tap on the speed toggle stores 0 under "Gspd" and hides its label.
            h.Click("SpeedToggle");
            Assert.Equal(0, PlayerPrefs.GetInt("Gspd"));
            Assert.False(h.Active("SpeedLabel"));

            // Neither side can fall: the battle reaches the 40-turn cap, a draw that is reported.
            BattleManager.current.userdata[0].Initialized(1e7f, 5, 5, 0, 0);
            BattleManager.current.userdata[1].Initialized(1e7f, 5, 5, 0, 0);
            Assert.True(h.Until(() => h.Active("ResultWindow"), 60f), h.Show());
            // The draw earns 8 points, which then appear in the rank text as "#1/1(8)".
            Assert.Equal("+8p", h.Text("PointText"));
            Assert.True(h.Until(() => h.Text("GameRankText") == "#1/1(8)"), h.Show());
            // The battle screen closes without any tap after the result.
            Assert.True(h.Until(() => !h.Active("BattleScreen"), 20f));
            Assert.True(h.Active("ItemInfoUI"));      // the tab that was on comes back
        }
    }

    [Fact]
    public void RankRowsTeamsAndTheOwnTeamFilter()
    {
        using (Harness h = new Harness())
        {
            Registered(h, 11, "Ranker");
            Play(h);
            // TeamSelect is open on joining and closes as soon as a team is chosen.
            Assert.True(h.Active("TeamSelect"));
            h.Click("TeamRed");
            Assert.False(h.Active("TeamSelect"));
            CPacketSender.GAME_MYPOINT_REQ_SEND(100, 0);     // a won battle's report
            // The report adds 25 points, shown as rank 1 of 1 with 25.
            Assert.True(h.Until(() => h.Text("GameRankText") == "#1/1(25)"), h.Show());
            h.Click("RankTab");
            Assert.Equal("1", h.Text("RankRowRank"));
            Assert.Equal("Ranker", h.Text("RankRowName"));
            Assert.Equal("25", h.Text("RankRowPoints"));
            // The player's own row is drawn red, which matches the chosen team Red.
            Assert.True(Host.Find("RankRowName").GetComponent<Text>().color == Color.red);
            // Each team text holds a member count and points: Red has one member with 25, and Blue
            // has none and 0.
            Assert.Equal("Red(1" + Msg(153) + ")(25)", h.Text("Team1Text"));
            Assert.Equal("Blue(0" + Msg(153) + ")(0)", h.Text("Team0Text"));
            // OtherTeams hides the rows of the player's own team, and AllTeams shows them again.
            h.Click("OtherTeams");
            Assert.False(h.Active("RankRowName"));
            h.Click("AllTeams");
            Assert.True(h.Active("RankRowName"));
        }
    }

    [Fact]
    public void ChatLinesAreMaskedPacedAndStopForABlockedName()
    {
        using (Harness h = new Harness())
        {
            Registered(h, 12, "Talker");
            Play(h);
            h.Click("ChatTab");
            // The second line is typed at once and must never reach the server; only after 2.1 s
            // more does another line go through.
            h.Type("ChatInput", "hi sex");
            h.Type("ChatInput", "too soon");
            Assert.True(h.Until(() => h.Active("ChatLineText")));
            // The player's own line shows the name in white tags followed by the masked text, and
            // the line's Text colour is blue.
            Assert.Equal("<color=white>Talker:</color>hi *", h.Text("ChatLineText"));
            Assert.True(Host.Find("ChatLineText").GetComponent<Text>().color == Color.blue);
            Assert.DoesNotContain("too soon", h.ServerLog);

            // After the player's own name is blocked, "after" still reaches the server, but the
            // list keeps only its first line.
            h.Type("ChatBlockInput", "Talker");
            h.Step(2.1f);
            h.Type("ChatInput", "after");
            Assert.True(h.Until(() => h.ServerLog.Contains("Talker: after")));
            h.Step(0.5f);
            Assert.Equal(1, Host.Find("ChatLines").transform.childCount);
        }
    }

    [Fact]
    public void MatchEndDoublesTheLeadingTeamsPointsAndReportsThem()
    {
        // With a 4 s match, the result window comes up during the wait below.
        using (Harness h = new Harness(matchSeconds: 4))
        {
            Registered(h, 13, "Ender");
            Play(h);
            CPacketSender.GAME_MYPOINT_REQ_SEND(100, 0);     // a won battle's report: 25 for team 0
            Assert.True(h.Until(() => h.Active("GameResult")), h.Show());
            Assert.Equal(Msg(307), h.Text("ResultText"));
            Assert.Equal("#1/1", h.Text("TotalRankText"));
            // The reward of 50 is twice the 25 points from the report, and the same 50 is saved as
            // Rating.
            Assert.Equal("50", h.Text("RewardText"));
            Assert.Equal("5", h.Text("RewardGoldText"));
            Assert.Equal("#1 Ender(25)", h.Text("AllRankText").Trim());
            Assert.Equal(Msg(168), h.Text("TeamBonusText"));
            Assert.Equal(50, PlayerPrefs.GetInt("Rating"));
            h.Frame();
            // One frame after the result, the quit message counts from 11.
            Assert.Equal("11 " + Msg(169), h.Text("QuitMsgText"));

            h.Step(12f);
            // After 12 s the game returns to the lobby and resets Rating to 0, and the gold shown
            // becomes 1005 once the reward gold of 5 is added.
            Assert.True(h.Until(() => h.Active("Lobby") && PlayerPrefs.GetInt("Rating") == 0), h.Show());
            Assert.True(h.Until(() => h.Text("GoldText") == "1005"), h.Show());
        }
    }

    [Fact]
    public void SaveCodeRestoresTheSavedValue()
    {
        using (Harness h = new Harness())
        {
            Registered(h, 14, "Saver");
            h.Pref("SPrice", 777);
            h.Lobby();
            h.Click("MenuBtn");
            h.Click("MenuSave");
            h.Click("SaveReq");
            // SaveReq asks the server for a code covering the saved values, here SPrice 777.
            Assert.True(h.Until(() => h.Text("SaveCodeText") != ""));
            string code = h.Text("SaveCodeText");

            h.Pref("SPrice", 1);
            // A code of "0" restores nothing: SPrice is still 1 half a second later.
            h.Type("SaveCodeInput", "0");
            h.Click("LoadReq");
            h.Step(0.5f);
            Assert.Equal(1, PlayerPrefs.GetInt("SPrice"));
            h.Type("SaveCodeInput", code);
            h.Click("LoadReq");
            // The real code brings back 777.
            Assert.True(h.Until(() => PlayerPrefs.GetInt("SPrice") == 777));
        }
    }

    [Fact]
    public void PopupsCardStripRotationsAndStats()
    {
        using (Harness h = new Harness())
        {
            Registered(h, 15, "Viewer");
            Play(h);
            Transform cardBack = Host.Find("CardBack").transform;
            Transform star = Host.Find("Star").transform;
            // Angles and the texture offset are read before one second passes, so each check below
            // tests a per-second rate.
            float z = cardBack.rotation.eulerAngles.z;
            float y = star.rotation.eulerAngles.y;
            Material scrolled = Host.Find("Scroller").GetComponent<Renderer>().material;
            float v = scrolled.GetTextureOffset("_MainTex").y;
            h.Step(1f);
            // After 1 s the texture offset has moved 0.5, compared to 2 decimal places.
            Assert.Equal(v + 0.5f, scrolled.GetTextureOffset("_MainTex").y, 2);
            // The card back turns -15 degrees per second, written as +345 mod 360 because
            // eulerAngles stay within 0 to 360, so 10 becomes 355; the star turns 90 degrees per
            // second.
            Assert.Equal((z + 345f) % 360f, cardBack.rotation.eulerAngles.z, 1);
            Assert.Equal((y + 90f) % 360f, star.rotation.eulerAngles.y, 1);
            // The billboard takes the main camera's yaw exactly.
            Assert.Equal(Camera.main.transform.rotation.eulerAngles.y, Host.Find("BillBoard").transform.rotation.eulerAngles.y);

            // The fighters as a battle shows them: stats, hit and heal popups, the card strip.
            BattleManager battle = BattleManager.current;
            battle.transform.GetChild(0).gameObject.SetActive(true);
            BattleData me = battle.userdata[0];
            BattleData enemy = battle.userdata[1];
            me.gameObject.SetActive(true);
            enemy.gameObject.SetActive(true);
            me.Initialized(100, 20, 5, 3, 4);
            enemy.Initialized(100, 10, 5, 2, 2);
            Assert.Equal("20", h.Text("Fighter0Atk"));
            Assert.Equal("4", h.Text("Fighter0MDef"));
            enemy.NTakeDamage(me, SkillManager.current.GetSkill(0));
            Animator hit = enemy.HitEffecter.GetComponent<Animator>();
            // A hit sets the animator's "H" to 1, and one second later it is back at 0.
            Assert.Equal(1, hit.GetInteger("H"));
            enemy.MAXHeal(SkillManager.current.GetSkill(15));
            // The damage and the heal each spawn a popup, the hit marked "-" and the heal "+".
            Assert.StartsWith("-", h.Text("DamageText(Clone)#0"));
            Assert.StartsWith("+", h.Text("DamageText(Clone)#1"));
            Transform popup = Host.Find("DamageText(Clone)").transform;
            h.Step(1f);
            // Within one second a popup rises above 60, and by 3.1 s it is gone.
            Assert.True(popup.localPosition.y > 60f);
            Assert.Equal(0, hit.GetInteger("H"));
            h.Step(2.1f);
            Assert.False(h.Active("DamageText(Clone)"));

            int[] cards = { 0, 5, 10, 15, 30, 45, 70, 100 };
            me.SetCardFlow(cards);
            me.SetBattleCard(battle.BtCardFlow[0]);
            string first = h.Text("Card0_0Grade");
            string second = h.Text("Card0_1Grade");
            float x = battle.BtCardFlow[0].Cardlist.position.x;
            // ChangeCard moves the strip 100 to the left and rotates it by one: the second card's
            // grade becomes first and the first card's grade moves to slot 7, the last of the
            // eight.
            battle.BtCardFlow[0].ChangeCard();
            Assert.Equal(x - 100f, battle.BtCardFlow[0].Cardlist.position.x);
            Assert.Equal(second, h.Text("Card0_0Grade"));
            Assert.Equal(first, h.Text("Card0_7Grade"));
        }
    }

    [Fact]
    public void BannedAccountIsToldAndTheGameQuits()
    {
        using (Harness h = new Harness())
        {
            // The server refuses the name "Banned", which is set before the device registers with
            // it.
            h.Server.BannedName = "Banned";
            Registered(h, 16, "Banned");
            h.Lobby();
            h.Click("GameStart");
            Assert.True(h.Until(() => h.Active("MsgText") && h.Text("MsgText") == "Suspended account"), h.Show());
            // QuitRequested is still false 1.5 s after the message and true by 2.1 s, which pins
            // the quit to that window.
            h.Step(1.5f);
            Assert.False(EngineHost.QuitRequested);
            h.Step(0.6f);
            Assert.True(EngineHost.QuitRequested);
        }
    }
}
