// Host example: build index 1. Roots in waking order: "Managers" (the managers others read in
// Awake), "Ui" (top bar, message popup, menu, sound settings, tips, save code), "Game" (StartGame:
// the rank server CRankTitle and its loading image, the lobby "Lobby" = StartGame.MainLobby, the
// battle menu "BattleMenu" inactive until GamePlay, the coupon button and window).
using UnityEngine;
using UnityEngine.UI;

public static class Scene1
{
    /// <summary>
    /// Builds the three roots inactive, fills them, and switches them on only at the end. That way
    /// every component wakes after all the cross-references between the builders have been
    /// assigned, and Managers wakes before Ui and Game, which read those managers.
    /// </summary>
    public static void Build()
    {
        GameObject managers = Ui.Obj("Managers", null, false);
        GameObject ui = Ui.Obj("Ui", null, false);
        GameObject game = Ui.Obj("Game", null, false);
        // Collects what one builder makes for the builders after it. Managers sets NewImages and
        // Sound, and Screen sets Menu and Tip; Lobby and BattleMenuBuilder read these fields, so
        // the call order below cannot be changed freely.
        LobbyRefs refs = new LobbyRefs();

        refs.StartGame = game.AddComponent<StartGame>();
        // The rank server is made before Screen and Lobby run, because ServerData.SaveServer, the
        // lobby's loading image and LobbyRankWindow.rankingServer all take refs.RankServer.
        refs.RankServer = Ui.Add<CRankTitle>("RankServer", game.transform);
        refs.RankServer.ServerType = 0;

        // Screen reads refs.Sound, and Lobby reads refs.Menu, refs.Tip and refs.NewImages, so
        // these three calls must keep this order.
        Managers(managers.transform, refs);
        Screen(ui.transform, refs);
        Lobby(game.transform, refs);

        // The battle menu is built after the lobby: BattleMenuBuilder uses refs.Tip, and it moves
        // NewImages.ObjArray 1-3, which Managers made.
        GameObject battle = Ui.Obj("BattleMenu", game.transform, false);
        refs.StartGame.BattleMenu = battle;
        BattleMenuBuilder.Build(battle.transform, refs);
        Coupon(game.transform, refs.StartGame);

        // Activation order is the waking order given in the header: managers first, then the
        // screen UI, then StartGame and everything under Game.
        managers.SetActive(true);
        ui.SetActive(true);
        game.SetActive(true);
    }

    static void Managers(Transform p, LobbyRefs refs)
    {
        // Within this root, the order of the Add calls is the order the managers wake in.
        Ui.Add<LanguageMgr>("LanguageMgr", p);
        Ui.Add<DataManager>("DataManager", p);
        Ui.Add<SkillManager>("SkillManager", p);
        Ui.Add<ItemDataManager>("ItemDataManager", p);
        Ui.Add<EquipManager>("EquipManager", p);

        ImgManager img = Ui.Add<ImgManager>("ImgManager", p);
        img.NullSprite = Resources.Load<Sprite>("NullSprite");
        // Eight card-type sprites loaded from the "cardtype/" folder.
        img.SpriteArray = Ui.Sprites("cardtype/", 8);

        // Badges: 0 new card (on the lobby's card tab), 1 chat, 2 rank, 3 chart; the battle menu
        // moves 1-3 onto its own tabs.
        refs.NewImages = Ui.Add<NewImageManager>("NewImageManager", p);
        // The array index is the badge number: DisableNewImage(0) is called from the lobby's card
        // tab and 1-3 from the battle menu's tabs, so reordering these names changes which badge
        // each tab clears.
        string[] badges = { "CardNew", "ChatNew", "RankNew", "ChartNew" };
        refs.NewImages.ObjArray = new GameObject[badges.Length];
        for (int i = 0; i < badges.Length; i++)
        {
            // Each badge is a Text reading "NEW" under the manager, hidden until something shows
            // it.
            refs.NewImages.ObjArray[i] = Ui.Text(badges[i], refs.NewImages.transform, "NEW").gameObject;
            refs.NewImages.ObjArray[i].SetActive(false);
        }

        refs.Sound = Ui.Add<SoundManager>("SoundManager", p);
        refs.Sound.SoundArray = Make.Clips("sound", 17);
        // The sources go into AudioArray in this order, under SoundManager, so each name's
        // position is its index in that array.
        string[] sources = { "BGM", "FX", "Battle1", "Battle2", "Chat" };
        refs.Sound.AudioArray = new AudioSource[sources.Length];
        for (int i = 0; i < sources.Length; i++)
        {
            refs.Sound.AudioArray[i] = Ui.Add<AudioSource>(sources[i], refs.Sound.transform);
        }
    }

