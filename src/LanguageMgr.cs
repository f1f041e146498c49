/*
 * Maps a numeric message index to display text in Korean, Japanese or English, chosen by the
 * device's system language. GetMsg is the single entry point. It asks GetMyLanguage for the
 * language, then hands the index to one of three private switch tables that share one numbering,
 * so index 21 is the card label in every table. Awake records the first instance in the static
 * current field, which lets other scripts reach a manager without a scene reference. Nothing is
 * cached or loaded from files: each lookup runs a switch again, and an index with no entry comes
 * back as a single space.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour so it can sit on a scene object and receive Awake from Unity. Apart from
/// registering itself in current, it holds no per-instance state, so every instance returns the
/// same text for the same index and language.
/// </summary>
public class LanguageMgr : MonoBehaviour {    
    /// <summary>
    /// Points at the manager that claimed the slot in Awake. Because it is static, it outlives
    /// scene loads. It stays null until some instance has woken, and Unity does not fix the Awake
    /// order between objects by default, so a script that reads it from its own Awake may still
    /// find it unset.
    /// </summary>
    public static LanguageMgr current = null;

    /// <summary>
    /// Unity calls this once per instance when the object is loaded or instantiated, before that
    /// object's Start. This is the only place the static slot is claimed.
    /// </summary>
    void Awake()
    {
        // 존재 여부 확인## 씬마다 하나씩 가지면 문제 안됨..
        if (current == null){
            // This is the only write to current, and nothing here clears it. After the registered
            // manager is destroyed, the field keeps the destroyed object until another instance
            // wakes and replaces it.
            current = this;
        } else {
            // A second live manager only logs an error. It is not destroyed or disabled, and it
            // still answers GetMsg correctly through a direct reference, because that method reads
            // no instance fields. Code that goes through current keeps reaching the first manager.
            Debug.LogError("not Single LanguageMgr");
        }
    }

    /// <summary>
    /// Returns the text for iIndex in the current system language. Only Korean and Japanese have
    /// their own tables; every other SystemLanguage value, including Unknown, falls through to
    /// English. The result is never null: indexes 0 through 319 have an entry in all three tables,
    /// and anything else, negative numbers included, yields one space. Some entries carry {0} or
    /// {1} placeholders and some are sentence fragments, so the caller must format or join the
    /// returned text.
    /// </summary>
    public string GetMsg(int iIndex) {
        // Korean is tested first and Japanese second, so a non-Korean system reads the language
        // twice through GetMyLanguage. That method is the only place this class decides the
        // language.
        if (this.GetMyLanguage() == SystemLanguage.Korean) {
            return this.GetKorean(iIndex);
        }
        else if (this.GetMyLanguage() == SystemLanguage.Japanese) {
            // Example: on a device reporting SystemLanguage.Japanese, GetMsg(23) returns 戦闘 and
            // GetMsg(999) returns a single space.
            return this.GetJapan(iIndex);
        }
        else {
            // English doubles as the default. A language gets its own text only through a branch
            // above this one; without a branch it keeps showing English.
            return this.GetEnglish(iIndex);
        }
    }

    /// <summary>
    /// Japanese table, used only when the system language is SystemLanguage.Japanese. It uses the
    /// same index numbering as GetKorean and GetEnglish. Adding or renumbering an entry means
    /// changing all three, or the languages will show different messages for the same index.
    /// </summary>
    string GetJapan(int iIndex) {
        // Different indexes may hold identical text: 6 and 12, 2 and 17, and 58 and 62 match in
        // this table. The returned text therefore cannot be mapped back to its index, and editing
        // one of a pair leaves the other as it was.
        switch (iIndex)
        {
        // Indexes 0 to 9 are short lobby labels: the battle start button, play bonus, play count
        // and reward. 4 and 5 are the normal and advanced pack grades, 6 and 7 the two currency
        // names, 8 the unranked label and 9 a get button.
        case 0: return "戦闘開始";
        case 1: return "プレイ ボーナス";
        case 2: return "プレイ カウント";
        case 3: return "報 償";
        case 4: return "ノーマル";
        case 5: return "高級";
        case 6: return "ゴールド";
        case 7: return "ジャム";
        case 8: return "UnRank";
        case 9: return "GET";
        // 10 through 16 list the rank tiers in rising order from bronze to ranker. 12 repeats the
        // text of 6 because the gold tier and the gold currency use the same word.
        case 10: return "ブロンズ";
        case 11: return "シルバー";
        case 12: return "ゴールド";
        case 13: return "熟練者";
        case 14: return "マスター";
        case 15: return "グランド マスター";
        case 16: return "ランカー";
        case 17: return "プレイ カウント";
        case 18: return "接続 報償";
        case 19: return "接続中";
        case 20: return "ランク";
        case 21: return "カード";
        case 22: return "ショップ";
        case 23: return "戦闘";
        case 24: return "スーパー";
        case 25: return "パック";
        case 26: return "購買";
        case 27: return "個";
        case 28: return "連続";
        case 29: return "サーバー 接続中..";
        case 30: return "接続 失敗";
        case 31: return "トップ10";
        case 32: return "辺りの順位";
        case 33: return "毎週 月曜日に ランキングに 応じた 報償が 支給されます";
        case 34: return "報償 確認";
        case 35: return "位";
        case 36: return "基本 支給";
        case 37: return "ランキング 報償";
        case 38: return "報償 リスト";
        case 39: return "受領可能";
        case 40: return "デッキ";
        case 41: return "使用";
        case 42: return "リスト";
        case 43: return "探した枚数";
        case 44: return "全体";
        case 45: return "カード";
        // 46 to 52 are stat names: physical, magic and mixed attack, the same three defences, then
        // health. 80 to 83 hold the longer explanations of the attack and defence stats.
        case 46: return "物理攻撃";
        case 47: return "魔法 攻撃";
        case 48: return "ミックス 攻撃";
        case 49: return "物理 防御";
        case 50: return "魔法 防御";
        case 51: return "ミックス 防御";
        case 52: return "HP";
        case 53: return "名前";
        case 54: return "点数";
        case 55: return "私";
        case 56: return "ゲームを あきらめると 報償は ありません.";
        case 57: return "続ける";
        case 58: return "サウンド 設定";
        case 59: return "メイン メニュー";
        case 60: return "ゲーム 終了";
        case 61: return "メニュー";
        case 62: return "サウンド 設定";
        case 63: return "BGM";
        case 64: return "効果音";
        case 65: return "音消去";
        case 66: return "適用";
        // From 67 to 91, most entries are help text paired with a short heading just before it: 68
        // with 69, 72 with 73, 74 with 75 and so on through 90 with 91. Several write the game's
        // timing as literal words, such as 6 minutes per game and 40 seconds per battle here and
        // in 292, 3 battles per team change in 114, and 24 hours in 263. Changing those timings
        // elsewhere leaves this text unchanged in all three tables.
        case 67: return "5回 プレイするたびに ノーマル カードパックと ジャム 10個を 報償として もらえます";
        case 68: return "階級";
        case 69: return "週間順位よって 本人の 階級が 設定されます";
        case 70: return "ゲームをしたり 映像を 見れば もらえます";
        case 71: return "プレイ ボーナスを 受け取ったときに 少量 支給され ショップで　買うことができます";
        case 72: return "ノーマル カードパック";
        case 73: return "下級 カードが 主に 出て 低い確率で 伝説カードが 出てくることもある";
        case 74: return "ゲーム 終了 時間";
        case 75: return "ゲーム 終了まで 残った時間を 表示し 6分ごとに 再バトルが 行われます";
        case 76: return "次の戦闘 時間";
        case 77: return "40秒ごとに 自動に 他の ユーザーと バトルが 始まります";
        case 78: return "現在 ランキング";
        case 79: return "バトルを 進行している ユーザー達の 間で 自分の 順位が 表示されます";
        case 80: return "物理攻撃 ダメージが 上がり 物理防御が 低い 相手に効果的だ";
        case 81: return "魔法攻撃 ダメージが 上がり 魔法防御力 低い 相手に効果的だ";
        case 82: return "物理攻撃で 受ける ダメージを ダウンさせる";
        case 83: return "魔法攻撃で 受ける ダメージを ダウンさせる";
        case 84: return "所持金";
        case 85: return "所持金で 能力値か アイテムを 買うことができます\n所持金はバトル 終了時に 初期化されます";
        case 86: return "保有量";
        case 87: return "持っている 全ての 財貨の 総合が 表示されます";
        case 88: return "発動時間";
        case 89: return "カードが 発動する時間, 短いほど いい";
        case 90: return "持続時間";
        case 91: return "発動された カードの 能力が 持続する 時間, 長いほど いい";
        case 92: return "再接続";
        case 93: return "ここを 押して 名前を 教えてください";
        case 94: return "そうそう, 名前 何だっけ？";
        case 95: return "アカウントの 復旧";
        case 96: return "登録した 名前は 変更が 不可能です";
        case 97: return "登録";
        case 98: return "再入力";
        case 99: return "メール アドレスを 入力してください";
        case 100: return "正しい アドレスを 登録していれば\n簡単に アカウントを 探すことができます";
        case 101: return "後で登録";
        case 102: return "必ず有効な メールを 入力してください";
        case 103: return "アカウントの メール アドレスを 入力してください";
        case 104: return "後ろへ";
        case 105: return "ステータス";
        case 106: return "投資";
        case 107: return "チャット";
        case 108: return "送信";
        case 109: return "メッセージを 入力してください";
        case 110: return "ランキング 登録中..";
        case 111: return "次の 戦闘";
        case 112: return "ゲーム終了";
        case 113: return "チーム選択";
        case 114: return "3回 バトルするたびに チームの変更が 可能です。\nチームの ランキングによって 追加 報償を 受け取ることができます";
        case 115: return "装着中";
        case 116: return "交替 装備";
        case 117: return "アイテムを 買いますか?";
        case 118: return "買わない！";
        case 119: return "購買";
        case 120: return "コイン";
        // 121 begins mid-sentence and reads as the tail of a message whose first word the caller
        // supplies, such as a currency name. 150 and 169 likewise follow a number of seconds. 27,
        // 35, 153 and 170 are counter or rank suffixes meant to be placed after a number.
        case 121: return "が 足りません";
        case 122: return "保有";
        case 123: return "成功";
        case 124: return "オープン";
        case 125: return "残額が足りません";
        case 126: return "新しいカード獲得!";
        case 127: return "報償";
        case 128: return "武器";
        case 129: return "頭";
        case 130: return "体";
        case 131: return "腕";
        case 132: return "足";
        case 133: return "アクセサリー";
        case 134: return "物理武器";
        case 135: return "魔法武器";
        case 136: return "物理防具";
        case 137: return "魔法防具";
        case 138: return "体力 アイテム";
        // 139 to 143 repeat 134 to 138 with a line break between the two words, for labels drawn
        // on two short lines. The English table uses abbreviations at these indexes instead.
        case 139: return "物理\n武器";
        case 140: return "魔法\n武器";
        case 141: return "物理\n装備";
        case 142: return "魔法\n装備";
        case 143: return "体力\n装備";
        case 144: return "更新 時間";
        case 145: return "平均単価";
        case 146: return "敵";
        case 147: return "コイン";
        case 148: return "Tip";
        case 149: return "戦闘準備をしてください。";
        case 150: return "秒 後に 戦闘が 始まります";
        case 151: return "増加";
        case 152: return "減少";
        case 153: return "名";
        // 154 to 159 are the gem purchase offers, with amounts and bonuses written into the text.
        // Changing an offer means matching edits at the same index in all three tables.
        case 154: return "80ジャムを 買う";
        case 155: return "400ジャムを 買うと ボーナス 100ジャム！";
        case 156: return "800ジャムを 買うと ボーナス 400ジャム！";
        case 157: return "1600ジャムを 買うと ボーナス 900ジャム！";
        case 158: return "4000ジャムを 買うと ボーナス 2500ジャム！";
        case 159: return "ボーナス 6000ジャム!?\nあら これは 買わなくちゃ！";
        case 160: return "購買復元";
        case 161: return "販売";
        case 162: return "フル買収";
        case 163: return "フル売り渡し";
        case 164: return "勝利";
        case 165: return "敗北";
        case 166: return "引き分け";
        case 167: return "戦闘結果";
        case 168: return "勝利 チーム 2倍 ボーナス";
        case 169: return "秒 後に\nロビーに戻ります";
        case 170: return "回";
        // From 171 on come skill texts. 171 to 173 are lone damage descriptions. From 174 to 249,
        // every even index is a skill title and the next odd index its description, so title t
        // pairs with t + 1, for example 196 and 197. {0} and {1} are composite format slots the
        // caller fills. Argument order follows the slot number, not the word order, so one set of
        // values works in every language.
        case 171: return "{0}%의 物理 ダメージを 与える。";
        case 172: return "{0}%의 魔法 ダメージを 与える。";
        case 173: return "{0}%의 物理ダメージと 魔法ダメージを 与える。";
        case 174: return "体力 回復";
        case 175: return "最大 体力の {0}%だけ 回復する";
        case 176: return "物理防御 アップ";
        // The six descriptions at odd indexes 177 to 187 take only {0} and give the 8-turn length
        // as fixed text. From 193 on, the turn count is itself {0} and the percentage is {1}.
        case 177: return "物理防御力が 8ターンの間{0}% アップする。";
        case 178: return "魔法防御 アップ";
        case 179: return "魔法防御力が 8ターンの間{0}% アップする";
        case 180: return "防御 アップ";
        case 181: return "物理,魔法 防御力が 8ターンの間{0}% アップする";
        case 182: return "物理防具 破壊";
        case 183: return "相手の 物理防御力が 8ターンの間{0}% 減少する";
        case 184: return "魔法 防具 破壊";
        case 185: return "相手の 魔法防御力が 8ターンの間{0}% 減少する";
        case 186: return "防具 破壊";
        case 187: return "敵の 物理,魔法 防御力が  8ターンの間 {0}% 減少する";
        case 188: return "物理貫通 攻撃";
        case 189: return "{0}%の 物理防御 貫通 後に 自分の 物理攻撃力の {1}%で 攻撃";
        case 190: return "魔法貫通 攻撃";
        case 191: return "{0}%の 魔法防御 貫通 後に 自分の 魔法攻撃力の {1}%で 攻撃";
        case 192: return "物理攻撃力 アップ";
        // Example: formatting 193 with the values 3 and 20 gives 3ターンの間 20%の 物理攻撃力 アップ here and
        // Increase 20% of physical attack for 3 turn in English, because the English sentence
        // places {1} before {0}.
        case 193: return "{0}ターンの間 {1}%の 物理攻撃力 アップ";
        case 194: return "魔法攻撃力 アップ";
        case 195: return "{0}ターンの間 {1}%の 魔法攻撃力 アップ";
        case 196: return "体力吸収";
        case 197: return "相手の 最大体力の {0}%を 消尽し その分 自分の 体力を 回復";
        case 198: return "体力 交換";
        case 199: return "自分の 残り体力の {0}% 使用し 敵の最大体力の {1}%を 消尽";
        case 200: return "弱点 物理攻撃";
        case 201: return "物理攻撃 {0}%で 攻撃し 相手の体力が 30% 以下なら {1}%の 追加 ダメージ";
        case 202: return "弱点 魔法攻撃";
        case 203: return "魔法攻撃 {0}%で 攻撃し 相手の体力が 30% 以下なら {1}%の 追加 ダメージ";
        case 204: return "敵の 物理攻撃 ダウン";
        case 205: return "{0}ターンの間 {1}%의 敵の 物理攻撃力 ダウン";
        case 206: return "敵の 魔法攻撃 ダウン";
        case 207: return "{0}ターンの間 {1}%의 敵の 魔法攻撃力 ダウン";
        case 208: return "敵の 攻撃力 ダウン";
        case 209: return "{0}ターンの間 {1}%의 敵の 物理,魔法 攻撃力 ダウン";
        case 210: return "全ての 攻撃力 アップ!!";
        case 211: return "{0}ターンの間 {1}%의 物理,魔法攻撃力 アップ";
        case 212: return "体力ダウン 回復";
        case 213: return "体力ダウンの {0}%だけ　回復する";
        case 214: return "怒りの 物理攻撃";
        case 215: return "物理攻撃 {0}%で 攻撃し 自分の 体力が 30% 以下なら {1}%の 追加 ダメージ";
        case 216: return "怒りの魔法攻撃";
        case 217: return "魔法攻撃 {0}%で 攻撃し 自分の 体力が30% 以下なら {1}%の追加 ダメージ";
        case 218: return "怒りの攻撃";
        case 219: return "物理,魔法攻撃力 {0}%で 攻撃し 自分の 体力が30% 以下なら {1}%追加 ダメージ";
        case 220: return "弱点 攻撃";
        case 221: return "物理,魔法攻撃力 {0}%で 攻撃し 相手の体力が 30% 以下なら {1}%の追加 ダメージ";
        case 222: return "物理防御 態勢";
        case 223: return "物理攻撃の {0}%を 物理防御力に 変更する";
        case 224: return "魔法防御 態勢";
        case 225: return "魔法攻撃の {0}%を 魔法防御力に 変更する";
        case 226: return "物理攻撃 態勢";
        case 227: return "物理防御의 {0}%を 物理攻撃力に 変更する";
        case 228: return "魔法攻撃 態勢";
        case 229: return "魔法防御의 {0}%を 魔法攻撃力に 変更する";
        case 230: return "物理攻撃 集中";
        case 231: return "体力の {0}%を 物理攻撃力に 変更する";
        case 232: return "魔法攻撃 集中";
        case 233: return "体力の {0}%を 魔法攻撃力に 変更する";
        case 234: return "物理防御 集中";
        case 235: return "体力の {0}%を 物理防御力に 変更する";
        case 236: return "魔法防御 集中";
        case 237: return "体力の {0}%を 魔法防御力に 変更する";
        case 238: return "物理攻撃 盗み";
        case 239: return "相手の 物理攻撃の {0}%を 自分の 物理攻撃力に 変更する";
        case 240: return "魔法攻撃 盗み";
        case 241: return "相手の 魔法攻撃の {0}%を 自分の 魔法攻撃力に 変更する";
        case 242: return "物理防御 盗み";
        case 243: return "相手の 物理防御の {0}%を 自分の 物理防御力に 変更する";
        case 244: return "魔法防御 盗み";
        case 245: return "相手の 魔法防御の {0}%を 自分の 魔法防御力に 変更する";
        case 246: return "物理吸収 攻撃";
        case 247: return "{0}%の 物理攻撃後 ダメージの {1}%だけ 体力を 回復する";
        case 248: return "魔法吸収 攻撃";
        case 249: return "{0}%の 魔法攻撃後  ダメージの {1}%だけ 体力を 回復する.";
        // 250 to 255 are the prompts for drawing one or ten cards from each pack grade, with the
        // gold or gem price in the text. 256 and 257 are the yes and no answers to these prompts.
        case 250: return "99ゴールドを 使い 1枚の\nノーマル カードを　引いてみますか？";
        case 251: return "900ゴールドを 使い 10枚の\nノーマル カードを 引いてみますか？";
        case 252: return "99ジャムを 使い 1枚の\n高級カードを 引いてみますか?";
        case 253: return "900ジャムを 使い 10枚の\n高級カードを 引いてみますか？";
        case 254: return "990ジャムを 使い 1枚の\nスーパー カードを 引いてみますか?";
        case 255: return "9000ジャムを 使い 10枚の\nスーパー カードを 引いてみますか?";
        case 256: return "はい";
        case 257: return "いいえ";
        // 258 and 259 are speaker names and 260 to 263 the video reward offer. 264 to 299 are
        // tutorial dialogue lines. 274 starts mid-sentence in this table and the Korean one, so it
        // reads correctly only after the caller places the player's name in front of it.
        case 258: return "ライジング 妖精";
        case 259: return "きれいな お姉さん";
        case 260: return "映像を 見ていれば\n私が 高い 金塊を あげるわ";
        case 261: return "見せて！";
        case 262: return "見ない！";
        case 263: return "映像 報償は 受け取れる 回数が限られてあり、24時間ごとに 更新されます";
        case 264: return "おめでとう!";
        case 265: return "16個の ゴールドを 受け取りました!";
        case 266: return "自分";
        case 267: return "うわ! すごい! すごい!!";
        case 268: return "すご～い 予言は 本当だったんだ!\nあなたが 私達の 救援者なのですか?";
        case 269: return "ち..違うと 思いますよ?";
        case 270: return "いいえ、見たところ 救援者様に 間違いありません！";
        case 271: return "よろしくね! 救援者様!";
        case 272: return "実は 当たり前な話ですけど 世界が 危険に落ちたのです! 救援者様 みたいな 能力の ある 方達が 助けてくれなければなりません！";
        case 273: return "それでは 世界を救いに 行ってみましょうか~?";
        case 274: return "と言う 名の 勇者が 世界を救う!";
        case 275: return "やはり この 予言が 当たっていました!!";
        case 276: return "それでは 一緒に戦う仲間を紹介します!";
        case 277: return "ここでは 戦闘に 参加する 仲間の設定が 可能です \n 仲間を 配置してみましょうか?";
        case 278: return "数字ごとに 仲間の 配置を セーブすることが できます!";
        case 279: return "戦闘時に ここから 右に仲間が戦闘を 行いますから 順番が重要でしょう?";
        case 280: return "仲間を選んだら情報を確認できます! カードの 属性が 重要ですから 良く確認しておきましょう";
        case 281: return "デッキリストを 押すと その 仲間を 他の 仲間に 変えられます";
        case 282: return "仲間が あまり いないので 新しい 仲間を 探しに行ってみましょう";
        case 283: return "ショップに 行けば 仲間を 募集することができます";
        case 284: return "等級ごとに カードパックと ジャムを 買うことができる場所です!\nそれでは 新しい 仲間を引いてみましょう";
        case 285: return "ゴールドは　ゲーム　プレイを　たくさんすれば もらえますので 一応 使用してみましょう!";
        case 286: return "カードを 押してみてください!!";
        case 287: return "うわ! 新しい 仲間が 現れましたよ!";
        case 288: return "次に 戦闘 メニューを 見てみましょう";
        case 289: return "ここでは プレイに よって 報償や 接続報償を 受け取ることができます!";
        case 290: return "報償を 受け取るために バトルを 始めてみましょう!";
        case 291: return "チームを選んでください! 選んだチームが 勝ったら 報償は 2倍になります!";
        case 292: return "ゲームは 6分ごとに 再起動され 戦闘は40秒ごとに 自動で 行われます";
        case 293: return "ここで 支給された 所有金で 能力値を 分配できます";
        case 294: return "価格は リアルタイムで 変化するので 安いときに 買って 高くなったときに 売りましょう!";
        case 295: return "上の部分の 4個は 基本能力です 下の部分の 4個は アイテムを 買うための コインです";
        case 296: return "ここでは 自分の 能力値と 買った アイテムを 確認できます";
        case 297: return "設定した カードの 属性と　一致する 能力値を　買うことが　有利です";
        case 298: return "ここでは チームランキングと 個人ランキングを確認することができます!";
        case 299: return "説明はここまでです!\n1位を 目指して 頑張ってみましょう!!";
        // 300 to 306 are account replies: duplicate name or address, the recovery code prompts,
        // and their errors.
        case 300: return "同じ名前が既に存在します。";
        case 301: return "同じアドレスが既に存在します。";
        case 302: return "送信先のコードを入力してください";
        case 303: return "このメールは存在しません。";
        case 304: return "正しいコードがありません。";
        case 305: return "リカバリコードを入力してください。";
        case 306: return "あなたは電子メールでリカバリコードを送信しました。\nご確認ください。";
        // 307 to 311 are praise lines for battle results, with 307 for first place. 312 to 319
        // cover coupon entry and its outcomes. 315 and 265 name fixed gold amounts in the text.
        case 307: return "1等だ何て! 最高の 実力ですね!";
        case 308: return "悪くない 実力ですね!";
        case 309: return "努力する 姿が 誇らしいです!";
        case 310: return "最後まで 集中する 姿が 素晴らしいです!";
        case 311: return "あきらずに する何て 本当にすごい!";
        case 312: return "クーポンの認証を うかがっていあます";
        case 313: return "正しい クーポンではありません";
        case 314: return "すでに クーポンを使用しました";
        case 315: return "800個の ゴールドを 受け取りました!";
        case 316: return "クーポン登録";
        case 317: return "クーポン番号を 入力した後下の ボタンをクリックして下さい";
        case 318: return "クーポンを 使用する";
        case 319: return "受信補償がありません。";
        }

        // Any index without a case, such as -1 or 320, ends here and gets one space, never null.
        return " ";
    }

    /// <summary>
    /// Korean table, indexed exactly like GetJapan and GetEnglish. It is picked only when the
    /// system language is SystemLanguage.Korean, and it holds the same placeholders and fragments
    /// at the same indexes.
    /// </summary>
    string GetKorean(int iIndex) {
        switch (iIndex)
        {
        // Example: GetMsg(0) on a Korean device returns 전투 시작, while on a French device it returns
        // Battle Start, since French has no table of its own.
        case 0: return "전투 시작";
        case 1: return "플레이 보너스";
        case 2: return "플레이 횟수";
        case 3: return "보 상";
        case 4: return "일반";
        case 5: return "고급";
        case 6: return "골드";
        case 7: return "젬";
        case 8: return "미등록";
        case 9: return "받기";
        case 10: return "브론즈";
        case 11: return "실버";
        case 12: return "골드";
        case 13: return "숙련자";
        case 14: return "마스터";
        case 15: return "그랜드 마스터";
        case 16: return "랭커";
        case 17: return "플레이 횟수";
        case 18: return "접속 보상";
        case 19: return "접속중";
        case 20: return "랭킹";
        case 21: return "카드";
        case 22: return "상점";
        case 23: return "전투";
        case 24: return "수퍼";
        case 25: return "팩";
        case 26: return "구매";
        case 27: return "개";
        case 28: return "연속";
        case 29: return "서버 접속중..";
        case 30: return "연결 실패";
        case 31: return "탑 10";
        case 32: return "주변 순위";
        case 33: return "매주 월요일에 랭킹에 따른 보상이 지급됩니다.";
        case 34: return "보상 확인";
        case 35: return "위";
        case 36: return "기본지급";
        case 37: return "랭킹 보상";
        case 38: return "보상 목록";
        case 39: return "수령가능";
        case 40: return "덱";
        case 41: return "사용";
        case 42: return "목록";
        case 43: return "찾음";
        case 44: return "전체";
        case 45: return "카드";
        case 46: return "물리 공격";
        case 47: return "마법 공격";
        case 48: return "혼합 공격";
        case 49: return "물리 방어";
        case 50: return "마법 방어";
        case 51: return "혼합 방어";
        case 52: return "체력";
        case 53: return "이름";
        case 54: return "점수";
        case 55: return "내";
        case 56: return "게임을 포기하시면 보상이 없습니다.";
        case 57: return "계속 하기";
        case 58: return "볼륨 설정";
        case 59: return "메인 메뉴";
        case 60: return "게임 종료";
        case 61: return "메뉴";
        case 62: return "볼륨 설정";
        case 63: return "배경음악";
        case 64: return "효과음";
        case 65: return "음소거";
        case 66: return "적용";
        case 67: return "5번 플레이 마다 일반 카드팩, 젬 10개를 보상으로 얻을 수 있습니다.";
        case 68: return "계급";
        case 69: return "주간 순위에 따라 본인의 계급이 설정 됩니다.";
        case 70: return "게임을 하거나 동영상을 보면 얻을 수 있습니다.";
        case 71: return "플레이 보너스를 받을 때 소량 지급되며 상점에서 구매가능합니다.";
        case 72: return "일반 카드팩";
        case 73: return "하급 카드가 주로 나오며 낮은 확률로 전설카드가 나오기도 한다.";
        case 74: return "게임 종료 시간";
        case 75: return "게임 종료 까지 남은시간을 표시하며 6분마다 배틀이 재시작 됩니다.";
        case 76: return "다음 전투 시간";
        case 77: return "40초마다 자동으로 다른 유저와 배틀이 시작 됩니다.";
        case 78: return "현재 랭킹";
        case 79: return "배틀을 진행하고 있는 유저들 사이에서 나의 순위가 표시됩니다.";
        case 80: return "물리공격 피해가 증가하며 물리 방어력이 낮은 상대에게 효과적이다.";
        case 81: return "마법공격 피해가 증가하며 마법 방어력이 낮은 상대에게 효과적이다.";
        case 82: return "물리 공격으로 받는 피해를 감소 시킨다";
        case 83: return "마법 공격으로 받는 피해를 감소 시킨다";
        case 84: return "소지금";
        case 85: return "소지금으로 능력치나 아이템을 구매 할 수 있으며\n소지금은 배틀 종료 시 초기화 됩니다.";
        case 86: return "보유량";
        case 87: return "가지고있는 모든 재화의 총합이 표시됩니다.";
        case 88: return "발동시간";
        case 89: return "카드가 발동되기 까지 걸리는 시간으로 짧을수록 좋다.";
        case 90: return "지속시간";
        case 91: return "발동된 카드 능력이 지속되는 시간으로 길 수록 좋다.";
        case 92: return "재접속";
        case 93: return "이곳을 눌러 이름을 알려주세요.";
        case 94: return "참, 이름이 뭐였죠?";
        case 95: return "계정 복구";
        case 96: return "등록한 이름은 변경이 불가능 합니다.";
        case 97: return "등록";
        case 98: return "다시 입력";
        case 99: return "이메일 주소를 입력하세요.";
        case 100: return "올바른 주소를 등록 해놓으시면\n간편하게 계정을 찾으실 수 있습니다.";
        case 101: return "나중에 등록";
        case 102: return "반드시 유효한 메일을 입력하세요.";
        case 103: return "계정의 이메일 주소를 입력하세요.";
        case 104: return "뒤로가기";
        case 105: return "내정보";
        case 106: return "투자";
        case 107: return "채팅";
        case 108: return "보내기";
        case 109: return "메시지를 입력하세요.";
        case 110: return "랭킹 등록중..";
        case 111: return "다음 전투";
        case 112: return "게임 종료";
        case 113: return "팀 선택";
        case 114: return "3회 배틀마다 팀 변경이 가능하며\n팀 랭킹에 따라 추가 보상을 받을 수 있습니다.";
        case 115: return "장착중";
        case 116: return "교체 장비";
        case 117: return "아이템을 구매 하시겠습니까?";
        case 118: return "안사";
        case 119: return "구매";
        case 120: return "코인";
        case 121: return "이 부족합니다.";
        case 122: return "보유";
        case 123: return "성공";
        case 124: return "오픈";
        case 125: return "잔액이 부족합니다.";
        case 126: return "신규 획득!";
        case 127: return "보상";
        case 128: return "무기";
        case 129: return "머리";
        case 130: return "몸";
        case 131: return "팔";
        case 132: return "다리";
        case 133: return "장신구";
        case 134: return "물리 무기";
        case 135: return "마법 무기";
        case 136: return "물리 방어구";
        case 137: return "마법 방어구";
        case 138: return "체력 아이템";
        case 139: return "물리\n무기";
        case 140: return "마법\n무기";
        case 141: return "물리\n장비";
        case 142: return "마법\n장비";
        case 143: return "체력\n장비";
        case 144: return "갱신 시간";
        case 145: return "평단";
        case 146: return "적";
        case 147: return "코인";
        case 148: return "도움말";
        case 149: return "전투를 대비 하세요.";
        case 150: return "초 후 전투가 시작 됩니다.";
        case 151: return "증가";
        case 152: return "감소";
        case 153: return "명";
        case 154: return "80젬을 구매한다.";
        case 155: return "400잼 구매 시 100잼을 서비스로 받는다.";
        case 156: return "800잼 구매 시 400잼을 서비스로 받는다.";
        case 157: return "1600잼 구매 시 900잼을 서비스로 받는다.";
        case 158: return "4000잼 구매 시 2500잼을 서비스로 받는다.";
        case 159: return "서비스가 6000잼!?\n어머 이건 사야되!";
        case 160: return "구매복원";
        case 161: return "판매";
        case 162: return "풀매수";
        case 163: return "풀매도";
        case 164: return "승리";
        case 165: return "패배";
        case 166: return "무승부";
        case 167: return "전투 결과";
        case 168: return "승리 팀 2배 보너스";
        case 169: return "초 후\n로비로 돌아갑니다.";
        case 170: return "회";
        case 171: return "{0}%의 물리 데미지를 입힌다.";
        case 172: return "{0}%의 마법 데미지를 입힌다.";
        case 173: return "{0}%의 물리데미지와 마법데미지를 입힌다.";
        case 174: return "체력 회복";
        case 175: return "최대 체력의 {0}%만큼 회복한다.";
        case 176: return "물리방어 증가";
        case 177: return "물리방어력이 8턴간 {0}%증가 한다.";
        case 178: return "마법방어 증가";
        case 179: return "마법방어력이 8턴간 {0}%증가 한다.";
        case 180: return "방어 증가";
        case 181: return "물리,마법 방어력이 8턴간 {0}%증가 한다.";
        case 182: return "물리 방어구 파괴";
        case 183: return "상대 물리 방어력이 8턴간 {0}% 감소 한다.";
        case 184: return "마법 방어구 파괴";
        case 185: return "상대 마법 방어력이 8턴간 {0}% 감소 한다.";
        case 186: return "방어구 파괴";
        case 187: return "적의 물리,마법 방어력이 8턴간 {0}% 감소 한다.";
        case 188: return "물리관통 공격";
        // Like the Japanese text, this sentence names {0} first as the defence penetration and {1}
        // second as the attack percentage. The English entry reverses the word order but keeps
        // those meanings.
        case 189: return "{0}%의 물리방어 관통 후 내 물리공격력의 {1}%로 공격";
        case 190: return "마법관통 공격";
        case 191: return "{0}%의 마법방어 관통 후 내 마법공격력의 {1}%로 공격";
        case 192: return "물리공격력 증가";
        case 193: return "{0}턴간 {1}%의 물리공격력 상승";
        case 194: return "마법공격력 증가";
        case 195: return "{0}턴간 {1}%의 마법공격력 상승";
        case 196: return "체력 흡수";
        case 197: return "상대의 최대 체력의 {0}%를 소진 시키고 그만큼 내체력을 회복";
        case 198: return "체력 교체";
        case 199: return "내 남은 체력의 {0}% 사용하여 적 최대 체력의 {1}%를소진";
        case 200: return "약점 물리공격";
        case 201: return "물리공격 {0}%로 공격하며 상대방체력이 30% 이하면 {1}%추가 데미지";
        case 202: return "약점 마법공격";
        case 203: return "마법공격 {0}%로 공격하며 상대방체력이 30% 이하면 {1}%추가 데미지";
        case 204: return "적 물리공격 감소";
        case 205: return "{0}턴간 {1}%의 적 물리공격력 감소";
        case 206: return "적 마법공격 감소";
        case 207: return "{0}턴간 {1}%의 적 마법공격력 감소";
        case 208: return "적 공격력 감소";
        case 209: return "{0}턴간 {1}%의 적 물리,마법 공격력 감소";
        case 210: return "모든 공격력 증가!!";
        case 211: return "{0}턴간 {1}%의 물리,마법공격력 상승";
        case 212: return "감소체력 회복";
        case 213: return "감소 체력의 {0}%만큼 회복한다.";
        case 214: return "분노의 물리공격";
        case 215: return "물리공격 {0}%로 공격하며 내 체력이 30% 이하면 {1}%추가 데미지";
        case 216: return "분노의 마법공격";
        case 217: return "마법공격 {0}%로 공격하며 내 체력이 30% 이하면 {1}%추가 데미지";
        case 218: return "분노의 공격";
        case 219: return "물리,마법공격력 {0}%로 공격하며 내 체력이 30% 이하면 {1}%추가 데미지";
        case 220: return "약점 공격";
        case 221: return "물리,마법공격력 {0}%로 공격하며 상대방체력이 30% 이하면 {1}%추가 데미지";
        case 222: return "물리방어 태세";
        case 223: return "물리공격의 {0}%를 물리방어력으로 변경한다.";
        case 224: return "마법방어 태세";
        case 225: return "마법공격의 {0}%를 마법방어력으로 변경한다.";
        case 226: return "물리공격 태세";
        case 227: return "물리방어의 {0}%를 물리공격력으로 변경한다.";
        case 228: return "마법공격 태세";
        case 229: return "마법방어의 {0}%를 마법공격력으로 변경한다.";
        case 230: return "물리공격 집중";
        case 231: return "체력의 {0}%를 물리공격력으로 변경한다.";
        case 232: return "마법공격 집중";
        case 233: return "체력의 {0}%를 마법공격력으로 변경한다.";
        case 234: return "물리방어 집중";
        case 235: return "체력의 {0}%를 물리방어력으로 변경한다.";
        case 236: return "마법방어 집중";
        case 237: return "체력의 {0}%를 마법방어력으로 변경한다.";
        case 238: return "물리공격 훔치기";
        case 239: return "상대 물리공격의 {0}%를 내 물리공격력으로 변경한다.";
        case 240: return "마법공격 훔치기";
        case 241: return "상대 마법공격의 {0}%를 내 마법공격력으로 변경한다.";
        case 242: return "물리방어 훔치기";
        case 243: return "상대 물리방어의 {0}%를 내 물리방어력으로 변경한다.";
        case 244: return "마법방어 훔치기";
        case 245: return "상대 마법방어의 {0}%를 내 마법방어력으로 변경한다.";
        case 246: return "물리흡혈 공격";
        case 247: return "{0}%의 물리공격 후 데미지의 {1}%만큼 체력을 회복한다.";
        case 248: return "마법흡혈 공격";
        case 249: return "{0}%의 마법공격 후 데미지의 {1}%만큼 체력을 회복한다.";
        case 250: return "99골드를 사용하여 1장의\n일반카드를 뽑아볼래요?";
        case 251: return "900골드를 사용하여 10장의\n일반카드를 뽑아 볼래요?";
        case 252: return "99잼를 사용하여 1장의\n고급카드를 뽑아 볼래요?";
        case 253: return "900잼를 사용하여 10장의\n고급카드를 뽑아 볼래요?";
        case 254: return "990잼를 사용하여 1장의\n슈퍼카드를 뽑아 볼래요?";
        case 255: return "9000잼를 사용하여 10장의\n슈퍼카드를 뽑아 볼래요?";
        case 256: return "그래";
        case 257: return "아니";
        case 258: return "떡상요정";
        case 259: return "예쁜누나";
        case 260: return "동영상을 보고계시면\n제가 값비싼 금괴를 드릴게요.";
        case 261: return "보여줘요";
        case 262: return "안봐요";
        case 263: return "동영상 보상은 얻을 수 있는 횟수가 정해져있으며 24시간 마다 갱신됩니다.";
        case 264: return "축하합니다!";
        case 265: return "16개의 골드를 받았습니다!";
        case 266: return "나";
        case 267: return "우와! 대단해! 대단해!!";
        case 268: return "대~박 예언이 사실 이었어!\n당신이 우리의 구원자 인가요?";
        case 269: return "아.. 아닐껄?";
        case 270: return "아니에요 눈빛을 보면 구원자님이 틀림 없어요!";
        case 271: return "잘 지내봐요! 구원자님!";
        case 272: return "사실 당연한 이야기지만 세계가 위험에 빠졌어요! 구원자님 같은 능력 있는 분들이 도와 주셔야 되요!";
        case 273: return "그럼 세계를 구하러 가볼까요~?";
        // The opening particle here marks the word before it as a name, so the player's name has
        // to be prepended. Shown on its own, the line starts with a dangling particle.
        case 274: return "라는 이름의 용자가 세상은 구한다!";
        case 275: return "역시 이 예언이 맞았어요!!";
        case 276: return "이제 같이 싸울 동료를 소개 시켜드릴게요!";
        case 277: return "이곳에서 전투에 참여 할 동료를 설정 할 수 있어요. \n 동료를 배치 해볼까요?";
        case 278: return "숫자별로 동료 배치를 저장해 놓을 수 있어요!";
        case 279: return "전투 시 여기부터 오른쪽으로 동료가 전투를 진행하니 순서가 중요하겠죠?";
        case 280: return "동료를 선택하면 정보를 확인 할 수 있어요! 카드 속성이 중요하니 잘 확인해 두세요.";
        case 281: return "덱 목록을 누르면 해당 동료를 다른 동료로 변경 할 수 있어요.";
        case 282: return "동료가 너무 없으니 새로운 동료를 구하러 가보죠.";
        case 283: return "상점에 가서 동료를 모집 할 수 있어요!";
        case 284: return "등급별 카드팩과 젬을 구매 할 수 있는 장소에요!\n그럼 새로운 동료를 뽑아볼까요?";
        case 285: return "골드는 게임 플레이를 많이 하면 얻을 수 있으니 일단 사용해봐요!";
        case 286: return "카드를 눌러보세요!!";
        case 287: return "우와 새로운 동료가 나왔어요!";
        case 288: return "이제 전투메뉴를 알아 볼까요?";
        case 289: return "이곳에서 플레이에 따른 보상이나 접속 보상을 받을 수 있어요!";
        case 290: return "보상을 받기위하여 배틀을 시작 해봅시다!";
        case 291: return "팀을 선택해 주세요! 선택하신 팀이 승리 했을시 보상이 두배가됩니다!";
        case 292: return "게임은 6분마다 재시작 되며 전투는 40초마다 자동으로 진행됩니다!";
        case 293: return "이곳에서 지급받은 소유금으로 능력치를 분배 할 수 있습니다.";
        case 294: return "가격은 실시간으로 변화되니 저렴할때 구매하셨다가 비싸졌을때 파세요!";
        case 295: return "상단부 4개는 기본 능력이고 하단부 4개는 아이템 구입용 코인입니다.";
        case 296: return "여기서 내 능력치와 구매한 아이템을 확인 할 수 있어요.";
        case 297: return "설정했던 카드 속성과 일치하는 능력치를 구매하시는게 유리합니다.";
        case 298: return "여기서 팀 랭킹과 내 랭킹을 확인 할 수 있어요!";
        case 299: return "설명은 여기까지에요!\n1등을 향해 힘내봐요!!";
        case 300: return "이미 같은 이름이 존재 합니다.";
        case 301: return "이미 같은 주소가 존재 합니다.";
        case 302: return "에 전송된 코드를 입력하세요.";
        case 303: return "해당 이메일은 존재하지 않습니다.";
        case 304: return "올바른 코드가 아닙니다.";
        case 305: return "복구 코드를 입력해주세요.";
        case 306: return "이메일로 복구 코드를 전송하였습니다.\n확인 후 입력해주세요.";
        case 307: return "1등이라니! 최고의 실력이에요!";
        case 308: return "나쁘지 않은 실력이네요!";
        case 309: return "노력하는 모습이 자랑스러워요!";
        case 310: return "끝까지 집중하는 모습이 멋져요!";
        case 311: return "포기하지 않고 하다니 정말 대단해요!";
        case 312: return "쿠폰인증을 받고 있습니다..";
        case 313: return "올바른 쿠폰이 아닙니다.";
        case 314: return "이미 쿠폰을 사용 하셨습니다.";
        case 315: return "800개의 골드를 받았습니다!";
        case 316: return "쿠폰 사용";
        case 317: return "쿠폰 번호를 입력한 후 아래 버튼을 클릭하세요.";
        case 318: return "쿠폰 사용하기";
        case 319: return "받을 보상이 없습니다.";
        }
        // Same fallback as the other two tables: an index outside 0 to 319 returns one space.
        return " ";
    }

    /// <summary>
    /// English table, and the default for every system language other than Korean and Japanese, so
    /// it is also what players on any other language see. It shares the numbering of the other two
    /// tables.
    /// </summary>
    string GetEnglish(int iIndex) {
        switch (iIndex)
        {
        case 0: return "Battle Start";
        case 1: return "Play bonus";
        case 2: return "Play count";
        case 3: return "Reward";
        case 4: return "Normal";
        case 5: return "Advanced";
        case 6: return "Gold";
        case 7: return "Gem";
        case 8: return "UnRank";
        case 9: return "Get";
        case 10: return "Bronze";
        case 11: return "Silver";
        case 12: return "Gold";
        case 13: return "Expert";
        case 14: return "Master";
        case 15: return "Grand Master";
        case 16: return "Ranker";
        case 17: return "Play count";
        case 18: return "Access reward";
        case 19: return "Connecting";
        case 20: return "Rank";
        case 21: return "Card";
        case 22: return "Store";
        case 23: return "Battle";
        case 24: return "Super";
        case 25: return "Pack";
        case 26: return "Buy";
        case 27: return "ea";
        case 28: return "Continuously";
        case 29: return "Connecting to server..";
        case 30: return "Connection failed";
        case 31: return "Top10";
        case 32: return "Nearby ranking";
        case 33: return "According to the ranking rewards will be awarded every Monday";
        case 34: return "Confirm reward";
        case 35: return "";
        case 36: return "Basic payment";
        case 37: return "Ranking reward";
        case 38: return "Reward list";
        case 39: return "Recieve";
        case 40: return "Deck";
        case 41: return "Use";
        case 42: return "List";
        case 43: return "Found";
        case 44: return "All";
        case 45: return "Card";
        case 46: return "Physical attack";
        case 47: return "Magic attack";
        case 48: return "Mixed attack";
        case 49: return "Physical defence";
        case 50: return "Magic defence";
        case 51: return "Mixed defence";
        case 52: return "Health";
        case 53: return "Name";
        case 54: return "Point";
        case 55: return "My";
        case 56: return "You can not get the reward if you give up the game";
        case 57: return "Continue";
        case 58: return "Set volume";
        case 59: return "Main menu";
        case 60: return "Quit Game";
        case 61: return "Menu";
        case 62: return "Volume setting";
        case 63: return "BGM";
        case 64: return "Sound effect";
        case 65: return "Mute";
        case 66: return "Confirm";
        case 67: return "If you play every 5times you can get normal card pack and 10Ea Gem for reward.";
        case 68: return "Rank";
        case 69: return "According to weekly ranking your Rank will be set";
        case 70: return "You can receive whether you play the game or watch the movie";
        case 71: return "Small amount will be given when you get the play bonus and also can purchase at the store";
        case 72: return "Normal card pack";
        case 73: return "Low class card mainly comes and legendary card comes in a low probability ";
        case 74: return "Time for Game Over";
        case 75: return "The battle will be restarted every 6 minutes, remaining time will be shown until the end of the game";
        case 76: return "Time for next Battle";
        case 77: return "Battle with other users automatically starts every 40 seconds.";
        case 78: return "Current ranking";
        case 79: return "My ranking is displayed among the users who are in the battle";
        case 80: return "Increases physical attack and effective to low physical defence opponent";
        case 81: return "Increases magic attack and effective to low magic defence opponent";
        case 82: return "Reduces damage from physical attacks";
        case 83: return "Reduces damage from magic attack";
        case 84: return "Money";
        case 85: return "You can purchase ability and item with money\n money is reset at the end of the battle";
        case 86: return "Holdings";
        case 87: return "Total of all the goods you have will be displayed";
        case 88: return "Actuation time";
        case 89: return "The time it takes for the card to activate, the shorter is the better";
        case 90: return "Duration";
        case 91: return "The duration it takes for the card ability, the longer the better";
        case 92: return "Reconnect";
        case 93: return "Press here to and let us know name";
        case 94: return "By the way, What was your name?";
        case 95: return "Recover account";
        case 96: return "Registered name can not be changed";
        case 97: return "Register";
        case 98: return "Re-Enter";
        case 99: return "Enter your Email address";
        case 100: return "You can easily find your account\n if you register the correct address";
        case 101: return "Register later";
        case 102: return "Be sure to enter a valid Email";
        case 103: return "Please enter the email address of your account";
        case 104: return "Back";
        case 105: return "My Info";
        case 106: return "Invest";
        case 107: return "Chatting";
        case 108: return "Send";
        case 109: return "Enter Message";
        case 110: return "Registering ranking..";
        case 111: return "Next Battle";
        case 112: return "Quit Game";
        case 113: return "Select Team";
        case 114: return "You can change your team every three times, and you can receive additional rewards based on your team ranking";
        case 115: return "Equipped";
        case 116: return "Change equipment";
        case 117: return "Purchase the item?";
        case 118: return "No, Thanks";
        case 119: return "Buy";
        case 120: return "Coin";
        case 121: return "is not enough";
        case 122: return "Owned";
        case 123: return "Success";
        case 124: return "Open";
        case 125: return "Not enough balance";
        case 126: return "New Gained!";
        case 127: return "Reward";
        case 128: return "Weapon";
        case 129: return "Head";
        case 130: return "Body";
        case 131: return "Arm";
        case 132: return "Leg";
        case 133: return "Acc";
        case 134: return "Physical Weapon";
        case 135: return "Magic Weapon";
        case 136: return "Physical Armor";
        case 137: return "Magic Armor";
        case 138: return "Health Item";
        // Short abbreviations here take the place of the two-word, two-line labels that the Korean
        // and Japanese tables use at 139 to 143. 145 is shortened the same way.
        case 139: return "PW";
        case 140: return "MW";
        case 141: return "PA";
        case 142: return "MA";
        case 143: return "HI";
        case 144: return "Refresh Time";
        case 145: return "AP";
        case 146: return "Enemy";
        case 147: return "Coin";
        case 148: return "Tips";
        case 149: return "Get ready for the next battle";
        case 150: return "Seconds later, the battle begins.";
        case 151: return "Up";
        case 152: return "Down";
        case 153: return "People";
        case 154: return "Purchase 80Gem";
        case 155: return "Receive 100Gem more by purchasing 400Gem";
        case 156: return "Receive 400Gem more by purchasing 800Gem";
        case 157: return "Receive 900Gem more by purchasing 1600Gem";
        case 158: return "Receive 2500Gem more by purchasing 4000Gem";
        case 159: return "6000Gem more!?\n Wow! I have to buy this!";
        case 160: return "Restore Purchase";
        case 161: return "Sale";
        case 162: return "All";
        case 163: return "All";
        case 164: return "Victory";
        case 165: return "Lose";
        case 166: return "Tie";
        case 167: return "Battle Result";
        case 168: return "Double bonus for victory team";
        case 169: return "Go back to lobby\n after seconds";
        case 170: return "Times";
        case 171: return "Give {0}% of physical damage";
        case 172: return "Give {0}% of magic damage";
        case 173: return "Give {0}% of physical and magic damage";
        case 174: return "Health recover";
        case 175: return "Recover {0}% of Maximum health";
        case 176: return "Increase physical defence";
        case 177: return "Increase {0}% of physical defence for 8 turn";
        case 178: return "Increase magic defence";
        case 179: return "Increase {0}% of magic defence for 8 turn";
        case 180: return "Increase defence";
        case 181: return "Increase {0}% of physical and magic defence for 8 turn";
        case 182: return "Destroy physical armor";
        case 183: return "Decreases {0}% of opponents physical defence for 8 turn";
        case 184: return "Destroy magic armor";
        case 185: return "Decreases {0}% of opponents magic defence for 8 turn";
        case 186: return "Destroy armor";
        case 187: return "Decreases {0}% of enemy’s physical and magic defence for 8 turn";
        case 188: return "Physical penetration attack";
        // 189 and 191 put {1} before {0}, the reverse of the Korean and Japanese sentences. The
        // caller still passes {0} as the defence penetration and {1} as the attack percentage, and
        // string formatting puts each value in its slot.
        case 189: return "Attack {1}% of my physical damage after {0}% penetration of physical defense";
        case 190: return "Magic penetration attack";
        case 191: return "Attack {1}% of my magic attack after {0}% penetration of  magic defence";
        case 192: return "Increase physical attack";
        case 193: return "Increase {1}% of physical attack for {0} turn";
        case 194: return "Increase magic attack";
        case 195: return "Increase {1}% of magic attack for {0} turn";
        case 196: return "Health absorption";
        case 197: return "Exhausts {0}% of your opponents maximum health and recovers your health";
        case 198: return "Health Change";
        case 199: return "Use {0}% of my remaining health and deplete {1}% of enemy’s maximum health";
        case 200: return "Weakness physical attack";
        case 201: return "Attacks with {0}% of physical attack and if your opponent's health is less than 30% gives {1}% of additional damage";
        case 202: return "Weakness magic attack";
        case 203: return "Attacks with {0}% of magic attack and if your opponent's health is less than 30% gives {1}% of additional damage";
        case 204: return "Decrease enemy’s physical attack";
        case 205: return "Decrease {1}% of enemy’s physical attack for {0} turn";
        case 206: return "Decrease enemy’s magic attack";
        case 207: return "Decrease {1}% of enemy’s magic attack for {0} turn";
        case 208: return "Decrease enemy’s attack";
        case 209: return "Decrease {1}% of enemy’s physical and magic attack for {0} turn";
        case 210: return "Increase all attack!!";
        case 211: return "Increase {1}% of physical and magic attack for {0} turn";
        case 212: return "Recover decreased health";
        case 213: return "Recover {0}% of decreased health";
        case 214: return "Physical attack of fury";
        case 215: return "Attacks with {0}% of physical attack and if your health is less than 30% gives {1}% of additional damage";
        case 216: return "Magic attack of fury";
        case 217: return "Attacks with {0}% of magic attack and if your health is less than 30% gives {1}% of additional damage";
        case 218: return "Attack of fury";
        case 219: return "Attacks with {0}% of physical and magic attack and if your health is less than 30% gives {1}% of additional damage";
        case 220: return "Weakness Attack";
        case 221: return "Attacks with {0}% of physical and magic attack and if opponent’s health is less than 30% gives {1}% of additional damage";
        case 222: return "Physical defence arrangement";
        case 223: return "Change {0}% of physical attack to physical defence";
        case 224: return "Magic defence arrangement";
        case 225: return "Change {0}% of magic attack to magic defence";
        case 226: return "Physical attack arrangement";
        case 227: return "Change {0}% of physical defence to physical attack";
        case 228: return "Magic attack arrangement";
        case 229: return "Change {0}% of magic defence to magic attack";
        case 230: return "Physical attack concentration";
        case 231: return "Change {0}% of health to physical attack";
        case 232: return "Magic attack concentration";
        case 233: return "Change {0}% of health to magic attack";
        case 234: return "Physical defence concentration";
        case 235: return "Change {0}% of health to physical defence";
        case 236: return "Magic defence concentration";
        case 237: return "Change {0}% of health to magic defence";
        case 238: return "Stealing physical attack";
        case 239: return "Change {0}% of opponent’s physical attack to my physical attack";
        case 240: return "Stealing magic attack";
        case 241: return "Change {0}% of opponent’s magic attack to my magic attack";
        case 242: return "Stealing physical defence";
        case 243: return "Change {0}% of opponent’s physical defence to my physical defence";
        case 244: return "Stealing magic defence";
        case 245: return "Change {0}% of opponent’s magic defence to my magic defence";
        case 246: return "Physical absorption attack";
        case 247: return "After {0}% of physical attack recover health by {1}% of damage";
        case 248: return "Magic absorption attack";
        case 249: return "After {0}% of magic attack recover health by {1}% of damage";
        case 250: return "Would you like to draw 1\n normal card  by using 99 gold?";
        case 251: return "Would you like to draw 10\n normal card  by using 900 gold?";
        case 252: return "Would you like to draw 1\n advanced card by using 99 Gem?";
        case 253: return "Would you like to draw 10\n advanced card by using 900 Gem?";
        case 254: return "Would you like to draw 1\n super card by using 990Gem?";
        case 255: return "Would you like to draw 10\n super card by using 9000Gem?";
        case 256: return "OK";
        case 257: return "NO";
        case 258: return "Rising Elf";
        case 259: return "Beautiful Lady";
        case 260: return "If you are watching the video\n I will give you an expensive gold bar";
        case 261: return "Let me see";
        case 262: return "Not interested";
        case 263: return "Video rewards are limited and it is updated every 24 hours.";
        case 264: return "Congratulation!";
        case 265: return "You have received 16Gold!";
        case 266: return "Me";
        case 267: return "Wow! Amazing!!";
        case 268: return "The prophecy was true!\n are you our savior?";
        case 269: return "Umm..maybe...no?";
        case 270: return "No! when I look at your eyes you must be the savior!";
        case 271: return "Nice to meet you savior!";
        case 272: return "As a matter of fact, the world is in danger! savior those who are capable like you should help!";
        case 273: return "Well than, are you ready to save the world?";
        case 274: return "The savior named will save the world!";
        case 275: return "The prophecy was true as I expected!!";
        case 276: return "Now let me introduce our companions who will fight with you!";
        case 277: return "Here you can set up your companions to join the battle\n shall we deploy our companions?";
        case 278: return "You can save the companions placement by number!";
        case 279: return "The order will be important since your companion combats from here to the right during battle";
        case 280: return "You can check the companions information if you select them! Be sure to check the card property because it is important";
        case 281: return "You can change the companion to another one by clicking on the deck list";
        case 282: return "Since the companions are not enough lets go find them";
        case 283: return "You can gather companions at the store!";
        case 284: return "This is a place where you can buy card packs and gems by grade! \n Well, shall we draw a new companion?";
        case 285: return "You can gain the gold by playing a lot of games so why don't you try it once!";
        case 286: return "Press the card!!";
        case 287: return "Wow you got a new companion!";
        case 288: return "Now let’s look at the battle menu";
        case 289: return "From here you can receive rewards for playing or access rewards!";
        case 290: return "Let’s start the battle to receive the reward!";
        case 291: return "Select the team! Rewards will doubled when the selected team wins!";
        case 292: return "The game will be restarted every 6 minutes and also battle will be automatically done every 40 seconds";
        case 293: return "You can distribute your stats with the money you have";
        case 294: return "Price changes in real time, so buy it when it's cheap and sell it when it's expensive!";
        case 295: return "The top 4 are basic abilities, and the bottom 4 are coins for item purchases";
        case 296: return "From here you can check your abilities and the items you have purchased";
        case 297: return "It is advantageous to purchase the ability value matching the card property that you have set";
        case 298: return "From here you can check the team ranking and your own ranking!";
        case 299: return "This is the end of explanation\n Let’s try for the first place!!";
        case 300: return "The same name already exists.";
        case 301: return "The same address already exists.";
        // The caller puts the email address before this text for every language, as the Korean
        // entry at the same index expects.
        case 302: return ": Please enter the code sent to this address.";
        case 303: return "This email does not exist.";
        case 304: return "This is not a valid code.";
        case 305: return "Please enter your recovery code.";
        case 306: return "You have sent a recovery code via email.\nPlease confirm.";
        case 307: return "1st Place! You are the Best!";
        case 308: return "It’s not bad!";
        case 309: return "I’m proud of your efforts!";
        case 310: return "The way you concentrate until end looks great!";
        case 311: return "Great! You did not give up!";
        case 312: return "Waiting for coupon verification";
        case 313: return "Coupon is not correct";
        case 314: return "Already used the coupon";
        case 315: return "You have received 800Gold!";
        case 316: return "Use Coupon";
        case 317: return "Click the button after entering the coupon number";
        case 318: return "Use Coupon";
        case 319: return "There is no reward to receive.";
        }

        return " ";
    }

    /// <summary>
    /// Reports the device's language through Unity's Application.systemLanguage. Nothing is stored,
    /// so every GetMsg call reads it again. It is public, so other code can branch on the same
    /// value GetMsg uses and stay consistent with the text it shows.
    /// </summary>
    public SystemLanguage GetMyLanguage() {
        return Application.systemLanguage;
    }
}
