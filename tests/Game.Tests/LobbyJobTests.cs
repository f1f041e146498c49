// The lobby jobs, each through the scenes the example's builders make, against the server stand-in.
using System;
using System.Linq;
using FreeNet;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LobbyJobTests
{
    /// <summary>
    /// The eight card ids a fresh deck holds, in slot order. Tests compare whole decks with it,
    /// check pack duplicates against it and filter it by property, so changing the starting deck
    /// means changing this array.
    /// </summary>
    static readonly int[] DefaultCards = { 0, 5, 10, 15, 30, 45, 70, 100 };

    /// <summary>
    /// Reads the message table of the current language at call time. The last test sets LANG and
    /// reads message 23 with no new harness, and gets the other language, so expected strings
    /// follow whatever LANG is when Msg runs.
    /// </summary>
    static string Msg(int index)
    {
        return LanguageMgr.current.GetMsg(index);
    }

    /// <summary>
    /// Build index of the active scene: 0 launches, 1 is the lobby, 2 is the first tutorial.
    /// </summary>
    static int Scene()
    {
        return SceneManager.GetActiveScene().buildIndex;
    }

    [Fact]
    public void LaunchPicksSceneByTutorialStage()
    {
        using (Harness h = new Harness())
        {
            // The prefs file is new, so ST is unset and launch goes on to the tutorial scene 2.
            h.Load(0);
            // The component is taken while scene 0 is active, so its last text can still be read
            // after the switch.
            Text loading = Host.Find("LoadingText").GetComponent<Text>();
            Assert.True(h.Until(() => Scene() == 2));
            // The loading text has reached 90% by the time the scene changes.
            Assert.Equal("90%", loading.text);

            // Saving tutorial stage 1 before the next launch sends it to the lobby instead.
            h.Pref("ST", 1);
            h.Load(0);
            Assert.True(h.Until(() => Scene() == 1));
        }
    }

    [Fact]
    public void FirstTutorialTalksThenSavesStageAndLoadsLobby()
    {
        using (Harness h = new Harness())
        {
            h.Load(2);
            // One more frame after the build frame, so the voice has started before it is checked.
            h.Frame();
            AudioSource voice = Host.Find("Voice").GetComponent<AudioSource>();
            Assert.Equal("voice0", voice.clip.name);
            Assert.True(voice.isPlaying);
            // Seven talk lines: the text is message 267 + step (267 to 273), and the speaker is
            // message 258 except on step 2, which shows 266. The seventh Talk saves ST = 1 and
            // loads scene 1.
            for (int step = 0; step < 7; step++)
            {
                Assert.Equal(Msg(step == 2 ? 266 : 258), h.Text("CharName"));
                Assert.Equal(Msg(267 + step), h.Text("MsgText"));
                h.Click("Talk");
            }
            Assert.Equal(1, PlayerPrefs.GetInt("ST"));
            Assert.Equal(1, Scene());
        }
    }

    /// <summary>Taps Talk until msg shows; then the marked target hides the talk until it is pressed.</summary>
    static void Tell(Harness h, int msg)
    {
        // At most three taps, and only while Talk is shown and the wanted line is not up yet.
        // EndsWith allows a line that shows with a prefix, as the first lobby line does with
        // "???".
        for (int i = 0; i < 3 && h.Active("Talk") && h.Text("MsgText") != Msg(msg); i++)
        {
            h.Click("Talk");
        }
        Assert.EndsWith(Msg(msg), h.Text("MsgText"));
    }

    static void Press(Harness h, string target)
    {
        // Tapping Talk hides the talk box while the marked target is shown. The target may come
        // only after some frames, so Until waits for it. Pressing it brings Talk back, which the
        // last assert checks.
        h.Click("Talk");
        Assert.False(h.Active("Talk"));
        Assert.True(h.Until(() => h.Active(target)));
        h.Click(target);
        Assert.True(h.Active("Talk"));
    }

    static void LobbyTutorialTo10(Harness h)
    {
        // Stage 1 starts the lobby tutorial. The first line shows right away with "???" before
        // message 274.
        h.Lobby(1);
        h.Frame();
        Assert.Equal("???" + Msg(274), h.Text("MsgText"));
        Tell(h, 276);
        Press(h, "CardTab");
        Tell(h, 277);
        Press(h, "DeckTab");
        Tell(h, 278);
        Press(h, "Deck2");
        Tell(h, 280);
    }

    [Fact]
    public void LobbyTutorialMarksButtonsThroughTheStore()
    {
        using (Harness h = new Harness())
        {
            // After the shared start the tutorial goes on through the card info, the store, buying
            // and opening a pack, and the battle tab. The last Talk after message 290 saves ST =
            // 2, and GameStart then leaves the lobby.
            LobbyTutorialTo10(h);
            Press(h, "Slot0");
            Tell(h, 281);
            Tell(h, 282);
            Press(h, "CardInfoClose");
            Tell(h, 283);
            Press(h, "StoreTab");
            Tell(h, 284);
            Press(h, "BuyNormal1");
            Tell(h, 285);
            Press(h, "CardBuyYes");
            Tell(h, 286);
            Press(h, "OpenBtn");
            Tell(h, 287);
            Press(h, "OpenOk");
            Tell(h, 288);
            Press(h, "BattleTab");
            Tell(h, 289);
            Tell(h, 290);
            h.Click("Talk");
            Assert.Equal(2, PlayerPrefs.GetInt("ST"));
            h.Click("GameStart");
            Assert.False(h.Active("Lobby"));
        }
    }

    [Fact]
    public void LobbyTutorialSkipsTheStoreWithLittleGold()
    {
        using (Harness h = new Harness())
        {
            LobbyTutorialTo10(h);
            // 98 gold is less than the 99 a normal pack costs (see the gold sum in the card pack
            // test). After Slot0 the tutorial jumps from message 281 straight to the battle tab
            // and message 289, with none of the store steps.
            DataManager.current.SetInt("GOLD", 98);
            Press(h, "Slot0");
            Assert.Equal(Msg(281), h.Text("MsgText"));
            Press(h, "BattleTab");
            Assert.Equal(Msg(289), h.Text("MsgText"));
        }
    }

    [Fact]
    public void RankServerChecksVersionAndLoadsThePlayer()
    {
        using (Harness h = new Harness())
        {
            // Saved SN 5, ID "Tester" and rating 30 are what the rank server is told when the
            // lobby starts.
            h.Player(5, "Tester", 30);
            h.Lobby();
            // The rating has been reported, so the saved value is back at 0. The reported 30
            // points are what raised gold from 1000 to 1003.
            Assert.Equal(0, PlayerPrefs.GetInt("Rating"));
            Assert.Equal(1, DataManager.current.GetInt("MyRank"));
            Assert.Equal(Msg(20) + " 1" + Msg(35), h.Text("RankText"));
            Assert.Equal("Tester", h.Text("IDText"));
            Assert.Equal("1003", h.Text("GoldText"));     // a tenth of the reported 30 points
            Assert.Equal("1000", h.Text("GemText"));
            Assert.Equal("1/5", h.Text("DayText"));
            Assert.Equal("수령가능", h.Text("NormalPackTime"));
            Assert.True(h.Active("NormalPackBtn") && h.Active("GoldPackBtn"));
            Assert.True(HoldingCard.current.CheckCard(100));

            // A server of another version answers 1: the message, the store address, quit.
            h.Server.Version = 2;
            h.Load(1);
            Assert.True(h.Until(() => h.Active("MsgText") && h.Text("MsgText") == "Client version does not match the game server version"));
            // 4.1 s at Dt 0.02 is 205 frames, just past the 4 seconds the message stays before
            // quit is asked for.
            h.Step(4.1f);
            Assert.True(EngineHost.QuitRequested);
        }
    }

    [Fact]
    public void LobbyRankingsFillRowsAndWait120Seconds()
    {
        using (Harness h = new Harness())
        {
            h.Player(5, "Tester", 30);
            h.Lobby();
            h.Click("RankTab");
            // With one known player, both top rows show the same player, rank 1 and rating 30.
            Assert.True(h.Until(() => h.Active("TopRow1")));
            Assert.Equal(new[] { "1", "Tester", "30" }, new[] { h.Text("TopRank0"), h.Text("TopName0"), h.Text("TopRating0") });
            Assert.Equal(new[] { "1", "Tester", "30" }, new[] { h.Text("TopRank1"), h.Text("TopName1"), h.Text("TopRating1") });
            h.Click("NearRankBtn");
            Assert.True(h.Until(() => h.Active("NearRow1")));
            Assert.False(h.Active("TopRankList"));
            // The near list's second row shows rank 10.
            Assert.Equal("10", h.Text("NearRank1"));

            h.Click("TopRankBtn");
            // Going back within a second uses the kept list: still one RANK_LIST_REQ.
            h.Step(1f);
            Assert.Equal(1, h.Requests("RANK_LIST_REQ"));
            Assert.True(h.Active("TopRankList"));
            // Pass moves 120 game seconds in one frame, so the next press of TopRankBtn asks the
            // server again.
            h.Pass(120f);
            h.Click("TopRankBtn");
            Assert.True(h.Until(() => h.Requests("RANK_LIST_REQ") == 2));
        }
    }

    [Fact]
    public void WeeklyRewardOnce()
    {
        using (Harness h = new Harness())
        {
            h.Player(5, "Tester", 30);
            h.Lobby();
            h.Click("RankTab");
            h.Click("RankRewardBtn");
            Assert.True(h.Until(() => h.Active("RankRewardWindow")));
            // Rank 1 pays 3000 gold and 300 gem: 1003 + 3000 = 4003 and 1000 + 300 = 1300.
            Assert.Equal("최종 랭킹 : 1위\n골드 보상 : 3000\n젬   보상 : 300", h.Text("RankRewardText"));
            Assert.Equal(4003, DataManager.current.GetInt("GOLD"));
            Assert.Equal(1300, DataManager.current.GetInt("Gem"));
            h.Click("RankRewardOk");
            h.Click("RankRewardBtn");
            // A second claim in the same week gets message 319 and no reward.
            Assert.Equal(Msg(319), h.Text("MsgText"));
        }
    }

    [Fact]
    public void CouponRefusedThenServerAnswers()
    {
        using (Harness h = new Harness())
        {
            h.Player(5, "Tester", 30);
            h.Lobby();
            h.Click("CouponBtn");
            h.Type("CouponInput", "NOT-A-CODE");
            h.Click("CouponSend");
            // An unlisted code is refused with message 313 before anything is sent.
            Assert.Equal(Msg(313), h.Text("MsgText"));

            // Behind the code check (no code ships): what SendSuc sends for a listed code.
            CPacketSender.COUPON_REQ_SEND();
            Assert.True(h.Until(() => h.Text("MsgText") == Msg(315)));
            Assert.Equal(1803, DataManager.current.GetInt("GOLD"));
            Assert.Equal(1, PlayerPrefs.GetInt("CouponS"));
            // With CouponS saved, the button answers message 314 without a request.
            h.Click("CouponSend");
            Assert.Equal(Msg(314), h.Text("MsgText"));
            // Closing the popup first lets the next Until tell when the server's own answer opens
            // it again.
            h.Click("MsgOk");
            CPacketSender.COUPON_REQ_SEND();
            Assert.True(h.Until(() => h.Active("MsgPopup")));
            Assert.Equal(Msg(314), h.Text("MsgText"));
            // The server's second answer is also 314, and gold stays at 1803.
            Assert.Equal(1803, DataManager.current.GetInt("GOLD"));
        }
    }

    [Fact]
    public void CardPackBoughtOpenedOrRefused()
    {
        using (Harness h = new Harness())
        {
            h.Player(5, "Tester", 30);
            h.Lobby();
            h.Click("StoreTab");
            h.Click("BuyNormal1");
            // The confirmation shows message 250 before anything is paid.
            Assert.Equal(Msg(250), h.Text("BuyMsg"));
            h.Click("CardBuyYes");
            Assert.True(h.Until(() => h.Active("OpenBtn")));
            // A short wait lets the open window fill in its count.
            h.Step(0.2f);
            Assert.Equal("1/1", h.Text("OpenCount"));
            h.Click("OpenBtn");
            Assert.Equal("0/1", h.Text("OpenCount"));
            // The drawn card's id is the number after "character/" in the shown sprite's name.
            int card = int.Parse(Host.Find("OpenHero").GetComponent<Image>().sprite.name.Substring("character/".Length));
            bool duplicate = DefaultCards.Contains(card);
            // A duplicate pays (1 + grade) × 10 gold, with message 127 instead of 126.
            string expected = duplicate ? Msg(127) + " +" + (1 + SkillManager.current.GetSkillGrade(card)) * 10 + "G" : Msg(126);
            Assert.Equal(expected, h.Text("OpenText"));
            Assert.Equal(SkillManager.current.GetSkillGradeText(card), h.Text("OpenGrade"));
            h.Step(1f);
            // The new-card mark shows only for a card not owned before, and only after a second.
            Assert.Equal(!duplicate, h.Active("CardNew"));
            h.Click("OpenOk");
            Assert.True(HoldingCard.current.CheckCard(card));
            // Grades are id % 5 (see the rule tests). Every default id is a multiple of 5, so a
            // duplicate pays 10: 1003 − 99 + 10 = 914. A new card leaves 904.
            int gold = 1003 - 99 + (duplicate ? (1 + card % 5) * 10 : 0);
            Assert.Equal(gold.ToString(), h.Text("GoldText"));

            h.Click("BuySuper10");
            h.Click("CardBuyYes");
            Assert.True(h.Until(() => h.Active("MsgPopup")));
            // Ten super packs are refused with message 125; the popup opens once the server
            // answers.
            Assert.Equal(Msg(125), h.Text("MsgText"));

            // The play bonus after five reported plays: a card and 10 Gem.
            CRankTitle rank = Host.Find("RankServer").GetComponent<CRankTitle>();
            // The lobby's own report at start made the first play (DayText showed 1/5), so these
            // four make five.
            for (int i = 0; i < 4; i++)
            {
                // Each report puts the saved rating back to 0, so it is set again before every
                // send.
                PlayerPrefs.SetInt("Rating", 10);
                rank.SEND_END_GAME_REQ();
            }
            rank.SEND_MY_RANK_REQ();
            h.Click("BattleTab");
            Assert.True(h.Until(() => h.Active("DayRewardBtn")));
            h.Click("DayRewardBtn");
            // The bonus adds 10 gem (1000 → 1010). Show() is printed if the wait fails.
            Assert.True(h.Until(() => h.Text("GemText") == "1010"), h.Show());

            // The bonus card is opened and closed before the free normal pack is claimed.
            h.Click("OpenBtn");
            h.Step(1f);
            h.Click("OpenOk");
            h.Click("NormalPackBtn");
            // Claiming the free pack starts an 8:00 wait and hides its button.
            Assert.Equal("8:00", h.Text("NormalPackTime"));
            Assert.False(h.Active("NormalPackBtn"));

            // Whole hours left (3 h, 24 h) are still waiting.
            CPacket times = CPacket.create((short)GameServer.PROTOCOL.MY_RANK_REQ);
            times.push(0);
            times.push(10);
            times.push(0L);
            times.push(TimeSpan.FromHours(3).Ticks);
            times.push(TimeSpan.FromHours(24).Ticks);
            rank.on_recv(new CPacket(times.to_array()));
            // Whole hours show the minutes without padding: "3:0", not "3:00".
            Assert.Equal(("3:0", "24:0"), (h.Text("NormalPackTime"), h.Text("GoldPackTime")));
            Assert.False(h.Active("NormalPackBtn") || h.Active("GoldPackBtn"));
        }
    }

    [Fact]
    public void CardCollectionListsMarksAndFilters()
    {
        using (Harness h = new Harness())
        {
            h.Lobby();
            h.Click("CardTab");
            h.Click("ListTab");
            // 8 of the 205 cards are owned. Each has a row, and each row carries the in-deck mark,
            // since all eight are in the deck.
            Assert.Equal(Msg(43) + ":8/205", h.Text("CardCount"));
            Assert.Equal(8, Host.ActiveObjects().Count(o => o.name == "CardRow(Clone)"));
            Assert.Equal(8, Host.ActiveObjects().Count(o => o.name == "CardUsed"));
            Assert.Equal(Msg(44), Host.Find("CardSort").GetComponent<Dropdown>().options[0].text);

            // Picking option 1 filters to property 1 and saves the choice as CS.
            h.Type("CardSort", "1");
            // One more frame so the list is rebuilt before rows are counted.
            h.Frame();
            int[] physical = DefaultCards.Where(c => SkillManager.current.GetSkillProperty(c) == 1).ToArray();
            Assert.Equal(physical.Length, Host.ActiveObjects().Count(o => o.name == "CardRow(Clone)"));
            Assert.Equal(1, PlayerPrefs.GetInt("CS"));
        }
    }

    [Fact]
    public void DeckEditingOnANewInstallIsKeptAfterARestart()
    {
        using (Harness h = new Harness())
        {
            h.Lobby();
            h.Click("CardTab");
            h.Click("DeckTab");
            Assert.True(Host.Find("Deck1").GetComponent<Toggle>().isOn);
            Assert.Equal(DefaultCards, CardManager.current.GetCard());

            // Slot 2 holds card 10 (DefaultCards[2]), and the info window shows that card's data.
            h.Click("Slot2");
            SkillData card = SkillManager.current.GetSkill(10);
            Assert.Equal(card.Name, h.Text("InfoName"));
            Assert.Equal(card.Time.ToString(), h.Text("InfoTime"));
            Assert.Equal(card.Detail, h.Text("InfoDetail"));
            Assert.Equal(SkillManager.current.GetSkillGradeText(10), h.Text("InfoGrade"));
            h.Click("CardChange");
            // Row 7 of the list is card 100, the last owned card.
            h.Click("CardRow(Clone)#7");
            Assert.Equal(SkillManager.current.GetSkill(100).Name, h.Text("InfoName"));
            h.Click("CardUse");
            // Using a card already in the deck swaps the two: 100 moves to slot 2 and 10 to slot
            // 7. They are saved as Slot02 and Slot07, deck 0 then slot.
            int[] edited = { 0, 5, 100, 15, 30, 45, 70, 10 };
            Assert.Equal(edited, CardManager.current.GetCard());
            Assert.Equal(100, PlayerPrefs.GetInt("Slot02"));
            Assert.Equal(10, PlayerPrefs.GetInt("Slot07"));
            Assert.False(h.Active("CardInfoWindow") || h.Active("CardListWindow"));

            // Resetting the engine while keeping the prefs file acts as a restart of the game.
            EngineHost.Reset();
            Scenes.Register();
            h.Lobby();
            h.Click("CardTab");
            h.Click("DeckTab");
            Assert.Equal(edited, CardManager.current.GetCard());
            // Deck 2 holds a card that is not owned: every deck is reset and deck 2 shows the defaults.
            h.Pref("Slot11", 3);
            h.Click("Deck2");
            Assert.Equal(1, PlayerPrefs.GetInt("SelectSlot"));
            Assert.Equal(DefaultCards, CardManager.current.GetCard());
        }
    }

    [Fact]
    public void GamePlayShowsTheBattleMenu()
    {
        using (Harness h = new Harness())
        {
            h.Lobby();
            h.Click("GameStart");
            StartGame game = Host.Find("Game").GetComponent<StartGame>();
            // After GameStart these lobby references are cleared.
            Assert.True(game.MainLobby == null && game.CuponObj == null && game.CuponWIN == null);
            Assert.True(h.Active("BattleMenu"));
            // The battle music source plays clip sound12 as soon as the battle menu shows.
            AudioSource battle = Host.Find("Battle1").GetComponent<AudioSource>();
            Assert.Equal("sound12", battle.clip.name);
            Assert.True(battle.isPlaying);
        }
    }

    [Fact]
    public void SoundSettingsSavedAndRestored()
    {
        using (Harness h = new Harness())
        {
            h.Lobby();
            h.Click("MenuBtn");
            h.Click("MenuSound");
            // Mute pauses the AudioListener. The BGM slider sets the BGM source, the FX slider
            // sets Battle2, and Chat keeps volume 1.
            h.Click("MuteToggle");
            h.Type("BGMSlider", "0.25");
            h.Type("FxSlider", "0.5");
            Assert.True(AudioListener.pause);
            Assert.Equal(0.25f, Host.Find("BGM").GetComponent<AudioSource>().volume);
            Assert.Equal(0.5f, Host.Find("Battle2").GetComponent<AudioSource>().volume);
            Assert.Equal(1f, Host.Find("Chat").GetComponent<AudioSource>().volume);

            h.Click("MenuLobby");
            // Leaving through MenuLobby saves MT, BGM and FX.
            Assert.Equal(1, PlayerPrefs.GetInt("MT"));
            Assert.Equal(0.25f, PlayerPrefs.GetFloat("BGM"));
            Assert.Equal(0.5f, PlayerPrefs.GetFloat("FX"));
            // The pause flag belongs to the AudioListener and outlives the reset, so it is cleared
            // by hand. The assert after the restart then shows the saved MT put it back.
            AudioListener.pause = false;
            EngineHost.Reset();
            Scenes.Register();
            h.Lobby();
            Assert.True(AudioListener.pause);
            Assert.Equal(0.25f, SoundManager.current.BGMSlider.value);
            Assert.Equal(0.5f, Host.Find("FX").GetComponent<AudioSource>().volume);
        }
    }

    [Fact]
    public void LabelsFollowTheSystemLanguage()
    {
        // The harness sets LANG before the lobby is built, so the labels come out in Korean.
        using (Harness h = new Harness(lang: "ko_KR.UTF-8"))
        {
            h.Lobby();
            Assert.Equal("전투", h.Text("BattleTabLabel"));
            h.Click("StoreTab");
            h.Frame();
            Assert.Equal(Msg(4) + " " + Msg(25), h.Text("NormalPack"));
            Assert.Equal("10" + Msg(27), h.Text("BuyNormal10Label"));
            // Changing LANG later changes Msg at once, with no reload.
            System.Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
            Assert.Equal("戦闘", Msg(23));
            System.Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
            Assert.Equal("Battle", Msg(23));
        }
    }

    [Fact]
    public void MenusMessagesTipsAndReconnect()
    {
        using (Harness h = new Harness())
        {
            // With the server stopped, the lobby shows message 29 while it tries. After 5 seconds
            // it shows message 30 and the connect button.
            h.Server.Dispose();
            h.Pref("ST", 3);
            h.Load(1);
            h.Frame();
            Assert.Equal(Msg(29), h.Text("ServerConnectMsg"));
            Assert.False(h.Active("ConnectBtn"));
            h.Step(5f);
            Assert.Equal(Msg(30), h.Text("ServerConnectMsg"));
            Assert.True(h.Active("ConnectBtn"));

            // Escape opens the game menu and closes it again. MenuContinue closes it too.
            h.Key("escape");
            Assert.True(h.Active("GameMenu"));
            h.Key("escape");
            Assert.False(h.Active("GameMenu"));
            h.Click("MenuBtn");
            h.Click("MenuContinue");
            Assert.False(h.Active("GameMenu"));

            h.Click("Tip3");
            Assert.Equal(Msg(7), h.Text("TipTitle"));
            Assert.Equal(Msg(71), h.Text("TipText"));
            // Tip 3 shows messages 7 and 71 and the icon sprite tip/3.
            Assert.Equal("tip/3", Host.Find("TipIcon").GetComponent<Image>().sprite.name);
            h.Click("TipOk");
            Assert.False(h.Active("TipWindow"));

            TopUI top = TopUI.current;
            h.Click("ConnectBtn");
            // Connect reloads the scene, so TopUI.current is a new instance.
            Assert.NotSame(top, TopUI.current);
            h.Click("GameStart");
            h.Click("Tip12");
            Assert.Equal(Msg(84), h.Text("TipTitle"));
            Assert.Equal(Msg(85), h.Text("TipText"));
            h.Click("TipOk");
            h.Click("MenuBtn");
            h.Click("MenuQuit");
            Assert.True(EngineHost.QuitRequested);
        }
    }

    [Fact]
    public void GemPurchaseUnpaidOrUnvalidatedGivesNothing()
    {
        using (Harness h = new Harness())
        {
            h.Lobby();
            h.Click("StoreTab");
            // The restore button stays hidden on this platform.
            Assert.False(h.Active("RestoreBtn"));
            h.Click("BuyGem1");
            try
            {
                UnityPurchasing.TestPaid = true;
                h.Click("BuyGem2");
            }
            finally
            {
                UnityPurchasing.TestPaid = false;
            }
            h.Step(0.5f);
            Assert.Equal(1000, DataManager.current.GetInt("Gem"));
            Assert.Equal("1000", h.Text("GemText"));
            Assert.Equal(0, h.Requests("DB_ADDMONEY_REQ"));
        }
    }

    [Fact]
    public void RewardedAdGivesGold()
    {
        using (Harness h = new Harness())
        {
            h.Lobby();
            Assert.True(h.Active("AdButton"));
            h.Click("AdButton");
            Assert.True(h.Active("AdRewardWindow"));
            Assert.Equal(Msg(265), h.Text("AdRewardText"));
            // A finished ad adds 16 gold (1000 → 1016, then 1032) and sends one DB_ADDMONEY_REQ.
            Assert.Equal("1016", h.Text("GoldText"));
            Assert.True(h.Until(() => h.Requests("DB_ADDMONEY_REQ") == 1));
            Assert.Contains("code 3367", h.ServerLog);

            // The button comes back once an ad is ready, and a second ad pays again.
            h.Click("AdRewardOk");
            Assert.True(h.Until(() => h.Active("AdButton")));
            h.Click("AdButton");
            Assert.Equal("1032", h.Text("GoldText"));
            Assert.True(h.Until(() => h.Requests("DB_ADDMONEY_REQ") == 2));

            // A skipped ad pays nothing, and the button comes back.
            h.Click("AdRewardOk");
            Assert.True(h.Until(() => h.Active("AdButton")));
            // The result is set only for this ad and put back at once. A skipped ad pays nothing,
            // and gold stays at 1032.
            Advertisement.Result = ShowResult.Skipped;
            h.Click("AdButton");
            h.Frame();
            Advertisement.Result = ShowResult.Finished;
            Assert.True(h.Until(() => h.Active("AdButton")));
            Assert.Equal("1032", h.Text("GoldText"));
        }
    }
}