    /// <summary>What belongs to the whole scene: it stays when the lobby goes.</summary>
    static void Screen(Transform p, LobbyRefs refs)
    {
        TopUI top = Ui.Add<TopUI>("TopBar", p);
        top.IDText = Ui.Text("IDText", top.transform);
        top.RankText = Ui.Text("RankText", top.transform);
        top.myImage = Ui.Image("RankIcon", top.transform);
        top.myTitleImage = Ui.Image("TitleIcon", top.transform);
        top.MyClassName = Ui.Text("ClassName", top.transform);
        top.MoneyText = Ui.Text("GoldText", top.transform);
        top.TotalText = Ui.Text("GemText", top.transform);
        top.GameMoneyText = Ui.Text("MoneyText", top.transform);
        top.CoinTotalText = Ui.Text("CoinTotalText", top.transform);
        top.GameRankText = Ui.Text("GameRankText", top.transform);
        // Eight grade sprites loaded from the "grade/" folder for the top bar.
        top.Gradeimage = Ui.Sprites("grade/", 8);

        MsgWindow msg = Ui.Add<MsgWindow>("MsgWindow", p);
        msg.MSGWindow = Ui.Obj("MsgPopup", msg.transform, false);
        msg.MsgText = Ui.Text("MsgText", msg.MSGWindow.transform);
        Make.Closer("MsgOk", msg.MSGWindow);

        // The game menu starts inactive; the top bar's MenuBtn made below is the button that shows
        // it.
        GameMenu menu = Ui.Add<GameMenu>("GameMenu", p, false);
        refs.Menu = menu;
        Make.Button("MenuBtn", top.transform, 61, () => menu.gameObject.SetActive(true));
        Make.Label("MenuTitle", menu.transform, 61);
        Make.Button("MenuContinue", menu.transform, 57, menu.OnCancel);

        // The sound window is a child of the Ui root, not of the menu, so hiding the menu does not
        // hide it.
        GameObject soundWin = Ui.Obj("SoundWindow", p, false);
        Make.Button("MenuSound", menu.transform, 58, () => soundWin.SetActive(true));
        Make.Label("SoundTitle", soundWin.transform, 62);
        SoundManager sound = refs.Sound;
        // A toggle that starts off, belongs to no group, and calls sound.Mute with its new value.
        sound.MuteToggle = Make.Toggle("MuteToggle", soundWin.transform, null, false, sound.Mute, 65);
        Make.Label("BGMLabel", soundWin.transform, 63);
        sound.BGMSlider = Ui.Slider("BGMSlider", soundWin.transform);
        // Both volume sliders report through onValueChanged, so setting the value from the host
        // (type BGMSlider 0.5) reaches SoundManager just as dragging would.
        sound.BGMSlider.onValueChanged.AddListener(sound.BGMVoulumeHanle);
        Make.Label("FxLabel", soundWin.transform, 64);
        sound.FxSlider = Ui.Slider("FxSlider", soundWin.transform);
        sound.FxSlider.onValueChanged.AddListener(sound.EffectVoulumeHanle);
        Make.Closer("SoundOk", soundWin);

        // Save and load codes go through the rank server (SaveServer), which is why RankServer
        // exists before Screen runs; the SaveWindow under it opens from the menu's MenuSave
        // button.
        ServerData save = Ui.Add<ServerData>("ServerData", p);
        GameObject saveWin = Ui.Obj("SaveWindow", save.transform, false);
        Button menuSave = Ui.Button("MenuSave", menu.transform, () => saveWin.SetActive(true));
        Ui.Text("MenuSaveLabel", menuSave.transform, "Save code");
        save.SaveServer = refs.RankServer;
        save.SaveCodeText = Ui.Text("SaveCodeText", saveWin.transform);
        Ui.Button("SaveReq", saveWin.transform, save.OnSaveServer);
        // The input has no end-edit handler, so typing only stores the text; the request goes out
        // through the LoadReq button.
        save.InputCode = Ui.Input("SaveCodeInput", saveWin.transform, null);
        Ui.Button("LoadReq", saveWin.transform, save.OnReqCode);
        save.LoadResultText = Ui.Text("LoadResultText", saveWin.transform);
        Make.Closer("SaveClose", saveWin);

        Make.Button("MenuLobby", menu.transform, 59, menu.OnGoToLobby);
        Make.Button("MenuQuit", menu.transform, 60, menu.OnQuitGame);
        Ui.Add<StaticInputKey>("InputKey", p).EndWindow = menu.gameObject;

        // The tip window starts inactive, and refs.Tip is set here before Lobby and the battle
        // menu pass it to their TipButton calls.
        TipMessage tip = Ui.Add<TipMessage>("TipWindow", p, false);
        refs.Tip = tip;
        tip.TipIcon = Ui.Image("TipIcon", tip.transform);
        tip.TipTitle = Ui.Text("TipTitle", tip.transform);
        tip.TipContant = Ui.Text("TipText", tip.transform);
        // Make.Closer returns its Button, so OnClickDisable is added as a second listener on the
        // same tap.
        Make.Closer("TipOk", tip.gameObject).onClick.AddListener(tip.OnClickDisable);
    }

