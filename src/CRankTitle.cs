/*
 * Owns a CNetworkManager and connects to a server picked by ServerType, then turns each received
 * packet into updates on singleton managers and windows. Start adds the manager and calls enter.
 * enter connects, or calls on_connected right away if a connection already exists. on_connected
 * then sends either a version check (ServerType 0) or start info followed by the player name.
 * on_recv pops the protocol id, then that protocol's fields, in the server's order. The two rank
 * list requests are rate-limited by flags that Invoke clears after 120 seconds. Some requests go
 * out through this component's manager and others through CPacketSender's static one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FreeNet;
using GameServer;
using UnityEngine.SceneManagement;
public class CRankTitle : MonoBehaviour
{
    /// <summary>
    /// Tracks only connection progress. Once after_connected runs, the state moves from CONNECTED
    /// to WAITING_MATCHING.
    /// </summary>
    private enum USER_STATE
    {
        NOT_CONNECTED,
        CONNECTED,
        WAITING_MATCHING,
    }

    public CNetworkManager network_manager;
    USER_STATE user_state;

    /// <summary>
    /// 0 connects to the rank server and 2 to the login server. Any other value connects to the
    /// game server numbered by ServerNum.
    /// </summary>
    public int ServerType;
    /// <summary>
    /// Set through OnSetServer. For the game-server branch it has to be set before enter runs.
    /// </summary>
    private int ServerNum;

    public GameObject LoadingImage;
    /// <summary>
    /// While true, SEND_RANK_LIST_REQ sends nothing. DisActiveRankReq clears it 120 seconds after
    /// each send.
    /// </summary>
    private bool RankReq = false;
    /// <summary>
    /// Works the same way as RankReq, but for the nearby-rank list.
    /// </summary>
    private bool NearRankReq = false;

    void Awake()
    {
        
    }

    void Start()
    {
        // A fresh manager component is added on this object each time Start runs. Unity calls
        // Start once per component.
        network_manager = this.gameObject.AddComponent<CNetworkManager>();
        user_state = USER_STATE.NOT_CONNECTED;

        enter();
        // Shown until a reply hides it: DB_USERINFO_REQ, or the start-info path in on_connected.
        LoadingImage.SetActive(true);
    }

    private void OnDisable()
    {
        // Disconnects when the component is disabled. Re-enabling does not reconnect, because
        // Start does not run again.
        network_manager.Disconnect();
    }

    public void OnDisConnectServer()
    {
        network_manager.Disconnect();
    }

    /// <summary>
    /// Stores the index that enter passes to connect when ServerType is neither 0 nor 2.
    /// </summary>
    public void OnSetServer(int index)
    {
        ServerNum = index;
    }
    public void enter()
    {

        // Stops any earlier after_connected started by name before reconnecting, so two copies of
        // the loop don't run.
        StopCoroutine("after_connected");
        // Registers this component as the manager's receiver before any connection attempt.
        network_manager.message_receiver = this;

        if (network_manager.is_connected() == false)
        {
            // The state is set to CONNECTED before the connect call returns, not when the
            // connection is confirmed.
            this.user_state = USER_STATE.CONNECTED;
            if (ServerType == 0)
            {
                network_manager.connectRankServer();
            }
            else if (ServerType == 2)
            {
                network_manager.connectLoginServer();
            }
            else
            {
                network_manager.connect(ServerNum);
            }
        }
        else
        {
            // When a connection already exists, the post-connect sends happen immediately.
            on_connected();
        }
    }

    /// <summary>
    /// Waits until the end of the current frame, then checks the state once per frame. It advances
    /// CONNECTED to WAITING_MATCHING and stops itself by name.
    /// </summary>
    IEnumerator after_connected()
    {
        yield return new WaitForEndOfFrame();

        while (true)
        {
            if (this.user_state == USER_STATE.CONNECTED)
            {
                this.user_state = USER_STATE.WAITING_MATCHING;
              
                StopCoroutine("after_connected");
            }

            yield return 0;
        }
    }

    public void on_connected()
    {
        this.user_state = USER_STATE.CONNECTED;
        StartCoroutine("after_connected");

        // The rank server path sends only the version check. The CHECK_VER_REQ reply then triggers
        // END_GAME and MY_RANK_REQ.
        if (ServerType == 0)
        {
            CPacketSender.CHECK_VER_REQ_SEND();
        }
        else
        {
            CPacketSender.GAME_STARTINFO_REQ_SEND(DataManager.current.GetString("ID"));
            // The name is sent one second after the start info. The call is made by method name,
            // so renaming SendMyID breaks it without a compile error.
            Invoke("SendMyID", 1.0f);
            LoadingImage.SetActive(false);
        }
    }
    void SendMyID()
    {
        CPacketSender.GAME_STARTNAME_REQ_SEND(DataManager.current.GetString("ID"));
    }
    public void on_Disconnected()
    {
        
    }

    /// <summary>
    /// Pops the protocol id first, then that case's fields strictly in the server's order. Skipping
    /// or reordering a pop shifts every later read in the packet. Protocols with no case are
    /// ignored and their fields left unread.
    /// </summary>
    public void on_recv(CPacket msg)
    {
        PROTOCOL protocol = (PROTOCOL)msg.pop_protocol_id();

        switch (protocol)
        {
            case PROTOCOL.FIRST_SN_REQ:
                {
                    int sn = msg.pop_int32();
                    // Saves the SN the server assigned. Later requests read it back from
                    // SecurityPlayerPrefs.
                    SecurityPlayerPrefs.SetInt("SN", sn);
                }
                break;
            case PROTOCOL.RANK_LIST_REQ:
                {
                    LobbyRankWindow.current.ClearRank();

                    string name = "???";
                    int rating = 0;

                    // A flag byte of 1 means the player's own entry comes before the list.
                    byte myrank = msg.pop_byte();

                    if (myrank == 1)
                    {
                        int rank = msg.pop_int32();
                        name = msg.pop_string();
                        rating = msg.pop_int32();
                        // The server rank is zero-based, so 0 is shown as 1.
                        LobbyRankWindow.current.SetMyPlayer(rank + 1, name, rating);
                    }

                    // The list entries are name/rating pairs. Their position i + 1 is used as the
                    // displayed rank.
                    int count = msg.pop_int32();
                    for (int i = 0; i < count; ++i)
                    {
                        name = msg.pop_string();
                        rating = msg.pop_int32();
                        LobbyRankWindow.current.SetOther(i + 1, name, rating);
                    }


                }
                break;
            case PROTOCOL.PING_REQ:
                break;
            case PROTOCOL.MY_RANK_REQ:
                {
                    int myRank = msg.pop_int32();
                   
                    // A value of -1000 returns before any other field is read, so no rewards or
                    // rank are updated.
                    if (myRank == -1000)
                    {
                        return;
                    }
                    int playCount = msg.pop_int32();
                    long BuyTime = msg.pop_int64();
                    long StartTime = msg.pop_int64();
                    long BanTime = msg.pop_int64();

                    // The int64 values are treated as TimeSpan ticks. For BanTime, Days*24+Hours
                    // gives total hours, so 1 day 3 hours is passed as 27. For sDate and dDate
                    // only the Hours and Minutes parts are passed.
                    TimeSpan sDate = new TimeSpan(StartTime);
                    TimeSpan bDate = new TimeSpan(BanTime);
                    TimeSpan dDate = new TimeSpan(BuyTime);

                    CardOpenManager.current.OnDayReward(playCount, dDate.Hours, dDate.Minutes);
                    CardOpenManager.current.SetRewardTime(sDate.Hours, sDate.Minutes,bDate.Days * 24 + bDate.Hours,bDate.Minutes);

                    // Stored one-based, and later sent by GAME_STARTINFO_REQ_SEND.
                    ++myRank;
                    DataManager.current.SetInt("MyRank", myRank);
                    TopUI.current.OnReDraw();

                }
                break;
            case PROTOCOL.RANK_NEAR_LIST_REQ:
                {
                    LobbyRankWindow.current.ClearNearRank();

                    string name = "???";
                    int rating = 0;
                    // Stays 0 when no own entry is sent, which selects the rank <= 10 branch
                    // below.
                    int rank = 0;

                    byte myrank = msg.pop_byte();

                    if (myrank == 1)
                    {
                         rank = msg.pop_int32();
                        name = msg.pop_string();
                        rating = msg.pop_int32();
                        LobbyRankWindow.current.NearSetMyPlayer(rank + 1, name, rating);
                    }

                    int count = msg.pop_int32();
                    for (int i = 0; i < count; ++i)
                    {
                        name = msg.pop_string();
                        rating = msg.pop_int32();
                        // The last argument is a rank number for each row. At rank 10 or below it
                        // counts down from 10 (10, 9, ...). Above 10 it counts down from the
                        // player's zero-based rank, so rank 25 gives 25, 24, 23.
                        if (rank <= 10)
                        {
                            LobbyRankWindow.current.NearSetOther(i + 1, name, rating, 10-i);
                        }
                        else
                        {
                            LobbyRankWindow.current.NearSetOther(i + 1, name, rating, rank-i);
                        }

                    }


                }
                break;
            case PROTOCOL.SN_USER_BAN:
                MsgWindow.current.OnMsg("Suspended account");
                MsgWindow.current.GameFailed();
                break;
            case PROTOCOL.GAME_ALLRANK_REQ:
                {
                    NewImageManager.current.ActiveNewImage(2);
                    RankManager.current.SetDisable();
                    int count = msg.pop_int32();

                    for (int i = 0; i < count; ++i)
                    {
                        string name    =  msg.pop_string();
                        int    points  =  msg.pop_int32();
                        int    level   =  msg.pop_int32();
                        int    team    =  msg.pop_int32();

                        // Received names are filtered with CheckList before display.
                        RankManager.current.SetRank(i + 1, points, CPacketSender.CheckList(name), team, level);
                    }

                    RankManager.current.CheckActive();
                }
                break;
            case PROTOCOL.GAME_MERANK_REQ:
                {
                    // Rank and player count arrive as int16, then the points as int32.
                    short myRank = msg.pop_int16();
                    short playerCount = msg.pop_int16();
                    int RankPoint = msg.pop_int32();

                    TopUI.current.SetRankText(myRank, playerCount, RankPoint);
                }
                break;
            case PROTOCOL.GAME_RANDPRICE_REQ:
                {
                    NewImageManager.current.ActiveNewImage(3);
                    ChartManager.current.SetResetTimer();
                    // Exactly ten prices are read, in chart slot order 0 to 9.
                    for (int i = 0; i < 10; ++i)
                    {
                        ChartManager.current.SetPrice(i, msg.pop_int32());
                    }
                    TopUI.current.SetTotal();
                }
                break;
            case PROTOCOL.GAME_STARTINFO_REQ:
                {
                    // The timer value comes first, then the same ten prices as in
                    // GAME_RANDPRICE_REQ.
                    MainGame.current.SetResetTimer(msg.pop_int32());
                    ChartManager.current.SetResetTimer();
                    for (int i = 0; i < 10; ++i)
                    {

                        ChartManager.current.SetPrice(i, msg.pop_int32());
                    }
                }
                break;
            case PROTOCOL.GAME_CHATSEND_REQ:
                {
                    string senderName = msg.pop_string();
                    int level = msg.pop_int32();
                    string chatText = msg.pop_string();
                    int nameColor = msg.pop_int32();
                    // Only the sender name is filtered here. The chat text was already filtered by
                    // the sender's GAME_CHATSEND_REQ_SEND.
                    ChatManager.current.AddMsg(CPacketSender.CheckList(senderName), chatText, level, nameColor);
                }
                break;
            case PROTOCOL.GAME_GAMEEND_REQ:
                {
                    MainGame.current.GameEnd(msg.pop_int32());
                }
                break;
            case PROTOCOL.SAVE_USERDATA_REQ:
                {
                    var result = msg.pop_int32();
                    // Any result other than 1 is passed on with gold 0, and the gold field is not
                    // read.
                    if (result != 1)
                    {

                        ServerData.current.OnRecvSave(result, 0);
                        return;
                    }

                    var newGold = msg.pop_int32();

                    ServerData.current.OnRecvSave(1, newGold);
                }
                break;
            case PROTOCOL.SAVE_LOADDATA_REQ:
                {
                    var result = msg.pop_int32();
                    // Only 0 counts as failure. Any other result reads gold into "SPrice", which
                    // SAVE_USERDATA_REQ later sends back.
                    if (result == 0)
                    {
                        ServerData.current.OnRecvLoad(0);
                        return;
                    }

                    var newGold = msg.pop_int32();
                    DataManager.current.SetInt("SPrice", newGold);

                    ServerData.current.OnRecvLoad(1);
                }
                break;
            case PROTOCOL.GAME_BATTLESTART_REQ:
                {
                    short isMatching = msg.pop_int16();
                    // 0 means an AI opponent, built locally by EnemySetting from userdata[1].
                    // Otherwise a name, five stat ints and eight card ints follow.
                    if (isMatching == 0)
                    {
                        BattleManager.current.NameSetting("AI");
                        EnemyInfo.current.EnemySetting(BattleManager.current.userdata[1]);
                    }
                    else
                    {
                        BattleManager.current.NameSetting(msg.pop_string());

                        int[] EnemyData = new int[5];
                        for (int i = 0; i < EnemyData.Length; ++i)
                        {
                            EnemyData[i] = msg.pop_int32();
                        }

                        int[] cardrand = new int[8];
                        for (int i = 0; i < cardrand.Length; ++i)
                        {
                            cardrand[i] = msg.pop_int32();
                        }

                        int enemyDataSum = 0;
                        for (int i = 0; i < EnemyData.Length; ++i)
                        {
                            enemyDataSum += EnemyData[i];
                        }

                        // All eight card ints are popped even when the stats sum to 0 or less.
                        // Stats {0,0,0,0,0} fall back to EnemySetting and the card values are
                        // discarded.
                        if (enemyDataSum <= 0)
                        {
                            EnemyInfo.current.EnemySetting(BattleManager.current.userdata[1]);
                        }
                        else
                        {
                            BattleManager.current.userdata[1].Initialized(EnemyData[0], EnemyData[1], EnemyData[2], EnemyData[3], EnemyData[4]);
                            BattleManager.current.userdata[1].SetCardFlow(cardrand);
                        }
                    }
                    BattleManager.current.OnStart();
                    MainGame.current.ResetSliderTimer();
                }
                break;

            case PROTOCOL.GAME_TEAMINFO_REQ:
                {
                    for(int i = 0; i < 4; ++i)
                    {
                        // C# evaluates arguments left to right, so the first popped int becomes
                        // the second argument and the next one the third.
                        RankManager.current.SetTeamInfo(i, msg.pop_int32(), msg.pop_int32());
                    }
                    RankManager.current.TeamInfoDraw();
                }
                break;

            case PROTOCOL.DB_USERINFO_REQ:
                {
                    DataManager.current.SetInt("GOLD", msg.pop_int32());
                    DataManager.current.SetInt("Gem", msg.pop_int32());

                    // Four int64 values follow the gold and gem ints. Together they carry the
                    // player's card list.
                    long[] card = new long[4];
                    for(int i = 0; i < card.Length; ++i)
                    {
                        card[i] = msg.pop_int64();
                    }
                    HoldingCard.current.RecvCardList(card);
                    TopUI.current.OnReDraw();
                    LoadingImage.SetActive(false);
                }
                break;

            case PROTOCOL.DB_CARDOPEN_REQ:
                {
                    int openCount = msg.pop_int32();

                    // A count of 0 or less reports a failed purchase and reads nothing further.
                    if (openCount <= 0)
                    {
                        CardOpenManager.current.CardWindow.BuyFaild();

                    }
                    else
                    {
                        for (int i = 0; i < openCount; ++i)
                        {
                            CardOpenManager.current.CardWindow.AddOpenCardIndex(msg.pop_int32());
                        }
                        CardOpenManager.current.CardWindow.RecvEnd();
                    }

                }
                break;

            case PROTOCOL.DB_IDJOIN_REQ:
                {
                    // A byte of 1 means the name was accepted.
                    byte Isok = msg.pop_byte();
                    if (Isok == 1)
                    {
                        IDSetting.current.ChangeName();
                    }
                    else
                    {
                        IDSetting.current.Failed();
                    }
                }
                break;
            case PROTOCOL.DB_IDMAIL_REQ:
                {
                    byte Isok = msg.pop_byte();
                    if (Isok == 1)
                    {
                        IDSetting.current.ChangeMail();
                    }
                    else
                    {
                        IDSetting.current.FailedMail();
                    }
                }
                break;
            case PROTOCOL.DB_IDMAIL_FIND_REQ:
                {
                    byte Isok = msg.pop_byte();
                    if (Isok == 1)
                    {
                        IDSetting.current.SucceCodeReq();
                    }
                    else
                    {
                        IDSetting.current.FailedCodeReq();
                    }
                }
                break;
            case PROTOCOL.DB_IDMAIL_CODECHECK_REQ:
                {
                    // The SN and name are only present when the byte is 1.
                    byte Isok = msg.pop_byte();
                    if (Isok == 1)
                    {
                        int getsn = msg.pop_int32();
                        string getname = msg.pop_string();
                        IDSetting.current.OnCodeCheckOk(getsn, getname);
                    }
                    else
                    {
                        IDSetting.current.OnCodeCheckFaild();
                    }
                }
                break;
            case PROTOCOL.REWARD_REQ:
                {
                    // On failure nothing else is read and no window is notified.
                    byte Isok = msg.pop_byte();
                    if (Isok == 1)
                    {
                        int rank = msg.pop_int32();

                        int gold = msg.pop_int32();
                        int gem = msg.pop_int32();

                        LobbyRankWindow.current.RewardRecv(rank, gold, gem);
                    }
                }
                break;
            case PROTOCOL.CHECK_VER_REQ:
                {
                    int versionMismatch = msg.pop_int32();

                    // 1 shows the mismatch message and opens the store page after two seconds. Any
                    // other value sends END_GAME, then MY_RANK_REQ half a second later.
                    if (versionMismatch == 1)
                    {
                        MsgWindow.current.OnMsg("Client version does not match the game server version");
                        Invoke("OpenURLdelay", 2.0f);
                    }
                    else
                    {
                        SEND_END_GAME_REQ();
                        Invoke("SEND_MY_RANK_REQ", 0.5f);
                    }
                }
                break;
            case PROTOCOL.COUPON_REQ:
                {
                    byte result = msg.pop_byte();
                    if (result == 0)
                    {
                        MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(314));
                    }
                    else
                    {
                        MsgWindow.current.OnMsg(LanguageMgr.current.GetMsg(315));
                        // A successful coupon adds 800 gold locally and saves the "CouponS" flag
                        // in SecurityPlayerPrefs.
                        DataManager.current.SetInt("GOLD", DataManager.current.GetInt("GOLD")+800);
                        SoundManager.current.UIClick(16);
                        SecurityPlayerPrefs.SetInt("CouponS",1);
                        SecurityPlayerPrefs.Save();
                        TopUI.current.OnReDraw();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Opens the Apple store listing on iPhone and macOS players and the Google Play listing
    /// everywhere else. It then calls GameFailed.
    /// </summary>
    void OpenURLdelay()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
        {
            Application.OpenURL("https://itunes.apple.com/us/app/rising-battle-online/id1387264453?l=ko&ls=1&mt=8");
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.JalneMex.RISINGBATTLE");
        }

     
        MsgWindow.current.GameFailed();

    }
    public void SEND_END_GAME_REQ()
    {
        // Sends nothing unless both SN and Rating are nonzero.
        int sn = SecurityPlayerPrefs.GetInt("SN", 0);
        if (sn == 0)
        {
            return;
        }
        int rating = SecurityPlayerPrefs.GetInt("Rating", 0);
        if (rating == 0)
        {
            return;
        }
        CPacket msg = CPacket.create((short)PROTOCOL.END_GAME);
        msg.push(sn);
        msg.push(rating);
        msg.push(DataManager.current.GetString("ID"));

        network_manager.send(msg);
        // Rating is reset after sending, so later calls send nothing until a new Rating is stored.
        SecurityPlayerPrefs.SetInt("Rating",0);
    }

    void DisActiveRankReq()
    {
        RankReq = false;
    }
    /// <summary>
    /// A second call within 120 seconds of a send does nothing. A call at 0 s sends, a call at 60 s
    /// is ignored, and a call at 121 s sends again.
    /// </summary>
    public void SEND_RANK_LIST_REQ()
    {
        if (RankReq == false)
        {
            CPacket msg = CPacket.create((short)PROTOCOL.RANK_LIST_REQ);
            network_manager.send(msg);
            RankReq = true;
            Invoke("DisActiveRankReq",120.0f);
        }
    }

    void DisActiveNearRankReq()
    {
        NearRankReq = false;
    }
    /// <summary>
    /// Uses the same 120 second throttle as SEND_RANK_LIST_REQ, with its own flag.
    /// </summary>
    public void SEND_RANK_NEAR_LIST_REQ()
    {
        if (NearRankReq == false)
        {
            CPacket msg = CPacket.create((short)PROTOCOL.RANK_NEAR_LIST_REQ);
            network_manager.send(msg);
            NearRankReq = true;
            Invoke("DisActiveNearRankReq", 120.0f);
        }
    }



    /// <summary>
    /// Same protocol as CPacketSender.GAME_CHATBAN_REQ_SEND, but sent through this component's
    /// manager.
    /// </summary>
    public void SEND_GAME_CHATBAN_REQ(string name)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.GAME_CHATBAN_REQ);
        msg.push(name);
        network_manager.send(msg);
    }

    public void SEND_MY_RANK_REQ()
    {
        // Unlike SEND_END_GAME_REQ, this sends even when SN is 0.
        int sn = SecurityPlayerPrefs.GetInt("SN", 0);

        CPacket msg = CPacket.create((short)PROTOCOL.MY_RANK_REQ);
        msg.push(sn);

        network_manager.send(msg);
    }

    /// <summary>
    /// Sends the SN, then the "SPrice" value that SAVE_LOADDATA_REQ's reply fills in.
    /// </summary>
    public void SAVE_USERDATA_REQ()
    {
        CPacket msg = CPacket.create((short)PROTOCOL.SAVE_USERDATA_REQ);
        msg.push(SecurityPlayerPrefs.GetInt("SN", 0));
        msg.push(DataManager.current.GetInt("SPrice"));
        network_manager.send(msg);
    }

    /// <summary>
    /// The SN is pushed before the code. The reply's result decides whether gold is read.
    /// </summary>
    public void SAVE_LOADDATA_REQ(int code)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.SAVE_LOADDATA_REQ);
        msg.push(SecurityPlayerPrefs.GetInt("SN", 0));
        msg.push(code);
        network_manager.send(msg);
    }

    /// <summary>
    /// Has an empty body, so pausing the app does not disconnect or save anything.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
    }
}
