/*
 * Builds and sends the client's outgoing packets. Each send method creates a CPacket tagged with a
 * PROTOCOL id, pushes its fields in a fixed order and passes it to the shared static
 * network_manager. The server pops fields in the same order, so reordering or adding pushes
 * changes the wire format for that protocol. The manager is assigned outside this class. Only
 * DisConnect checks it first, so every other sender needs it set before it is called. CheckList is
 * a text filter used on outgoing chat here and on received names in CRankTitle.
 */
using System;
using FreeNet;
using GameServer;

public static class CPacketSender
{
    /// <summary>
    /// One manager is shared by every sender in this class. Nothing here assigns it, so its
    /// lifetime and connection state belong to whoever sets it.
    /// </summary>
    public static CNetworkManager network_manager { get; set; }

    /// <summary>
    /// Reports only whether a manager has been assigned, not whether it is connected.
    /// </summary>
    public static bool isNetManager()
    {
        return network_manager != null;

    }

    /// <summary>
    /// Does nothing while no manager is assigned, so it can be called before networking is set up.
    /// </summary>
    public static void DisConnect()
    {
        if (isNetManager())
        {
            network_manager.Disconnect();
        }
    }

    /// <summary>
    /// Returns the message with each listed term replaced. Each Replace is ordinal and
    /// case-sensitive and runs on the result of the previous one, so order matters. Once a short
    /// entry has turned part of a longer phrase into "*", a later entry containing that phrase no
    /// longer matches. Some entries appear more than once, and the repeats find nothing left to
    /// replace. A null msg throws on the first Replace.
    /// </summary>
    public static string CheckList(string msg)
    {
        msg = msg.Replace("강간", "*");
        msg = msg.Replace("살인", "*");
        msg = msg.Replace("장기매매", "*");
        msg = msg.Replace("매춘", "*");
        msg = msg.Replace("창녀", "*");
        msg = msg.Replace("오피", "*");
        msg = msg.Replace("오피녀", "*");
        msg = msg.Replace("룸사롱", "*");
        msg = msg.Replace("풀싸롱", "*");
        msg = msg.Replace("풀사롱", "*");
        msg = msg.Replace("소라넷", "*");
        msg = msg.Replace("스와핑", "*");
        msg = msg.Replace("토렌트", "*");
        msg = msg.Replace("민주화", "*");
        msg = msg.Replace("조센징", "*");
        msg = msg.Replace("춍", "*");
        msg = msg.Replace("바카라", "*");
        msg = msg.Replace("사다리", "*");
        msg = msg.Replace("장애", "*");
        msg = msg.Replace("간통", "*");
        msg = msg.Replace("꽃뱀", "*");
        msg = msg.Replace("홍어", "*");
        msg = msg.Replace("마약", "*");
        msg = msg.Replace("농약", "*");
        msg = msg.Replace("대포차", "*");
        msg = msg.Replace("대포통장", "*");
        msg = msg.Replace("대포폰", "*");
        msg = msg.Replace("망가", "*");
        msg = msg.Replace("민증위조", "*");
        msg = msg.Replace("스너프", "*");
        msg = msg.Replace("엑스터시", "*");
        msg = msg.Replace("헤로인", "*");
        msg = msg.Replace("히로뽕", "*");
        // Latin entries match exact case only, so "Sibal" or "SEX" pass through unchanged while
        // "sibal" becomes "*".
        msg = msg.Replace("suicide", "*");
        msg = msg.Replace("zassal", "*");
        msg = msg.Replace("대딸", "*");
        msg = msg.Replace("립방", "*");
        msg = msg.Replace("유리방", "*");
        msg = msg.Replace("사행성", "*");
        msg = msg.Replace("주민등록증", "*");
        msg = msg.Replace("주민등록번", "*");
        msg = msg.Replace("민증번호", "*");
        msg = msg.Replace("주민번호", "*");
        msg = msg.Replace("민증", "*");
        msg = msg.Replace("p2p", "*");
        msg = msg.Replace("조건녀", "*");
        msg = msg.Replace("조건만남", "*");
        msg = msg.Replace("현피", "*");
        // Digit sequences are replaced wherever they occur, not only at the start of a number, so
        // "2010" becomes "2*".
        msg = msg.Replace("010", "*");
        msg = msg.Replace("070", "*");
        msg = msg.Replace("룸망주", "*");
        msg = msg.Replace("룸녀", "*");
        msg = msg.Replace("벙개", "*");
        msg = msg.Replace("만남", "*");
        msg = msg.Replace("화대", "*");
        msg = msg.Replace("화간", "*");
        msg = msg.Replace("떡값", "*");
        msg = msg.Replace("시발", "*");
        msg = msg.Replace("씨발", "*");
        msg = msg.Replace("좆", "*");
        msg = msg.Replace("좆나", "*");
        msg = msg.Replace("존나", "*");
        msg = msg.Replace("창녀", "*");
        msg = msg.Replace("샹년", "*");
        msg = msg.Replace("썅년", "*");
        msg = msg.Replace("샹놈", "*");
        msg = msg.Replace("썅놈", "*");
        msg = msg.Replace("개새끼", "*");
        msg = msg.Replace("씹새끼", "*");
        msg = msg.Replace("좆같은새끼", "*");
        msg = msg.Replace("시발년", "*");
        msg = msg.Replace("시발놈", "*");
        msg = msg.Replace("씨발년", "*");
        msg = msg.Replace("씨발놈", "*");
        msg = msg.Replace("좆년", "*");
        msg = msg.Replace("좆놈", "*");
        msg = msg.Replace("좆새끼", "*");
        msg = msg.Replace("니애미", "*");
        msg = msg.Replace("앰창", "*");
        msg = msg.Replace("애미창년", "*");
        msg = msg.Replace("애비", "*");
        msg = msg.Replace("니애비", "*");
        msg = msg.Replace("애비창놈", "*");
        msg = msg.Replace("느금마", "*");
        msg = msg.Replace("느검마", "*");
        msg = msg.Replace("느그엄마", "*");
        msg = msg.Replace("니엄마", "*");
        msg = msg.Replace("네엄마", "*");
        msg = msg.Replace("육시랄", "*");
        msg = msg.Replace("좆같은년", "*");
        msg = msg.Replace("시부랄", "*");
        msg = msg.Replace("시부럴", "*");
        msg = msg.Replace("씨부랄", "*");
        msg = msg.Replace("씨부럴", "*");
        msg = msg.Replace("sibal", "*");
        msg = msg.Replace("cibal", "*");
        msg = msg.Replace("개년", "*");
        msg = msg.Replace("시팔", "*");
        msg = msg.Replace("씨팔", "*");
        msg = msg.Replace("씨벌", "*");
        msg = msg.Replace("시펄", "*");
        msg = msg.Replace("씨펄", "*");
        msg = msg.Replace("쓰벌년", "*");
        msg = msg.Replace("쓰부럴년", "*");
        msg = msg.Replace("싀발", "*");
        msg = msg.Replace("씌발", "*");
        msg = msg.Replace("자지", "*");
        msg = msg.Replace("보지", "*");
        msg = msg.Replace("좆", "*");
        msg = msg.Replace("씹", "*");
        msg = msg.Replace("불알", "*");
        msg = msg.Replace("젖", "*");
        msg = msg.Replace("섹스", "*");
        msg = msg.Replace("쎅스", "*");
        msg = msg.Replace("섹", "*");
        msg = msg.Replace("쎅", "*");
        msg = msg.Replace("입싸", "*");
        msg = msg.Replace("입사", "*");
        msg = msg.Replace("질싸", "*");
        msg = msg.Replace("질사", "*");
        msg = msg.Replace("귀두", "*");
        msg = msg.Replace("사까시", "*");
        msg = msg.Replace("자위", "*");
        msg = msg.Replace("씹질", "*");
        msg = msg.Replace("후장", "*");
        msg = msg.Replace("짬지", "*");
        msg = msg.Replace("잠지", "*");
        msg = msg.Replace("씹보지", "*");
        msg = msg.Replace("씹자지", "*");
        msg = msg.Replace("오랄", "*");
        msg = msg.Replace("오럴", "*");
        msg = msg.Replace("창녀", "*");
        msg = msg.Replace("blowjob", "*");
        msg = msg.Replace("oral", "*");
        msg = msg.Replace("sex", "*");
        msg = msg.Replace("boji", "*");
        msg = msg.Replace("jaji", "*");
        msg = msg.Replace("jot", "*");
        // Short Latin entries also match inside ordinary words, for example "zero" becomes "z*"
        // and "hero" becomes "h*".
        msg = msg.Replace("ero", "*");
        msg = msg.Replace("porno", "*");
        msg = msg.Replace("씹물", "*");
        msg = msg.Replace("블로우잡", "*");
        msg = msg.Replace("파이즈리", "*");
        msg = msg.Replace("질내사정", "*");
        msg = msg.Replace("보짓물", "*");
        msg = msg.Replace("보지물", "*");
        msg = msg.Replace("정액", "*");
        msg = msg.Replace("망가", "*");
        msg = msg.Replace("포르노", "*");
        msg = msg.Replace("에로", "*");
        msg = msg.Replace("섹스코리아", "*");
        msg = msg.Replace("소라넷", "*");
        msg = msg.Replace("강간", "*");
        msg = msg.Replace("야동", "*");
        msg = msg.Replace("창년", "*");
        msg = msg.Replace("페티쉬", "*");
        msg = msg.Replace("누드", "*");
        msg = msg.Replace("딸딸이", "*");
        msg = msg.Replace("떡치기", "*");
        msg = msg.Replace("떢치기", "*");
        msg = msg.Replace("돌림빵", "*");
        msg = msg.Replace("뽀르노", "*");
        msg = msg.Replace("성기", "*");
        msg = msg.Replace("뒷치기", "*");
        msg = msg.Replace("유두", "*");
        msg = msg.Replace("전립선", "*");
        msg = msg.Replace("로리타", "*");
        msg = msg.Replace("미아리", "*");
        msg = msg.Replace("빠구리", "*");
        msg = msg.Replace("색스", "*");
        msg = msg.Replace("야설", "*");
        msg = msg.Replace("야한동영상", "*");
        msg = msg.Replace("야사", "*");
        msg = msg.Replace("성폭행", "*");
        msg = msg.Replace("색마", "*");
        msg = msg.Replace("섹마", "*");
        msg = msg.Replace("체위", "*");
        msg = msg.Replace("성인용품", "*");
        msg = msg.Replace("클리토리스", "*");
        msg = msg.Replace("자궁", "*");
        msg = msg.Replace("자살", "*");
        msg = msg.Replace("개세끼", "*");
        msg = msg.Replace("오피", "*");
        msg = msg.Replace("뒤치기", "*");
        msg = msg.Replace("sex", "*");
        // This is the one entry whose replacement is not "*", and it only matches this exact
        // capitalisation.
        msg = msg.Replace("Fuck", "Fxxk");
        return msg;
    }

