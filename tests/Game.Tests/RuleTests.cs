// Rules the jobs rest on, through the game's own classes built directly (no scene builder).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so the constructor and Dispose bracket every test.
/// Components are built straight from their classes, and any error logged on the way fails the
/// test.
/// </summary>
public sealed class RuleTests : IDisposable
{
    /// <summary>
    /// A fresh temp prefs file for each test instance.
    /// </summary>
    readonly string prefs = Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid().ToString("N") + ".txt");
    /// <summary>
    /// The real error stream, put back in Dispose.
    /// </summary>
    readonly TextWriter console = Console.Error;
    readonly StringWriter log = new StringWriter();   // Debug.LogError, e.g. an exception swallowed in Awake

    public RuleTests()
    {
        // Redirected before the first component wakes, so errors logged in Awake are caught.
        Console.SetError(log);
        Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
        Environment.SetEnvironmentVariable("LANG", "en");
        EngineHost.Reset();
    }

    public void Dispose()
    {
        EngineHost.Reset();
        File.Delete(prefs);
        Console.SetError(console);
        // The check runs after the test body, so an error logged but swallowed fails the test even
        // when every assert passed.
        Assert.DoesNotContain("ERROR", log.ToString());
    }

    static GameObject Go(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name);
        // Made inactive before it gets a parent, so no component wakes early. SetParent with false
        // keeps the local position.
        if (!active) go.SetActive(false);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    static T Add<T>(Transform parent = null) where T : Component => Go(typeof(T).Name, parent).AddComponent<T>();

    // Made inactive, set up (unset public UI, GameObject and Transform fields get a child), then activated: Awake sees the fields.
    static T Wake<T>(Action<T> setup = null, Transform parent = null, bool activate = true) where T : Component
    {
        // The object starts inactive, so Awake runs only on activation, after setup and the
        // filling below.
        T c = Go(typeof(T).Name, parent, false).AddComponent<T>();
        // Setup runs first, and the fields it sets are skipped by the loop.
        setup?.Invoke(c);
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(c) != null) continue;
            Type t = f.FieldType;
            // Each missing field gets a child named after the field. UI component fields get a new
            // child with that component added.
            if (t == typeof(GameObject)) f.SetValue(c, Go(f.Name, c.transform));
            else if (t == typeof(Transform)) f.SetValue(c, Go(f.Name, c.transform).transform);
            else if (t.Namespace == "UnityEngine.UI" && typeof(Component).IsAssignableFrom(t)) f.SetValue(c, Go(f.Name, c.transform).AddComponent(t));
        }
        // Leaving it inactive lets the caller add components or use the object as a prefab (see
        // the chart row).
        if (activate) c.gameObject.SetActive(true);
        return c;
    }

    static Text[] Texts(int n) => Enumerable.Range(0, n).Select(_ => Add<Text>()).ToArray();
    static Button[] Buttons(Component panel) => Enumerable.Range(0, 3).Select(_ => Add<Button>(panel.transform)).ToArray();
    /// <summary>
    /// The first direct child with that name. First throws when there is none.
    /// </summary>
    static Transform Child(Component c, string n) => Enumerable.Range(0, c.transform.childCount).Select(c.transform.GetChild).First(t => t.name == n);

    static void Sound() => Wake<SoundManager>(s =>
    {
        // 5 audio sources and 17 clips for SoundManager.
        s.AudioArray = Enumerable.Range(0, 5).Select(_ => Add<AudioSource>()).ToArray();
        s.SoundArray = Enumerable.Range(0, 17).Select(_ => new AudioClip()).ToArray();
    });

    static BattleData Fighter(float hp, float nd, float md, int nar, int mar)
    {
        // The template that damage and heal popups are made from.
        GameObject popup = Go("DamageText");
        popup.AddComponent<Text>();
        popup.AddComponent<DamageText>();
        BattleData b = Wake<BattleData>(d =>
        {
            d.gameObject.AddComponent<Image>();
            d.gameObject.AddComponent<Animator>();
            d.dmText = popup;
            d.CharInfoPrint = Wake<BattleCharInfo>(i => i.InfoText = Texts(4));
            d.HitEffecter = Wake<HitEffect>(h => h.gameObject.AddComponent<Animator>());
        });
        // Health, physical and magic damage, then physical and magic armour, in that order.
        b.Initialized(hp, nd, md, nar, mar);
        return b;
    }

    /// <summary>
    /// The newest popup is the last child under DmPos.
    /// </summary>
    static string LastPopup(BattleData b) => b.DmPos.GetChild(b.DmPos.childCount - 1).GetComponent<Text>().text;
    static void Hp(double expected, BattleData b) => Assert.Equal(expected, b.GetHp(), 0.001);
    static SkillData Sk(float data, float data2 = 0) => new SkillData { data = data, data2 = data2 };

    [Fact]
    public void SkillManager_TypesGradesAndCards()
    {
        Wake<LanguageMgr>();
        SkillManager sm = Wake<SkillManager>();

        int[] ids = { 0, 5, 10, 15, 20, 25, 30, 35, 50, 70, 87, 135, 145, 155, 185, 199, 204, 205, -1 };
        int[] props = { 1, 2, 3, 7, 4, 5, 6, 4, 1, 7, 2, 1, 4, 7, 4, 1, 2, 0, 0 };
        // 205 and −1 are outside the card range and give property 0.
        Assert.Equal(props, ids.Select(sm.GetSkillProperty));

        // Every id from 0 to 204 has grade id % 5. For example 87 → 2 (RARE) and 38 → 3 (EPIC).
        for (int id = 0; id < 205; id++) Assert.Equal(id % 5, sm.GetSkillGrade(id));
        Assert.Equal(new[] { "COMMON", "NORMAL", "RARE", "EPIC", "LEGEND" }, new[] { 0, 6, 87, 38, 204 }.Select(sm.GetSkillGradeText));
        Assert.Equal(new[] { Color.grey, Color.white, new Color(1, 0.45f, 0.06f), new Color(0.1f, 0, 1), new Color(0.3f, 1, 1) },
            new[] { 5, 11, 87, 38, 204 }.Select(sm.GetSkillGradecColor));

        SkillData card = sm.GetSkill(0);
        Assert.Equal((SKILLTYPE.NDAMAGE, 1, "Physical attack!", "Give 100% of physical damage"), (card.Type, card.Time, card.Name, card.Detail));
        SkillData none = sm.GetSkill(205);
        // 205 is past the last card: type END, time 2, no name.
        Assert.Equal((SKILLTYPE.END, 2, null, null), (none.Type, none.Time, none.Name, none.Detail));
    }

    [Fact]
    public void BattleData_DamageArmourAndDeath()
    {
        Wake<LanguageMgr>();
        Sound();
        // a has 500 hp, 50 physical, 40 magic, 10 physical armour, 5 magic armour. b has 400, 30,
        // 60, 20, 10.
        BattleData a = Fighter(500, 50, 40, 10, 5), b = Fighter(400, 30, 60, 20, 10);

        Assert.True(b.NTakeDamage(a, Sk(1)));              // 50 - 20*1.3 = 24
        Hp(376, b);
        Assert.Equal(("-24", "376/400"), (LastPopup(b), b.HpText.text));
        Assert.True(b.MTakeDamage(a, Sk(2)));              // 40*2 - 10*1.3 = 67
        Hp(309, b);
        Assert.True(b.NPTakeDamage(a, Sk(1, 0.5f)));       // 50 - 20*0.5*1.3 = 37
        Hp(272, b);
        // Damage below zero counts as 0 and still returns true.
        Assert.True(a.NTakeDamage(b, Sk(0.2f)));           // 6 - 13 < 0 -> 0
        Hp(500, a);

        // A killing hit returns false, leaves health below zero and hides the health slider.
        Assert.False(b.MTakeDamage(a, Sk(10)));            // 400 - 13 = 387 > 272: dies
        Hp(-115, b);
        Assert.False(b.HpSlider.gameObject.activeSelf);
        Assert.False(b.NTakeDamage(a, Sk(1)));             // a dead fighter takes no more
        Hp(-115, b);
        Assert.False(EngineHost.QuitRequested);            // health shadow kept in step
    }

    [Fact]
    public void BattleData_HealAndDrain()
    {
        Wake<LanguageMgr>();
        Sound();
        BattleData a = Fighter(500, 50, 40, 10, 5), b = Fighter(400, 30, 60, 20, 10);

        b.NTakeDamage(a, Sk(1));                           // 376
        b.MTakeDamage(a, Sk(2));                           // 309
        // MAXHeal adds a share of max health. SPHEAL adds a share of the health that is missing.
        b.MAXHeal(Sk(0.2f));                               // + 0.2*400 = 80
        Hp(389, b);
        Assert.Equal(("+80", "389/400"), (LastPopup(b), b.HpText.text));
        b.SPHEAL(Sk(0.5f));                                // + 0.5*(400-389) = 5.5
        Hp(394.5, b);
        b.MAXHeal(Sk(0.2f));                               // clamped at max
        Hp(400, b);

        a.MTakeDamage(b, Sk(1));                           // 60 - 5*1.3 = 53.5 -> 446.5
        // NTakeDamageCON gives the attacker data2 of the damage dealt: 24 × 0.5 = 12.
        Assert.True(b.NTakeDamageCON(a, Sk(1, 0.5f)));     // b -24, a +12
        Hp(376, b); Hp(458.5, a);
        Assert.True(b.TakeMaxHPVoming(a, Sk(0.1f)));       // b gives 0.1 of its max (40) to a
        Hp(336, b); Hp(498.5, a);
        b.TakeMaxHPVoming(a, Sk(0.1f));                    // a clamped at its max
        Hp(296, b); Hp(500, a);

        // The victim loses data2 of its current health (296 → 148). The attacker pays data times
        // its own max (1.5 × 500 = 750), which kills it.
        Assert.False(b.TakeMaxHPMVoming(a, Sk(1.5f, 0.5f)));   // b loses half, a pays 1.5 of its max and dies
        Hp(148, b); Hp(-250, a);
        Assert.False(a.HpSlider.gameObject.activeSelf);
    }

    [Fact]
    public void BattleData_BuffsApplyAndExpire()
    {
        Wake<LanguageMgr>();
        Sound();
        BattleData a = Fighter(500, 50, 40, 10, 5), b = Fighter(400, 30, 60, 20, 10);

        // Buff values are cut to whole numbers toward zero: 2.7 → +2, −4.5 → −4.
        a.AddBuff(new BuffData { type = BATTLESTAT.NARMOR, BuffTime = 2, data = 2.7f });   // +2
        b.AddBuff(new BuffData { type = BATTLESTAT.MARMOR, BuffTime = 1, data = -4.5f });  // -4
        Assert.Equal((12f, 10f, 6f), (a.GetTotal(BATTLESTAT.NARMOR), a.GetBaseState(BATTLESTAT.NARMOR), b.GetTotal(BATTLESTAT.MARMOR)));
        // InfoText[2] shows physical armour with the buff.
        Assert.Equal("12", a.CharInfoPrint.InfoText[2].text);
        Assert.Equal(LanguageMgr.current.GetMsg(50) + " " + LanguageMgr.current.GetMsg(152) + "!", LastPopup(b));

        // Damage uses the buffed totals, not the base stats.
        a.NTakeDamage(b, Sk(1));                           // 30 - 12*1.3 = 14.4
        b.MTakeDamage(a, Sk(1));                           // 40 - 6*1.3 = 32.2
        Hp(485.6, a);
        Hp(367.8, b);

        // A buff lasts BuffTime turns: b's 1-turn buff is gone after one Turn, and a's 2-turn buff
        // after two.
        a.Turn(); b.Turn();
        Assert.Equal((12f, 10f), (a.GetTotal(BATTLESTAT.NARMOR), b.GetTotal(BATTLESTAT.MARMOR)));
        a.Turn();
        Assert.Equal(10f, a.GetTotal(BATTLESTAT.NARMOR));
    }

    [Fact]
    public void HoldingCard_OwnershipBitsAndCount()
    {
        Wake<LanguageMgr>();
        Wake<SkillManager>();
        Wake<ImgManager>(i => i.SpriteArray = new Sprite[0]);
        Wake<DataManager>();
        // The card prefab stays inactive, and HoldingCard clones it for each owned card.
        HoldingCard hc = Wake<HoldingCard>(h => h.CardPrefab = Wake<CardContant>(activate: false).gameObject);
        Wake<CardManager>(c =>
        {
            c.BtnList = new[] { Add<Toggle>() };
            c.BaseSlotList = Go("BaseSlotList", c.transform).transform;
            // Eight base slots for the deck.
            for (int i = 0; i < 8; i++) Wake<BaseCardSlot>(parent: c.BaseSlotList);
        });

        // card i is bit (i % 64) + 1 of word i / 64: cards 0, 5, 71, 204
        hc.RecvCardList(new[] { (1L << 1) | (1L << 6), 1L << 8, 0L, 1L << 13 });

        // Card 71 is bit 8 of word 1 (64 + 7). Card 204 is bit 13 of word 3 (192 + 12).
        Assert.Equal(new[] { true, true, true, true, false, false }, new[] { 0, 5, 71, 204, 1, 70 }.Select(hc.CheckCard));
        Assert.Equal("Found:4/205", hc.GetCardText.text);
        // Rows come in id order, and each shows its grade: 71 % 5 = 1 is NORMAL.
        Assert.Equal(new[] { "COMMON", "COMMON", "NORMAL", "LEGEND" },
            Enumerable.Range(0, 4).Select(i => hc.CardListChild.GetChild(i).GetComponent<CardContant>().GradeText.text));
    }

    [Fact]
    public void ChartBtn_BuySellAndAveragePrice()
    {
        Wake<LanguageMgr>();
        Sound();
        DataManager data = Wake<DataManager>();
        TopUI top = Wake<TopUI>(t => t.Gradeimage = Enumerable.Range(0, 8).Select(_ => new Sprite()).ToArray());
        // The inactive row, with its Toggle and buy and sell panels, is the prefab ChartManager
        // clones for each coin.
        ChartBtn row = Wake<ChartBtn>(activate: false);
        row.gameObject.AddComponent<Toggle>();
        Wake<BuyBtnSetting>(s => s.BuyBtn = Buttons(s), row.transform, false);
        Wake<SellBtnSetting>(s => s.SellBtn = Buttons(s), row.transform, false);
        ChartManager chart = Wake<ChartManager>(m => { m.IconImage = new[] { new Sprite(), new Sprite() }; m.ChartBtnPrefab = row.gameObject; });

        ChartBtn coin = chart.ChartList.GetChild(0).GetComponent<ChartBtn>();
        string Aver(int n, int value, int aver) => n + "ea(" + value + "G),AP:" + aver + "G";
        data.SetInt("Money", 950);
        chart.SetPrice(0, 100);                            // 50 -> 100
        Assert.Equal("50ea(100)%", coin.TransPercent.text);

        Transform buy = Child(coin, "BuyBtnSetting");
        buy.gameObject.SetActive(true);                    // 1, 10, 1 at 100G with 950G
        // With 950 gold at 100 each, the ten-unit button is off because 1000 is more than 950.
        Assert.Equal(new[] { true, false, true }, buy.GetComponent<BuyBtnSetting>().BuyBtn.Select(x => x.interactable));

        coin.BuyItem(1);
        Assert.Equal((850, 1, Aver(1, 100, 100)), (data.GetInt("Money"), data.GetInt("item0"), coin.AverPrice.text));
        chart.SetPrice(0, 200);
        // The whole-units count is 850 / 200 = 4. The average is (100 + 4 × 200) / 5 = 180.
        coin.BuyItem(100);                                 // all in: 850 / 200 = 4 units
        Assert.Equal((50, 5, Aver(5, 1000, 180)), (data.GetInt("Money"), data.GetInt("item0"), coin.AverPrice.text));
        Assert.Equal(1000, chart.GetTotalPrice());
        coin.BuyItem(1);                                   // cannot pay: nothing changes
        Assert.Equal((50, 5), (data.GetInt("Money"), data.GetInt("item0")));

        Transform sell = Child(coin, "SellBtnSetting");
        sell.gameObject.SetActive(true);
        // Five units are held, so selling ten is off.
        Assert.Equal(new[] { true, false, true }, sell.GetComponent<SellBtnSetting>().SellBtn.Select(x => x.interactable));
        coin.SellItem(2);                                  // paid at the current price, average kept
        Assert.Equal((450, 3, Aver(3, 600, 180)), (data.GetInt("Money"), data.GetInt("item0"), coin.AverPrice.text));
        coin.SellItem(100);                                // sell all: average cleared
        // Selling 100 sells the 3 left at 200: 450 + 600 = 1050, and the average is cleared.
        Assert.Equal((1050, 0, Aver(0, 0, 0)), (data.GetInt("Money"), data.GetInt("item0"), coin.AverPrice.text));
        Assert.Equal(("1050", "-100"), (top.GameMoneyText.text, top.CoinTotalText.text));
        // The second coin was never priced, so it keeps its starting price of 50.
        Assert.Equal(50, chart.GetCoinPrice(1));
    }

    [Fact]
    public void PlayerInfo_StatSums()
    {
        DataManager data = Wake<DataManager>();
        Wake<ItemDataManager>();
        EquipManager equip = Wake<EquipManager>();
        // The inventory counts are item0 = 1 up to item4 = 5, set before the items are equipped.
        for (int i = 0; i < 5; i++) data.SetInt("item" + i, i + 1);
        // items: 6 nd 100; 13 nd 70 md 30; 34 nar 100; 56 hp 3; 69 hp 70 nd 30 md 30; HEAD stays empty
        equip.SetEquipData(ITEMTYPE.WEAPON, 6);
        equip.SetEquipData(ITEMTYPE.ARM, 13);
        equip.SetEquipData(ITEMTYPE.BODY, 34);
        equip.SetEquipData(ITEMTYPE.REG, 56);
        equip.SetEquipData(ITEMTYPE.ACC, 69);

        PlayerInfo p = Wake<PlayerInfo>(x => x.InfoDraw = Wake<BattleCharInfo>(i => i.InfoText = Texts(4)));

        // hp 115 + 73*6 + 5*8, nd 5 + 200 + 1, md 5 + 60 + 2, nar 1 + 100 + 3, mar 1 + 0 + 4
        Assert.Equal((593, 206, 67, 104, 5), (p.GetMaxHp(), p.GetDamage(), p.GetMDamage(), p.GetNArmor(), p.GetMArmor()));
        // Health starts full, at the summed max.
        Assert.Equal("593/593", p.HpText.text);
        Assert.Equal(new[] { "206", "67", "104", "5" }, p.InfoDraw.InfoText.Select(t => t.text));
    }

    [Fact]
    public void CPacketSender_CheckListMasksWords()
    {
        // Whole listed words become "*", while a listed spelling inside a word has letters
        // replaced.
        Assert.Equal("너 *", CPacketSender.CheckList("너 시발"));
        Assert.Equal("watch * now", CPacketSender.CheckList("watch porno now"));
        Assert.Equal("Fxxk off", CPacketSender.CheckList("Fuck off"));
    }

    [Fact]
    public void CRankTitle_VersionCheckOverLoopback()
    {
        // Port 0 lets the system pick a free port. The variables below point the rank connection
        // at it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "127.0.0.1");
            Environment.SetEnvironmentVariable("GAME_RANK_PORT", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            MsgWindow msg = Wake<MsgWindow>();
            // Hidden first, so its showing later can only come from the server's reply.
            msg.MSGWindow.SetActive(false);
            CRankTitle rank = Wake<CRankTitle>(r => r.ServerType = 0);

            EngineHost.Frame(0.01f);                       // Start: connects to the rank port
            // Waits up to 5 seconds for the client's connect.
            Assert.True(SpinWait.SpinUntil(listener.Pending, 5000));
            using TcpClient peer = listener.AcceptTcpClient();
            NetworkStream stream = peer.GetStream();
            stream.ReadTimeout = 5000;
            EngineHost.Frame(0.01f);                       // Update: on_connected sends CHECK_VER_REQ(1)
            // 4 length bytes, then a 2-byte id and a 4-byte field. BitConverter reads them in the
            // machine's byte order.
            byte[] frame = new byte[10];                   // length 6, then short id and int field
            stream.ReadExactly(frame);
            // GameServer.PROTOCOL is in both Game and GameServer, so it is looked up in Game
            short checkVer = (short)Enum.Parse(typeof(CRankTitle).Assembly.GetType("GameServer.PROTOCOL"), "CHECK_VER_REQ");
            Assert.Equal((6, checkVer, 1), (BitConverter.ToInt32(frame, 0), BitConverter.ToInt16(frame, 4), BitConverter.ToInt32(frame, 6)));

            stream.Write(frame);                           // the reply has the same bytes: CHECK_VER_REQ(1), versions differ
            // Up to 1000 tries about 5 ms apart, each with a frame, so the reply gets handled.
            for (int i = 0; i < 1000 && !msg.MSGWindow.activeSelf; i++)
            {
                Thread.Sleep(5);
                EngineHost.Frame(0.001f);
            }
            Assert.True(msg.MSGWindow.activeSelf);
            Assert.Equal("Client version does not match the game server version", msg.MsgText.text);
            // Disconnected before finally stops the listener.
            rank.OnDisConnectServer();
        }
        finally
        {
            listener.Stop();
        }
    }
}