    /// <summary>A tip button: the tip's title and text with the button's own image as the icon.</summary>
    public static Button TipButton(string name, Transform parent, TipMessage tip, int index)
    {
        // b starts as null so the lambda can capture the variable itself; by the time the button
        // is tapped, b holds the Button and TipIconSetting gets its object.
        Button b = null;
        b = Ui.Button(name, parent, () =>
        {
            // index is this call's parameter, so each tip button keeps its own number: a tap on
            // Tip12 calls OnInitTip(12).
            tip.OnInitTip(index);
            tip.TipIconSetting(b.gameObject);
        });
        // The icon comes from Resources "tip/" plus the index; it is loaded once, when the button
        // is built.
        b.gameObject.AddComponent<Image>().sprite = Resources.Load<Sprite>("tip/" + index);
        return b;
    }

    static void Lobby(Transform game, LobbyRefs refs)
    {
        // The rank server's loading image: "connecting" and after 5 s "failed" with a reconnect
        // button that loads the lobby again.
        GameObject loading = Ui.Obj("RankLoading", game, false);
        // The loading image hangs under Game, not under the lobby, so it is still active when the
        // lobby object is switched off.
        refs.RankServer.LoadingImage = loading;
        ServerReconnect reconnect = loading.AddComponent<ServerReconnect>();
        reconnect.ServerConnectMsg = Ui.Text("ServerConnectMsg", loading.transform);
        // The reconnect button reuses the game menu's OnGoToLobby, so Screen must have set
        // refs.Menu before this line runs.
        reconnect.ConnectBtn = Make.Button("ConnectBtn", loading.transform, 92, refs.Menu.OnGoToLobby).gameObject;

        GameObject lobby = Ui.Obj("Lobby", game);
        refs.StartGame.MainLobby = lobby;
        Transform l = lobby.transform;

        // Managers of the lobby, always active; CardManager wakes before HoldingCard.
        CardManager cards = Ui.Add<CardManager>("CardManager", l);
        HoldingCard holding = Ui.Add<HoldingCard>("HoldingCard", l);
        CardInfoPrint info = Ui.Add<CardInfoPrint>("CardInfoPrint", l);
        CardOpenManager open = Ui.Add<CardOpenManager>("CardOpenManager", l);
        LobbyRankWindow rank = Ui.Add<LobbyRankWindow>("LobbyRankWindow", l);
        InAppPurchaser store = Ui.Add<InAppPurchaser>("InAppPurchaser", l);
        UnityAd ad = Ui.Add<UnityAd>("UnityAd", l);

        // All four lobby tabs share one ToggleGroup and each shows its panel. HomePanel is the
        // only panel created active, the one paired with BattleTab.
        GameObject tabs = Ui.Obj("LobbyTabs", l);
        ToggleGroup tabGroup = tabs.AddComponent<ToggleGroup>();
        GameObject rankPanel = Ui.Obj("RankPanel", l, false);
        GameObject cardPanel = Ui.Obj("CardPanel", l, false);
        GameObject storePanel = Ui.Obj("StorePanel", l, false);
        GameObject home = Ui.Obj("HomePanel", l, true);
        Toggle rankTab = Make.Tab("RankTab", tabs.transform, tabGroup, rankPanel, 20, rank.SetRankActive);
        Toggle cardTab = Make.Tab("CardTab", tabs.transform, tabGroup, cardPanel, 21, () => refs.NewImages.DisableNewImage(0));
        // The card badge moves onto the card tab. The false argument keeps its local position, and
        // it now shows and hides along with the tab.
        refs.NewImages.ObjArray[0].transform.SetParent(cardTab.transform, false);
        Toggle storeTab = Make.Tab("StoreTab", tabs.transform, tabGroup, storePanel, 22);
        Toggle battleTab = Make.Tab("BattleTab", tabs.transform, tabGroup, home, 23);

        // Rankings: top 10 and nearby, row 0 the player's own; the weekly reward.
        rank.rankingServer = refs.RankServer;
        Make.Button("TopRankBtn", rankPanel.transform, 31, rank.SetRankActive);
        Make.Button("NearRankBtn", rankPanel.transform, 32, rank.SetNearRankActive);
        // RankRows hands back each list object through out; UIButtonArray holds them in the order
        // top, then near.
        rank.UiArray = RankRows("Top", rankPanel.transform, out GameObject topList);
        rank.NearUiArray = RankRows("Near", rankPanel.transform, out GameObject nearList);
        rank.UIButtonArray = new[] { topList, nearList };
        Make.Label("RewardInfo", rankPanel.transform, 33);
        Make.Button("RankRewardBtn", rankPanel.transform, 34, rank.SEND_REWARD_REQ);

        // Cards: the deck (four decks of eight) and the owned-card list.
        GameObject subTabs = Ui.Obj("CardSubTabs", cardPanel.transform);
        ToggleGroup subGroup = subTabs.AddComponent<ToggleGroup>();
        GameObject deckView = Ui.Obj("DeckView", cardPanel.transform, false);
        Toggle deckTab = Make.Tab("DeckTab", subTabs.transform, subGroup, deckView, 40);
        // The card list window hangs under the lobby rather than the card panel. ListTab switches
        // it through EnableCardListWindow with the toggle's new value, and CardListClose passes
        // false.
        GameObject listWin = Ui.Obj("CardListWindow", l, false);
        Make.Toggle("ListTab", subTabs.transform, subGroup, false, cards.EnableCardListWindow, 42);

        GameObject deckToggles = Ui.Obj("DeckToggles", deckView.transform);
        ToggleGroup deckGroup = deckToggles.AddComponent<ToggleGroup>();
        cards.BtnList = new Toggle[4];
        for (int i = 0; i < 4; i++)
        {
            // deck is a fresh copy for each pass, so every lambda keeps its own number; capturing
            // i directly would give all of them the final value 4.
            int deck = i;
            cards.BtnList[i] = Make.Toggle("Deck" + (i + 1), deckToggles.transform, deckGroup, false, on =>
            {
                // Only the toggle turning on selects a deck. Tapping Deck3 while Deck1 is on fires
                // false on Deck1, which is ignored, and true on Deck3, which calls
                // OnSlotSelect(2).
                if (on)
                {
                    cards.OnSlotSelect(deck);
                }
            });
            Ui.Text("Deck" + (i + 1) + "Label", cards.BtnList[i].transform, (i + 1).ToString());
        }
        cards.BaseSlotList = Ui.Obj("SlotList", deckView.transform).transform;
        // The slot buttons are kept here only so slots[0] can be a tutorial target further down.
        Button[] slots = new Button[8];
        for (int i = 0; i < 8; i++)
        {
            BaseCardSlot slot = Ui.Add<BaseCardSlot>("Slot" + i, cards.BaseSlotList);
            slots[i] = slot.gameObject.AddComponent<Button>();
            slots[i].onClick.AddListener(slot.OnClick);
            slot.image = Ui.Image("Slot" + i + "Image", slot.transform);
            slot.Typeimage = Ui.Image("Slot" + i + "Type", slot.transform);
            slot.FrameImage = Ui.Image("Slot" + i + "Frame", slot.transform);
            slot.GradeText = Ui.Text("Slot" + i + "Grade", slot.transform);
            slot.SelectEffect = Ui.Obj("Slot" + i + "Selected", slot.transform, false);
        }

        cards.CardListWindow = listWin;
        holding.GetCardText = Ui.Text("CardCount", listWin.transform);
        holding.CardSortDown = Ui.Add<Dropdown>("CardSort", listWin.transform);
        for (int i = 0; i < 8; i++)
        {
            // The eight options are labelled "0" to "7" in index order. Every value change
            // refreshes the list, so "type CardSort 3" picks index 3 and triggers a refresh.
            holding.CardSortDown.options.Add(new Dropdown.OptionData(i.ToString()));
        }
        holding.CardSortDown.onValueChanged.AddListener(v => holding.RefreshCardList());
        holding.CardSortDown.gameObject.AddComponent<DropDownLanguage>();
        holding.CardListChild = Ui.Obj("CardRows", listWin.transform).transform;
        Make.Button("CardListClose", listWin.transform, 104, () => cards.EnableCardListWindow(false));
        GameObject prefabs = Ui.Obj("Prefabs", l, false);
        holding.CardPrefab = CardRow(prefabs.transform);

        GameObject infoWin = Ui.Obj("CardInfoWindow", l, false);
        cards.CardInfoWindow = infoWin;
        // CardManager and CardInfoPrint share the same window object: one opens and closes it, the
        // other fills it.
        info.InfoWindow = infoWin;
        info.CharImage = Ui.Image("InfoImage", infoWin.transform);
        info.PropertyImage = Ui.Image("InfoType", infoWin.transform);
        info.FrameImage = Ui.Image("InfoFrame", infoWin.transform);
        info.CardNameText = Ui.Text("InfoName", infoWin.transform);
        info.GradeText = Ui.Text("InfoGrade", infoWin.transform);
        info.ProPertyText = Ui.Text("InfoProperty", infoWin.transform);
        TipButton("Tip14", infoWin.transform, refs.Tip, 14);
        info.WaitTimeText = Ui.Text("InfoTime", infoWin.transform);
        TipButton("Tip15", infoWin.transform, refs.Tip, 15);
        info.ContinueTimeText = Ui.Text("InfoDuration", infoWin.transform);
        info.DetailText = Ui.Text("InfoDetail", infoWin.transform);
        Make.Button("CardUse", infoWin.transform, 41, info.OnUsingClick);
        Make.Button("CardChange", infoWin.transform, 42, info.OnChangeClick);
        Button infoClose = Make.Button("CardInfoClose", infoWin.transform, 104, () => cards.EnableCardInfoWindow(false));

        // Store: card packs by grade, gems.
        CardBuyWindow buy = Ui.Add<CardBuyWindow>("CardBuyWindow", l, false);
        buy.MsgText = Ui.Text("BuyMsg", buy.transform);
        Button buyYes = Make.Button("CardBuyYes", buy.transform, 256, buy.OnClickYes);
        Make.Closer("CardBuyNo", buy.gameObject, 257);
        // These arrays run in parallel. Index i gives the pack's name, its title message, and the
        // types of its single and ten-pack buttons; for example i = 1, j = 1 builds "BuyAdv10",
        // which calls buy.OnInit(3).
        string[] packs = { "Normal", "Adv", "Super" };
        int[] packMsg = { 4, 5, 24 };
        int[][] packTypes = { new[] { 0, 1 }, new[] { 2, 3 }, new[] { 88, 89 } };
        Button buyNormal = null;
        for (int i = 0; i < packs.Length; i++)
        {
            Text title = Ui.Text(packs[i] + "Pack", storePanel.transform);
            LanguagePrintAdd add = title.gameObject.AddComponent<LanguagePrintAdd>();
            add.TextIndex = packMsg[i];
            add.TextIndex2 = 25;
            for (int j = 0; j < 2; j++)
            {
                // type is copied for each button, so each lambda keeps its own pack type.
                int type = packTypes[i][j];
                Button b = Ui.Button("Buy" + packs[i] + (j == 0 ? "1" : "10"), storePanel.transform, () => buy.OnInit(type));
                LanguagePrintString label = Ui.Text(b.name + "Label", b.transform).gameObject.AddComponent<LanguagePrintString>();
                label.MsgStr = j == 0 ? "1" : "10";
                label.TextIndex = 27;
                label.TextIndex2 = -1;
                // buyNormal keeps the first button made, BuyNormal1, for the tutorial's target
                // list.
                buyNormal = buyNormal ?? b;
            }
        }
        for (int i = 1; i <= 6; i++)
        {
            // The ids run from "rgem1" to "rgem6" with messages 154-159; id is copied for each
            // pass so each button buys its own product.
            string id = "rgem" + i;
            Make.Button("BuyGem" + i, storePanel.transform, 153 + i, () => store.BuyProductID(id));
        }
        store.RestoreBtn = Make.Button("RestoreBtn", storePanel.transform, 160, store.RestorePurchase).gameObject;

        CardOpenWindow openWin = Ui.Add<CardOpenWindow>("CardOpenWindow", l, false);
        open.CardWindow = openWin;
        openWin.OpenCountText = Ui.Text("OpenCount", openWin.transform);
        Button openBtn = Make.Button("OpenBtn", openWin.transform, 124, openWin.OnOpenClick);
        openWin.OpenBtn = openBtn.gameObject;
        openWin.OpenChest = Ui.Obj("OpenChest", openWin.transform, false);
        openWin.HeroImage = Ui.Image("OpenHero", openWin.OpenChest.transform);
        openWin.CardType = Ui.Image("OpenType", openWin.OpenChest.transform);
        openWin.FrameImage = Ui.Image("OpenFrame", openWin.OpenChest.transform);
        openWin.GradeText = Ui.Text("OpenGrade", openWin.OpenChest.transform);
        openWin.OpenText = Ui.Text("OpenText", openWin.OpenChest.transform);
        Button openOk = Make.Closer("OpenOk", openWin.gameObject);
        Button openNext = Make.Button("OpenNext", openWin.transform, 124, openWin.OnOpenClick);
        // Kept in the order OK, then Next.
        openWin.ButtonBtn = new[] { openOk.gameObject, openNext.gameObject };

        // Home (the battle tab): start, play reward, access rewards, ad, tips.
        Transform h = home.transform;
        Button start = Make.Button("GameStart", h, 0, refs.StartGame.GamePlay);
        Ui.Add<PlayImageLoad>("PlayerImage", h).gameObject.AddComponent<Image>();
        info.LsatCharImage = Ui.Image("LeaderImage", h);
        info.StateCharImage = Ui.Image("StateImage", h);
        Make.Label("PlayBonusLabel", h, 1);
        TipButton("Tip0", h, refs.Tip, 0);
        open.DayText = Ui.Text("DayText", h);
        open.DayRewardSlider = Ui.Slider("DayRewardSlider", h);
        open.DayRewardBtn = Make.Button("DayRewardBtn", h, 39, open.RewardSend).gameObject;
        // The reward buttons start hidden, and the lines below build the pack and ad buttons the
        // same way.
        open.DayRewardBtn.SetActive(false);
        Make.Label("AccessRewardLabel", h, 18);
        open.NormalCard = Ui.Text("NormalPackTime", h);
        open.NormalBtn = Make.Button("NormalPackBtn", h, 39, () => open.OpenClick(0)).gameObject;
        open.NormalBtn.SetActive(false);
        open.GoldCard = Ui.Text("GoldPackTime", h);
        open.GoldBtn = Make.Button("GoldPackBtn", h, 39, () => open.OpenClick(1)).gameObject;
        open.GoldBtn.SetActive(false);
        for (int i = 1; i <= 4; i++)
        {
            TipButton("Tip" + i, h, refs.Tip, i);
        }
        ad.AdButton = Make.Button("AdButton", h, 261, ad.ShowRewardedAd).gameObject;
        ad.AdButton.SetActive(false);
        ad.RewardWindow = Ui.Obj("AdRewardWindow", l, false);
        Make.Label("AdRewardTitle", ad.RewardWindow.transform, 264);
        Make.Label("AdRewardText", ad.RewardWindow.transform, 265);
        Make.Closer("AdRewardOk", ad.RewardWindow);

        rank.RewardWindow = Ui.Obj("RankRewardWindow", l, false);
        rank.RewardText = Ui.Text("RankRewardText", rank.RewardWindow.transform);
        Make.Closer("RankRewardOk", rank.RewardWindow);

        // The lobby tutorial (ST 1): the talk and the marker on the twelve buttons messages 276-290
        // speak of.
        TutoRealOpener opener = Ui.Add<TutoRealOpener>("Tuto1", l);
        opener.Index = 1;
        TalkManager talk = Scenes.Talk(opener.transform, false);
        opener.TalkObj = talk.gameObject;
        BlindClicker blind = Ui.Add<BlindClicker>("Blind", opener.transform, false);
        blind.Talkmanage = talk;
        talk.TutoClick = blind;
        // The array index is the tutorial step's target: index 2 is the Deck2 toggle and index 3
        // is the first deck slot. Each element's transform is cast to RectTransform, which throws
        // for any target without one.
        Component[] targets = { cardTab, deckTab, cards.BtnList[1], slots[0], infoClose, storeTab, buyNormal, buyYes,
            openBtn, openOk, battleTab, start };
        talk.Scene2BtnArray = new RectTransform[targets.Length];
        for (int i = 0; i < targets.Length; i++)
        {
            talk.Scene2BtnArray[i] = (RectTransform)targets[i].transform;
        }
    }