    /// <summary>
    /// Has an empty body, so calling it sends nothing.
    /// </summary>
    public static void PROGRAM_VER_REQ_SEND()
    {
    }

    /// <summary>
    /// Sends one int after the protocol id.
    /// </summary>
    public static void GAME_TEAMSELECT_REQ(int team)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.GAME_TEAMSELECT_REQ);
        msg.push(team);
        network_manager.send(msg);
    }

    /// <summary>
    /// The server reads result first, then TotalState.
    /// </summary>
    public static void GAME_MYPOINT_REQ_SEND(int result, int TotalState)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.GAME_MYPOINT_REQ);
        msg.push(result);
        msg.push(TotalState);
        network_manager.send(msg);
    }

    /// <summary>
    /// Sends five stat values, then every card id from GetCard. No card count is pushed, so the
    /// receiver has to know how many card ints follow.
    /// </summary>
    public static void GAME_HEROINFO_REQ_SEND()
    {
        CPacket msg = CPacket.create((short)PROTOCOL.GAME_HEROINFO_REQ);
        msg.push(PlayerInfo.current.GetMaxHp());
        msg.push(PlayerInfo.current.GetDamage());
        msg.push(PlayerInfo.current.GetMDamage());
        msg.push(PlayerInfo.current.GetNArmor());
        msg.push(PlayerInfo.current.GetMArmor());
        int[] cards = CardManager.current.GetCard();
        for (int i = 0; i < cards.Length; ++i)
        {
            msg.push(cards[i]);
        }
        network_manager.send(msg);
    }

    public static void COUPON_REQ_SEND()
    {
        CPacket msg = CPacket.create((short)PROTOCOL.COUPON_REQ);
        // SN comes from SecurityPlayerPrefs and defaults to 0 if it was never stored. In that case
        // the request is still sent, with 0.
        msg.push(SecurityPlayerPrefs.GetInt("SN", 0));

        network_manager.send(msg);
    }

    /// <summary>
    /// The packet carries only the protocol id. CRankTitle reads the reply's success byte and the
    /// reward fields.
    /// </summary>
    public static void REWARD_REQ_SEND()
    {
        CPacket msg = CPacket.create((short)PROTOCOL.REWARD_REQ);

        network_manager.send(msg);
    }



    /// <summary>
    /// Pushes the name, then the stored "MyRank" value. CRankTitle writes that value after a
    /// MY_RANK_REQ reply, already incremented by one.
    /// </summary>
    public static void GAME_STARTINFO_REQ_SEND(string name)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.GAME_STARTINFO_REQ);
        msg.push(name);
        msg.push(DataManager.current.GetInt("MyRank"));
        network_manager.send(msg);
    }

    public static void GAME_CHATSEND_REQ_SEND(string chatmsg)
    {
        // Filtering happens before the push, so the server only ever receives the filtered text.
        string filteredMsg = CheckList(chatmsg);
        CPacket msg = CPacket.create((short)PROTOCOL.GAME_CHATSEND_REQ);
        msg.push(filteredMsg);
        network_manager.send(msg);
    }

    public static void GAME_STARTNAME_REQ_SEND(string name)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.GAME_STARTNAME_REQ);
        msg.push(name);
        network_manager.send(msg);
    }

    /// <summary>
    /// Uses the same protocol as CRankTitle.SEND_GAME_CHATBAN_REQ, but sends through the static
    /// manager rather than that component's own instance.
    /// </summary>
    public static void GAME_CHATBAN_REQ_SEND(string name)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.GAME_CHATBAN_REQ);
        msg.push(name);
        network_manager.send(msg);
    }

    /// <summary>
    /// The reply (DB_CARDOPEN_REQ in CRankTitle) carries a count followed by that many opened card
    /// indices, or a count of 0 or less on failure.
    /// </summary>
    public static void DB_CARDOPEN_REQ_SEND(int BuyType)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.DB_CARDOPEN_REQ);
        msg.push(BuyType);
        network_manager.send(msg);
    }

    /// <summary>
    /// The reply is a single byte, and 1 means success.
    /// </summary>
    public static void DB_IDJOIN_REQ_SEND(string name)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.DB_IDJOIN_REQ);
        msg.push(name);
        network_manager.send(msg);
    }

    public static void DB_IDMAIL_REQ_SEND(string mail)
    {
        // Returns without sending when no positive SN is stored. For such a call the DB_IDMAIL_REQ
        // handler in CRankTitle has nothing to answer.
        int sn = SecurityPlayerPrefs.GetInt("SN", 0);
        if (sn <= 0)
        {
            return;
        }
        CPacket msg = CPacket.create((short)PROTOCOL.DB_IDMAIL_REQ);
        msg.push(sn);
        msg.push(mail);
        network_manager.send(msg);
    }

    /// <summary>
    /// Sends only the mail text, with no SN. The reply is one byte.
    /// </summary>
    public static void DB_IDMAIL_FIND_REQ_SEND(string mail)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.DB_IDMAIL_FIND_REQ);
        msg.push(mail);
        network_manager.send(msg);
    }

    /// <summary>
    /// Mail is pushed before the code. A successful reply carries an SN and a name.
    /// </summary>
    public static void DB_IDMAIL_CODECHECK_REQ_SEND(string mail, int code)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.DB_IDMAIL_CODECHECK_REQ);
        msg.push(mail);
        msg.push(code);
        network_manager.send(msg);
    }

    /// <summary>
    /// Pushes the fixed int 1. The CHECK_VER_REQ reply handled in CRankTitle decides whether the
    /// client continues or is sent to the store page.
    /// </summary>
    public static void CHECK_VER_REQ_SEND()
    {
        CPacket msg = CPacket.create((short)PROTOCOL.CHECK_VER_REQ);
        msg.push(1);

        network_manager.send(msg);
    }

    /// <summary>
    /// Sends one int type after the protocol id.
    /// </summary>
    public static void DB_ADDMONEY_REQ_SEND(int type)
    {
        CPacket msg = CPacket.create((short)PROTOCOL.DB_ADDMONEY_REQ);
        msg.push(type);
        network_manager.send(msg);
    }
}
