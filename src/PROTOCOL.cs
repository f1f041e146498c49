/*
 * Gives each kind of packet a 16-bit id, so the game and its server agree on what a received
 * number means.
 */
namespace GameServer
{
    /// <summary>
    /// Packet ids shared by the game and its server; the server compiles this same file.
    /// </summary>
    public enum PROTOCOL : short
    {
        /// <summary>
        /// Only BEGIN has an explicit value, and each later member is one more than the one before
        /// (PING_REQ 1, DB_USERINFO_REQ 10, GAME_GAMEEND_REQ 32, END 33). Adding, removing or
        /// reordering a member therefore shifts every later id, and both programs must change
        /// together.
        /// </summary>
        BEGIN = 0,

        PING_REQ,
        CHECK_VER_REQ,
        END_GAME,
        MY_RANK_REQ,
        RANK_LIST_REQ,
        RANK_NEAR_LIST_REQ,
        REWARD_REQ,
        COUPON_REQ,
        SN_USER_BAN,

        DB_USERINFO_REQ,
        DB_CARDOPEN_REQ,
        DB_ADDMONEY_REQ,
        DB_IDJOIN_REQ,
        FIRST_SN_REQ,
        DB_IDMAIL_REQ,
        DB_IDMAIL_FIND_REQ,
        DB_IDMAIL_CODECHECK_REQ,
        SAVE_USERDATA_REQ,
        SAVE_LOADDATA_REQ,

        GAME_STARTINFO_REQ,
        GAME_STARTNAME_REQ,
        GAME_RANDPRICE_REQ,
        GAME_TEAMSELECT_REQ,
        GAME_HEROINFO_REQ,
        GAME_BATTLESTART_REQ,
        GAME_MYPOINT_REQ,
        GAME_ALLRANK_REQ,
        GAME_MERANK_REQ,
        GAME_TEAMINFO_REQ,
        GAME_CHATSEND_REQ,
        GAME_CHATBAN_REQ,
        GAME_GAMEEND_REQ,

        END
    }
}