    /// <summary>Eleven rank rows (0 the player's own), hidden until a reply fills them.</summary>
    static RankContantUI[] RankRows(string prefix, Transform parent, out GameObject list)
    {
        // Both the list and each of its rows start inactive.
        list = Ui.Obj(prefix + "RankList", parent, false);
        RankContantUI[] rows = new RankContantUI[11];
        for (int i = 0; i < rows.Length; i++)
        {
            rows[i] = Ui.Add<RankContantUI>(prefix + "Row" + i, list.transform, false);
            rows[i].RankText = Ui.Text(prefix + "Rank" + i, rows[i].transform);
            rows[i].NameText = Ui.Text(prefix + "Name" + i, rows[i].transform);
            rows[i].RatingText = Ui.Text(prefix + "Rating" + i, rows[i].transform);
        }
        return rows;
    }

    /// <summary>The owned-card row prefab: a tap shows the card's details.</summary>
    static GameObject CardRow(Transform prefabs)
    {
        CardContant row = Ui.Add<CardContant>("CardRow", prefabs);
        row.gameObject.AddComponent<Button>().onClick.AddListener(row.OnClick);
        row.CharImage = Ui.Image("CardImage", row.transform);
        row.SkillType = Ui.Image("CardType", row.transform);
        row.FrameImage = Ui.Image("CardFrame", row.transform);
        row.GradeText = Ui.Text("CardGrade", row.transform);
        // BackColor is a hidden label showing message 41, under the row.
        row.BackColor = Make.Label("CardUsed", row.transform, 41).gameObject;
        row.BackColor.SetActive(false);
        row.CardNewMsg = Ui.Text("CardNewMark", row.transform, "NEW").gameObject;
        row.CardNewMsg.SetActive(false);
        row.NewCardEffect = Ui.Obj("CardNewEffect", row.transform, false);
        return row.gameObject;
    }

    static void Coupon(Transform game, StartGame startGame)
    {
        // The coupon window starts inactive. StartGame gets both the window and the CouponBtn that
        // opens it, and that button sits directly under Game.
        CouponWin win = Ui.Add<CouponWin>("CouponWindow", game, false);
        startGame.CuponWIN = win.gameObject;
        Make.Label("CouponTitle", win.transform, 316);
        Make.Label("CouponInfo", win.transform, 317);
        // The input has no end-edit handler; sending happens only through the CouponSend button's
        // SendSuc.
        win.inputf = Ui.Input("CouponInput", win.transform, null);
        Make.Button("CouponSend", win.transform, 318, win.SendSuc);
        Make.Closer("CouponClose", win.gameObject, 104);
        startGame.CuponObj = Make.Button("CouponBtn", game, 316, () => win.gameObject.SetActive(true)).gameObject;
    }
}
