// Host example: builds the battle menu part of scene 1 (StartGame.BattleMenu, inactive until
// GamePlay). Children in waking order: IDSetting (with the login server) and the main server, the
// match (MainGame), the market, the player's stats, the battle, the enemy, the ranking, the chat, the
// shop, the equipment panel, the item offer, the bottom menu, the battle-menu tutorial and the
// battle visuals. Managers that packets reach stay active; the bottom tabs show their views.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class BattleMenuBuilder
{
    static readonly string[] Stats = { "Atk", "MAtk", "Def", "MDef" };

    /// <summary>Fills the (inactive) battle menu root; lobby is the lobby's objects it refers to.</summary>
    public static void Build(Transform battleMenu, LobbyRefs lobby)
    {
        Transform b = battleMenu;
        Transform prefabs = Ui.Obj("BattlePrefabs", b, false).transform;

        CRankTitle main = Account(b);
        MainGame game = Match(b);

        // Market: ten coin rows (0-4 the stats, 5-9 the shop coins) with a 40 s price timer.
        ChartManager chart = Ui.Add<ChartManager>("Market", b);
        GameObject marketView = Ui.Obj("MarketView", chart.transform, false);
        chart.IconImage = Ui.Sprites("coin/", 10);
        chart.ChartBtnPrefab = ChartRow(prefabs);
        chart.ChartList = Ui.Obj("ChartList", marketView.transform).transform;
        chart.ChartList.gameObject.AddComponent<ToggleGroup>().allowSwitchOff = true;
        Make.Label("RefreshLabel", marketView.transform, 144);
        chart.TimerSlider = Ui.Slider("PriceTimer", marketView.transform);
        chart.TimerText = Ui.Text("PriceTimerText", marketView.transform);

        // The player's hit points and stats; its OnEnable opens the team picker.
        PlayerInfo player = Ui.Add<PlayerInfo>("PlayerInfo", b);
        player.HpSlider = Ui.Slider("PlayerHp", player.transform);
        player.HpText = Ui.Text("PlayerHpText", player.transform);
        player.InfoDraw = StatTexts("Player", player.transform);

        // Tips 5-13 beside what they explain: the two timers, the top bar's rank, the four stats
        // (8-11), the top bar's money and holdings.
        Scene1.TipButton("Tip5", game.transform, lobby.Tip, 5);
        Scene1.TipButton("Tip6", game.transform, lobby.Tip, 6);
        Scene1.TipButton("Tip7", b, lobby.Tip, 7);
        for (int i = 8; i <= 11; i++)
        {
            Scene1.TipButton("Tip" + i, player.transform, lobby.Tip, i);
        }
        Scene1.TipButton("Tip12", b, lobby.Tip, 12);
        Scene1.TipButton("Tip13", b, lobby.Tip, 13);

        BattleManager battle = Battle(b, prefabs);
        player.TemSelecter = battle.TeamWindow.gameObject;
        Ui.Add<EnemyInfo>("EnemyInfo", b);

        RankManager rank = Ranking(b, prefabs);
        ChatManager chat = Chat(b, prefabs, main);
        ShopManager shop = Shop(b);
        ItemInfoUI items = Equipment(b);
        battle.DropWindow = Offer(b);

        // Bottom menu: one tab a view; badges 1-3 of the lobby's NewImageManager go onto their tabs.
        MainManu menu = Ui.Add<MainManu>("MainManu", b);
        menu.TBTMGroup = menu.gameObject.AddComponent<ToggleGroup>();
        battle.BottomMenu = menu;
        Toggle infoTab = Make.Tab("InfoTab", menu.transform, menu.TBTMGroup, items.gameObject, 105);
        Toggle marketTab = Make.Tab("MarketTab", menu.transform, menu.TBTMGroup, marketView, 106, () => lobby.NewImages.DisableNewImage(3));
        Make.Tab("ShopTab", menu.transform, menu.TBTMGroup, shop.gameObject, 22);
        Toggle rankTab = Make.Tab("RankTab", menu.transform, menu.TBTMGroup, rank.transform.GetChild(0).gameObject, 20, () => lobby.NewImages.DisableNewImage(2));
        Toggle chatTab = Make.Tab("ChatTab", menu.transform, menu.TBTMGroup, chat.transform.GetChild(0).gameObject, 107, () => lobby.NewImages.DisableNewImage(1));
        lobby.NewImages.ObjArray[1].transform.SetParent(chatTab.transform, false);
        lobby.NewImages.ObjArray[2].transform.SetParent(rankTab.transform, false);
        lobby.NewImages.ObjArray[3].transform.SetParent(marketTab.transform, false);

        // The battle-menu tutorial (ST 2): team, market (twice), my info, ranking.
        TutoRealOpener opener = Ui.Add<TutoRealOpener>("Tuto2", b);
        opener.Index = 2;
        TalkManager talk = Scenes.Talk(opener.transform, false);
        talk.name = "BattleTalk";
        opener.TalkObj = talk.gameObject;
        BlindClicker blind = Ui.Add<BlindClicker>("BattleBlind", opener.transform, false);
        blind.Talkmanage = talk;
        talk.TutoClick = blind;
        Component[] targets = { battle.TeamWindow.transform.GetChild(0), marketTab, infoTab, rankTab };
        talk.Scene3BtnArray = new RectTransform[targets.Length];
        for (int i = 0; i < targets.Length; i++)
        {
            talk.Scene3BtnArray[i] = (RectTransform)targets[i].transform;
        }

        // Battle visuals: rotating card back and star, scrolling texture, a sprite facing the camera.
        Transform fx = Ui.Obj("Backdrop", b).transform;
        Ui.Add<Camera>("BattleCamera", fx).transform.rotation = Quaternion.Euler(10, 20, 0);
        Ui.Add<CardBackRotation>("CardBack", fx);
        Ui.Add<sylaro_rotate>("Star", fx).rotate_y = 90;
        Ui.Add<Renderer>("Scroller", fx).gameObject.AddComponent<sylaro_UVScroller>();
        Ui.Add<BillBoard>("BillBoard", fx);
    }

    /// <summary>IDSetting: name, mail and recovery windows; the login server is its child, so it goes with it.</summary>
    static CRankTitle Account(Transform b)
    {
        IDSetting ids = Ui.Add<IDSetting>("IDSetting", b);
        Transform t = ids.transform;
        ids.LoginServer = Server("LoginServer", t, 2).gameObject;
        CRankTitle main = Server("MainServer", b, 1);
        ids.MainServer = main.gameObject;

        ids.IDJoinObj = Ui.Obj("IDJoin", t, false);
        Transform join = ids.IDJoinObj.transform;
        Make.Label("NameAsk", join, 94);
        ids.InputName = Ui.Input("NameInput", join, ids.OnClick);
        GameObject recover = Ui.Obj("RecoverWindow", t, false);
        Make.Button("RecoverBtn", join, 95, () => recover.SetActive(true));
        Make.Label("RecoverAsk", recover.transform, 103);
        Ui.Input("RecoverMailInput", recover.transform, ids.OnCodeReq);
        Make.Closer("RecoverBack", recover, 104);
        ids.codeWindow = Ui.Obj("CodeWindow", t, false);
        Make.Label("CodeAsk", ids.codeWindow.transform, 305);
        Ui.Input("CodeInput", ids.codeWindow.transform, ids.OnCodeCheck);

        ids.SendWindow = Ui.Obj("NameConfirm", t, false);
        ids.NameText = Ui.Text("NameConfirmText", ids.SendWindow.transform);
        Make.Label("NameNote", ids.SendWindow.transform, 96);
        Make.Button("NameYes", ids.SendWindow.transform, 97, ids.SendData);
        Make.Closer("NameNo", ids.SendWindow, 98);

        ids.EmailJoinObj = Ui.Obj("MailJoin", t, false);
        Make.Label("MailAsk", ids.EmailJoinObj.transform, 99);
        Ui.Input("MailInput", ids.EmailJoinObj.transform, ids.OnClickMail);
        Make.Button("MailLater", ids.EmailJoinObj.transform, 101, ids.JoinEnd);
        ids.SendMailWindow = Ui.Obj("MailConfirm", t, false);
        ids.MailText = Ui.Text("MailConfirmText", ids.SendMailWindow.transform);
        Make.Label("MailNote", ids.SendMailWindow.transform, 102);
        Make.Button("MailYes", ids.SendMailWindow.transform, 97, ids.SendEmalData);
        Make.Closer("MailNo", ids.SendMailWindow, 98);
        return main;
    }

    /// <summary>An inactive object with a CRankTitle and its loading image: it connects when shown.</summary>
    static CRankTitle Server(string name, Transform parent, int type)
    {
        CRankTitle server = Ui.Add<CRankTitle>(name, parent, false);
        server.ServerType = type;
        server.LoadingImage = Ui.Obj(name + "Loading", server.transform, false);
        Make.Label(name + "LoadingText", server.LoadingImage.transform, 29);
        return server;
    }

    /// <summary>MainGame: match and battle timers, the countdown banner, the match result.</summary>
    static MainGame Match(Transform b)
    {
        MainGame game = Ui.Add<MainGame>("MainGame", b);
        Transform t = game.transform;
        Make.Label("GameOverLabel", t, 74);
        game.EndGameTimeText = Ui.Text("GameOverText", t);
        Make.Label("NextBattleLabel", t, 76);
        game.LastTimeText = Ui.Text("NextBattleText", t);
        game.TimeSlider = Ui.Slider("BattleTimer", t);
        game.InfoMsg = Ui.Add<GameInfoMsg>("GameInfoMsg", t, false);
        game.InfoMsg.MsgImage = game.InfoMsg.gameObject.AddComponent<Image>();
        game.InfoMsg.MsgText = Ui.Text("GameInfoText", game.InfoMsg.transform);

        GameResult result = Ui.Add<GameResult>("GameResult", t, false);
        game.ResultWindow = result;
        Transform r = result.transform;
        result.ResultText = Ui.Text("ResultText", r);
        result.TotalRankText = Ui.Text("TotalRankText", r);
        result.MyRankText = Ui.Text("MyRankText", r);
        result.MyWinText = Ui.Text("MyWinText", r);
        result.RewardText = Ui.Text("RewardText", r);
        result.RewardGoldText = Ui.Text("RewardGoldText", r);
        result.AllRankText = Ui.Text("AllRankText", r);
        result.TeamBonuseMsgText = Ui.Text("TeamBonusText", r);
        result.QuitMsgText = Ui.Text("QuitMsgText", r);
        return game;
    }

    /// <summary>
    /// The coin row prefab: a Toggle of the list's group opens its shop panel (buy or sell 1, 10,
    /// all); the panel's calls are kept as Unity keeps them, so each clone calls its own row.
    /// </summary>
    static GameObject ChartRow(Transform prefabs)
    {
        ChartBtn row = Ui.Add<ChartBtn>("CoinRow", prefabs);
        Transform t = row.transform;
        row.IconImage = Ui.Image("CoinIcon", t);
        row.EventName = Ui.Text("CoinName", t);
        row.Price = Ui.Text("CoinPrice", t);
        row.ArrowImage = Ui.Image("CoinArrow", t);
        row.TransPercent = Ui.Text("CoinChange", t);
        row.AverPrice = Ui.Text("CoinHolding", t);

        ChartBtnShop shop = Ui.Add<ChartBtnShop>("RowShop", t, false);
        t.gameObject.AddComponent<Toggle>().onValueChanged.AddListener(shop.gameObject.SetActive);
        shop.StartBuy = Ui.Obj("StartBuy", shop.transform);
        shop.BuyList = Ui.Obj("BuyList", shop.transform, false);
        shop.SellList = Ui.Obj("SellList", shop.transform, false);
        shop.BuyBtn = Opener("BuyOpen", shop.StartBuy.transform, shop.BuyList, 26);
        shop.SellBtn = Opener("SellOpen", shop.StartBuy.transform, shop.SellList, 161);

        string[] amounts = { "1", "10", "All" };
        BuyBtnSetting buy = shop.BuyList.AddComponent<BuyBtnSetting>();
        SellBtnSetting sell = shop.SellList.AddComponent<SellBtnSetting>();
        buy.BuyBtn = new Button[3];
        sell.SellBtn = new Button[3];
        for (int i = 0; i < 3; i++)
        {
            int amount = i == 0 ? 1 : i == 1 ? 10 : 100;
            buy.BuyBtn[i] = ArgButton("Buy" + amounts[i], shop.BuyList.transform, amount);
            buy.BuyBtn[i].GetComponent<ArgCall>().IntCall.AddListener(row.BuyItem);
            sell.SellBtn[i] = ArgButton("Sell" + amounts[i], shop.SellList.transform, amount);
            sell.SellBtn[i].GetComponent<ArgCall>().IntCall.AddListener(row.SellItem);
        }
        return row.gameObject;
    }

    /// <summary>A button of the row's first panel (parent) that shows its list in that panel's place.</summary>
    static Button Opener(string name, Transform parent, GameObject panel, int msg)
    {
        Button b = ArgButton(name, parent, 1);
        b.GetComponent<ArgCall>().BoolCall.AddListener(panel.SetActive);
        ArgCall hide = b.gameObject.AddComponent<ArgCall>();     // Arg 0: the first panel goes
        hide.BoolCall.AddListener(parent.gameObject.SetActive);
        b.onClick.AddListener(hide.Run);
        Make.Label(name + "Label", b.transform, msg);
        return b;
    }

    static Button ArgButton(string name, Transform parent, int arg)
    {
        Button b = Ui.Button(name, parent, null);
        ArgCall call = b.gameObject.AddComponent<ArgCall>();
        call.Arg = arg;
        b.onClick.AddListener(call.Run);
        return b;
    }

    /// <summary>Four stat texts (physical and magic attack and defence).</summary>
    static BattleCharInfo StatTexts(string prefix, Transform parent)
    {
        BattleCharInfo info = Ui.Add<BattleCharInfo>(prefix + "Stats", parent);
        info.InfoText = new Text[Stats.Length];
        for (int i = 0; i < Stats.Length; i++)
        {
            info.InfoText[i] = Ui.Text(prefix + Stats[i], info.transform);
        }
        return info;
    }

    /// <summary>
    /// BattleManager: child 0 is the battle screen (intro, two fighters, two card strips, turn,
    /// speed toggle, result); then the team picker.
    /// </summary>
    static BattleManager Battle(Transform b, Transform prefabs)
    {
        BattleManager battle = Ui.Add<BattleManager>("BattleManager", b);
        Transform screen = Ui.Obj("BattleScreen", battle.transform, false).transform;

        battle.StartImage = Ui.Image("StartImage", screen).gameObject;
        battle.StartImage.SetActive(false);
        battle.IDText = new Text[4];
        battle.IDText[2] = Ui.Text("IntroName0", battle.StartImage.transform);
        battle.IDText[3] = Ui.Text("IntroName1", battle.StartImage.transform);

        DamageText dmg = Ui.Add<DamageText>("DamageText", prefabs);
        dmg.gameObject.AddComponent<Text>();
        battle.userdata = new BattleData[2];
        battle.BtCardFlow = new BattleCardFlow[2];
        battle.InfoText = new Text[2];
        for (int i = 0; i < 2; i++)
        {
            battle.IDText[i] = Ui.Text("FighterName" + i, screen);
            BattleData f = Ui.Add<Image>("Fighter" + i, screen, false).gameObject.AddComponent<BattleData>();
            f.gameObject.AddComponent<Animator>().behaviours = new StateMachineBehaviour[] { new animEnd() };
            f.HitEffecter = f.gameObject.AddComponent<HitEffect>();
            f.HpSlider = Ui.Slider("Fighter" + i + "Hp", screen);
            f.HpText = Ui.Text("Fighter" + i + "HpText", screen);
            f.dmText = dmg.gameObject;
            f.DmPos = Ui.Obj("DmPos" + i, screen).transform;
            f.CharInfoPrint = StatTexts("Fighter" + i, screen);
            battle.userdata[i] = f;
            battle.InfoText[i] = Ui.Text("SkillName" + i, screen);

            BattleCardFlow flow = Ui.Add<BattleCardFlow>("CardFlow" + i, screen);
            battle.BtCardFlow[i] = flow;
            flow.RL = i == 1;
            flow.Cardlist = Ui.Obj("Cards" + i, flow.transform).transform;
            flow.ImageList = new BattleCardSlot[8];
            for (int j = 0; j < 8; j++)
            {
                BattleCardSlot slot = Ui.Add<BattleCardSlot>("Card" + i + "_" + j, flow.Cardlist);
                slot.image = slot.gameObject.AddComponent<Image>();
                slot.Typeimage = Ui.Image("Card" + i + "_" + j + "Type", slot.transform);
                slot.Frameimage = Ui.Image("Card" + i + "_" + j + "Frame", slot.transform);
                slot.GradeText = Ui.Text("Card" + i + "_" + j + "Grade", slot.transform);
                flow.ImageList[j] = slot;
            }
        }
        battle.TurnText = Ui.Text("TurnText", screen);
        battle.TurnText.gameObject.SetActive(false);
        battle.BattleSpeedToggle = Ui.Toggle("SpeedToggle", screen, battle.SpeedToggle);
        battle.spdLabel = Ui.Text("SpeedLabel", battle.BattleSpeedToggle.transform, "x2").gameObject;

        ResultWindow result = Ui.Add<ResultWindow>("ResultWindow", screen, false);
        battle.ResultWin = result;
        result.WinLoseImage = result.gameObject.AddComponent<Image>();
        result.ResultImage = Ui.Sprites("result/", 3);
        result.WinLoseText = Ui.Text("WinLoseText", result.transform);
        result.GoldText = Ui.Text("PointText", result.transform);

        // The team picker: a tap sends the team (PlayerInfo opens it, BattleManager every third result).
        TeamSelect team = Ui.Add<TeamSelect>("TeamSelect", battle.transform, false);
        battle.TeamWindow = team;
        string[] teams = { "Blue", "Red", "Yellow", "Green" };
        for (int i = 0; i < teams.Length; i++)
        {
            int index = i;
            Ui.Text("Team" + teams[i] + "Label", Ui.Button("Team" + teams[i], team.transform, () => team.OnTeamSelect(index)).transform, teams[i]);
        }
        Make.Label("TeamTitle", team.transform, 113);
        Make.Label("TeamInfo", team.transform, 114);
        return battle;
    }

    /// <summary>RankManager: its view (child 0) holds the rows, team texts, timer and own-team filter.</summary>
    static RankManager Ranking(Transform b, Transform prefabs)
    {
        RankManager rank = Ui.Add<RankManager>("Rank", b);
        Transform view = Ui.Obj("RankView", rank.transform, false).transform;
        rank.RankList = Ui.Obj("RankRows", view).transform;
        rank.TeamText = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            rank.TeamText[i] = Ui.Text("Team" + i + "Text", view);
        }
        rank.RankTimer = Ui.Slider("RankTimer", view);
        rank.RankTimerText = Ui.Text("RankTimerText", view);
        Ui.Text("OtherTeamsLabel", Ui.Button("OtherTeams", view, rank.TeamDisable).transform, "Other teams");
        Ui.Text("AllTeamsLabel", Ui.Button("AllTeams", view, rank.TeamActive).transform, "All");

        FightBtn row = Ui.Add<FightBtn>("RankRow", prefabs);
        row.ClassImage = Ui.Image("RankRowIcon", row.transform);
        row.RankText = Ui.Text("RankRowRank", row.transform);
        row.NameText = Ui.Text("RankRowName", row.transform);
        row.TropyText = Ui.Text("RankRowPoints", row.transform);
        rank.RankPrefab = row.gameObject;
        return rank;
    }

    /// <summary>ChatManager: its view (child 0) holds the lines, the input and a name to block.</summary>
    static ChatManager Chat(Transform b, Transform prefabs, CRankTitle main)
    {
        ChatManager chat = Ui.Add<ChatManager>("Chat", b);
        Transform view = Ui.Obj("ChatView", chat.transform, false).transform;
        chat.image = Resources.Load<Sprite>("chat");
        chat.CharList = Ui.Obj("ChatLines", view).transform;
        chat.inputobj = Ui.Input("ChatInput", view, text => chat.OnMsg());
        Make.Button("ChatSend", view, 108, chat.OnMsg);
        Ui.Input("ChatBlockInput", view, main.SEND_GAME_CHATBAN_REQ);

        ChatMsg line = Ui.Add<ChatMsg>("ChatLine", prefabs);
        line.ChatIcon = Ui.Image("ChatLineIcon", line.transform);
        line.ChatText = Ui.Text("ChatLineText", line.transform);
        chat.MsgPrefab = line.gameObject;
        return chat;
    }

    /// <summary>ShopManager (the shop tab's panel): a tab per coin 5-9, fourteen items each.</summary>
    static ShopManager Shop(Transform b)
    {
        ShopManager shop = Ui.Add<ShopManager>("Shop", b, false);
        shop.CoinText = Ui.Text("ShopCoinText", shop.transform);
        shop.ShopList = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            int tab = i;
            Make.Button("ShopTab" + i, shop.transform, 139 + i, () => shop.OnClick(tab));
            shop.ShopList[i] = Ui.Obj("ShopList" + i, shop.transform, false);
            for (int k = i * 14; k < i * 14 + 14; k++)
            {
                ShopItemBtn item = Ui.Add<ShopItemBtn>("ShopItem" + k, shop.ShopList[i].transform);
                item.ItmeIndex = k;
                item.gameObject.AddComponent<Button>().onClick.AddListener(item.OnBuyClick);
                item.ItemIcon = Ui.Image("ShopItem" + k + "Icon", item.transform);
                item.ItemTypeText = Ui.Text("ShopItem" + k + "Type", item.transform);
                item.ItemContantText = Ui.Text("ShopItem" + k + "Info", item.transform);
                item.ItemPriceText = Ui.Text("ShopItem" + k + "Price", item.transform);
            }
        }
        return shop;
    }

    /// <summary>ItemInfoUI (the info tab's panel): six slots; a tap shows the item in ItemInfoWindow.</summary>
    static ItemInfoUI Equipment(Transform b)
    {
        ItemInfoUI items = Ui.Add<ItemInfoUI>("ItemInfoUI", b);
        for (int i = 0; i < 6; i++)
        {
            ItemInfoBtn slot = Ui.Add<ItemInfoBtn>("ItemSlot" + i, items.transform);
            slot.Icon = Ui.Image("ItemSlot" + i + "Icon", slot.transform);
            slot.gameObject.AddComponent<Button>().onClick.AddListener(slot.OnClick);
        }
        items.ItemInfoWindow = Ui.Obj("ItemInfoWindow", b, false);
        items.SelectIcon = Ui.Image("ItemInfoIcon", items.ItemInfoWindow.transform);
        items.SelectText = Ui.Text("ItemInfoText", items.ItemInfoWindow.transform);
        Make.Closer("ItemInfoClose", items.ItemInfoWindow, 104);
        return items;
    }

    /// <summary>DropItem: the equipped item against the offered one, with its coin price.</summary>
    static DropItem Offer(Transform b)
    {
        DropItem drop = Ui.Add<DropItem>("DropItem", b, false);
        Transform t = drop.transform;
        Make.Label("DropAsk", t, 117);
        Make.Label("DropOriLabel", t, 115);
        drop.OriImage = Ui.Image("DropOriIcon", t);
        drop.OriText = Ui.Text("DropOriText", t);
        drop.newImage = Ui.Image("DropNewIcon", t);
        drop.newText = Ui.Text("DropNewText", t);
        drop.BuyPriceText = Ui.Text("DropPrice", t);
        Make.Button("DropYes", t, 116, drop.OnYes);
        Make.Button("DropNo", t, 118, drop.OnNo);
        return drop;
    }
}

/// <summary>
/// A Button's call with an argument, as a Unity scene file keeps it (Run → IntCall(Arg),
/// BoolCall(Arg != 0)); on a cloned prefab the calls go to the clone's targets.
/// </summary>
public class ArgCall : MonoBehaviour
{
    public int Arg;
    public UnityEvent<int> IntCall = new UnityEvent<int>();
    public UnityEvent<bool> BoolCall = new UnityEvent<bool>();

    public void Run()
    {
        IntCall.Invoke(Arg);
        BoolCall.Invoke(Arg != 0);
    }
}
