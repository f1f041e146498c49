/*
 * Maps integer skill IDs to a skill category (SKILLTYPE), a rarity grade with a display label and
 * colour, a small property code, and a filled-in SkillData record with localized name and
 * description. Valid IDs run from 0 to 204 in blocks of five: every ID in one block shares one
 * SKILLTYPE, and the grade is the ID's position inside its block. GetSkillProperty and GetSkill
 * both get the type from the private GetSkillType table. GetSkillGradeText and GetSkillGradecColor
 * both go through GetSkillGrade. The only shared state is the static current handle, which Awake
 * sets. GetSkill also reads LanguageMgr.current for every known ID, so that manager must be set
 * before GetSkill is called.
 */
using UnityEngine;

/// <summary>
/// Holds no per-skill state of its own: every query recomputes its answer from switch tables keyed
/// by the skill ID. The same ID therefore always yields the same type, grade, colour and numbers.
/// Only GetSkill's text can differ between calls, because it depends on whatever
/// LanguageMgr.current returns at that moment.
/// </summary>
public class SkillManager : MonoBehaviour 
{
    /// <summary>
    /// Static handle to the instance that claimed it in Awake. All the lookup methods are instance
    /// methods, so code that goes through this field needs Awake to have run first. Until then the
    /// field is null and any call through it fails.
    /// </summary>
    public static SkillManager current;

    /// <summary>
    /// Unity calls Awake once per instance as it loads. The first SkillManager to wake claims
    /// current. Any later one logs an error but is neither destroyed nor swapped in, so current
    /// keeps pointing at the first instance.
    /// </summary>
    void Awake()
    {
        // The null check makes the first assignment stick: a second object running Awake later
        // cannot overwrite the handle.
        if (current == null)
            current = this;
        else
            Debug.LogError("Not Single SkillManager");
    }

    /// <summary>
    /// Collapses a skill ID to a small integer code by way of its SKILLTYPE. Codes 1, 2 and 3 go to
    /// the N, M and T damage-style types. Codes 4, 5 and 6 go to the N, M and T armour types. Code
    /// 7 goes to the heal, VOMING and HPTO types. Example: ID 37 lies in block 35–39, GetSkillType
    /// returns NARMORDOWN, and the result is 4, the same code ID 22 (NARMORUP) gets.
    /// </summary>
    public int GetSkillProperty(int SkillID)
    {
        // Any ID outside 0–204 makes GetSkillType return SKILLTYPE.END. END has no case below, so
        // it falls to the default and the method returns 0. A result of 0 therefore signals an
        // unknown ID.
        switch (GetSkillType(SkillID))
        {
            // Codes are shared rather than unique: NDAMAGE, NPDAMAGE, NDAMAGEUP, HPADDNDAMAGE and
            // several other types all return 1. The code cannot be turned back into one SKILLTYPE.
            case SKILLTYPE.NDAMAGE: return 1; 
            case SKILLTYPE.MDAMAGE: return 2;
            case SKILLTYPE.TDAMAGE: return 3;
            // MAXHEAL sits out of numeric order between the damage and armour rows. Case order in
            // a C# switch has no effect, so rows can be moved or regrouped freely.
            case SKILLTYPE.MAXHEAL : return 7;
            case SKILLTYPE.NARMORUP :  return 4;
            case SKILLTYPE.MARMORUP : return 5;
            case SKILLTYPE.TARMORUP : return 6;
            // Up and down variants get the same code, so NARMORUP and NARMORDOWN both give 4. The
            // direction of the effect exists only in the SKILLTYPE itself.
            case SKILLTYPE.NARMORDOWN : return 4;
            case SKILLTYPE.MARMORDOWN : return 5;
            case SKILLTYPE.TARMORDOWN : return 6;
            // The pierce types reuse the plain damage codes 1 and 2. No T variant of pierce
            // appears in this table.
            case SKILLTYPE.NPDAMAGE : return 1;
            case SKILLTYPE.MPDAMAGE : return 2;
            case SKILLTYPE.NDAMAGEUP : return 1;
            case SKILLTYPE.MDAMAGEUP : return 2;
            // Both VOMING types share code 7 with the heal rows, even though one name starts with
            // Y and the other with M.
            case SKILLTYPE.YVOMING : return 7;
            case SKILLTYPE.MVOMING : return 7;
            case SKILLTYPE.HPADDNDAMAGE : return 1;
            case SKILLTYPE.HPADDMDAMAGE : return 2;
            case SKILLTYPE.NDAMAGEDOWN : return 1;
            case SKILLTYPE.MDAMAGEDOWN : return 2;
            // TDAMAGEDOWN and TDAMAGEUP both give 3, the same code as TDAMAGE. Like the N and M
            // rows, up and down are not told apart here.
            case SKILLTYPE.TDAMAGEDOWN : return 3;
            case SKILLTYPE.TDAMAGEUP : return 3;
            case SKILLTYPE.SPHEAL : return 7;
            // The MEHPADD rows mirror the HPADD rows: the N, M and T variants give 1, 2 and 3 in
            // both families.
            case SKILLTYPE.MEHPADDNDAMAGE : return 1;
            case SKILLTYPE.MEHPADDMDAMAGE : return 2;
            case SKILLTYPE.MEHPADDTDAMAGE : return 3;
            case SKILLTYPE.HPADDTDAMAGE : return 3;
            // For the conversion types the code follows the first part of the name: NDGTONAR and
            // MDGTOMAR give 1 and 2, NARTONDG and MARTONDG give 4 and 5, and all four HPTO types
            // give 7.
            case SKILLTYPE.NDGTONAR : return 1;
            case SKILLTYPE.MDGTOMAR : return 2;
            case SKILLTYPE.NARTONDG : return 4;
            case SKILLTYPE.MARTONDG : return 5;
            case SKILLTYPE.HPTONDG : return 7;
            case SKILLTYPE.HPTOMDG : return 7;
            case SKILLTYPE.HPTONAR : return 7;
            case SKILLTYPE.HPTOMAR : return 7;
            // The four CONSUME types follow the same split: the DG ones give 1 and 2, the AR ones
            // give 4 and 5.
            case SKILLTYPE.NDGCONSUME : return 1;
            case SKILLTYPE.MDGCONSUME : return 2;
            case SKILLTYPE.NARCONSUME : return 4;
            case SKILLTYPE.MARCONSUME : return 5;
            case SKILLTYPE.NDAMAGECON : return 1;
            case SKILLTYPE.MDAMAGECON : return 2;
            // Catches SKILLTYPE.END and any enum member without a row here, so adding a new
            // SKILLTYPE silently yields 0 until a case is added.
            default : return 0;
        }
    }
    #region GetSkillGradeText & GetSkillGradecColor & GetSkillGrade
    /// <summary>
    /// Turns the grade from GetSkillGrade into a fixed English label. These strings do not go
    /// through LanguageMgr, so unlike GetSkill's Name and Detail they stay the same in every
    /// language. Example: ID 13 is 13 % 5 = 3, which gives EPIC. ID 205 falls to grade 0 and gives
    /// COMMON.
    /// </summary>
    public string GetSkillGradeText(int SkillID)
    {
        switch (GetSkillGrade(SkillID))
        {
            case 0 : return "COMMON";
            case 1 : return "NORMAL";
            case 2 : return "RARE";
            case 3 : return "EPIC";
            case 4 : return "LEGEND";
            // GetSkillGrade currently returns only 0 to 4, so this empty label appears only if
            // that table gains another grade value.
            default : return string.Empty;
        }
    }
    /// <summary>
    /// Picks a display colour for the grade of a skill ID. Grades 2 to 4 use Unity's three-argument
    /// Color constructor, which takes red, green and blue in the 0–1 range and sets alpha to 1.
    /// Example: ID 204 has grade 4 and returns (0.3, 1, 1).
    /// </summary>
    public Color GetSkillGradecColor(int SkillID)
    {
        switch (GetSkillGrade(SkillID))
        {
            // Grade 0 uses Unity's built-in grey and grade 1 its built-in white, so the two lowest
            // grades are neutral tones.
            case 0 : return Color.grey;
            case 1: return Color.white;
            // The three components are red 1, green 0.45 and blue 0.06, each on the 0–1 scale.
            case 2: return new Color(1, 0.45f, 0.06f);
            case 3 : return new Color(0.1f, 0, 1);
            case 4 : return new Color(0.3f, 1, 1);
            // Returns the same white as grade 1. An unknown grade would therefore look like NORMAL
            // here while GetSkillGradeText would give it an empty label.
            default:
                return Color.white;
        }
    }


    /// <summary>
    /// Returns the grade as the ID's position inside its block of five. For every ID from 0 to 204
    /// the result equals SkillID % 5: ID 0 gives 0, ID 7 gives 2, ID 204 gives 4. Any other ID,
    /// including negative ones and 205 upward, takes the default and reports 0, the same as the
    /// first ID of every block.
    /// </summary>
    public int GetSkillGrade(int SkillID)
    {
        switch (SkillID)
        {
            // Each run of five rows lines up with one SKILLTYPE block in GetSkillType. A new block
            // of IDs needs five new rows here as well, or its IDs all fall to the default grade 0.
            case 0:
                return 0;
            case 1:
                return 1;
            case 2:
                return 2;
            case 3:
                return 3;
            case 4:
                return 4;
            case 5:
                return 0;
            case 6:
                return 1;
            case 7:
                return 2;
            case 8:
                return 3;
            case 9:
                return 4;
            case 10:
                return 0;
            case 11:
                return 1;
            case 12:
                return 2;
            case 13:
                return 3;
            case 14:
                return 4;
            case 15:
                return 0;
            case 16:
                return 1;
            case 17:
                return 2;
            case 18:
                return 3;
            case 19:
                return 4;
            // ID 20 starts the armour blocks and, like every ID divisible by 5, is grade 0 again.
            case 20:
                return 0;
            case 21:
                return 1;
            case 22:
                return 2;
            case 23:
                return 3;
            case 24:
                return 4;
            case 25:
                return 0;
            case 26:
                return 1;
            case 27:
                return 2;
            case 28:
                return 3;
            case 29:
                return 4;
            case 30:
                return 0;
            case 31:
                return 1;
            case 32:
                return 2;
            case 33:
                return 3;
            case 34:
                return 4;
            case 35:
                return 0;
            case 36:
                return 1;
            case 37:
                return 2;
            case 38:
                return 3;
            case 39:
                return 4;
            case 40:
                return 0;
            case 41:
                return 1;
            case 42:
                return 2;
            case 43:
                return 3;
            case 44:
                return 4;
            case 45:
                return 0;
            case 46:
                return 1;
            case 47:
                return 2;
            case 48:
                return 3;
            case 49:
                return 4;
            case 50:
                return 0;
            case 51:
                return 1;
            case 52:
                return 2;
            case 53:
                return 3;
            case 54:
                return 4;
            case 55:
                return 0;
            case 56:
                return 1;
            case 57:
                return 2;
            case 58:
                return 3;
            case 59:
                return 4;
            case 60:
                return 0;
            case 61:
                return 1;
            case 62:
                return 2;
            case 63:
                return 3;
            case 64:
                return 4;
            case 65:
                return 0;
            case 66:
                return 1;
            case 67:
                return 2;
            case 68:
                return 3;
            case 69:
                return 4;
            case 70:
                return 0;
            case 71:
                return 1;
            case 72:
                return 2;
            case 73:
                return 3;
            case 74:
                return 4;
            case 75:
                return 0;
            case 76:
                return 1;
            case 77:
                return 2;
            case 78:
                return 3;
            case 79:
                return 4;
            case 80:
                return 0;
            case 81:
                return 1;
            case 82:
                return 2;
            case 83:
                return 3;
            case 84:
                return 4;
            case 85:
                return 0;
            case 86:
                return 1;
            case 87:
                return 2;
            case 88:
                return 3;
            case 89:
                return 4;
            case 90:
                return 0;
            case 91:
                return 1;
            case 92:
                return 2;
            case 93:
                return 3;
            case 94:
                return 4;
            case 95:
                return 0;
            case 96:
                return 1;
            case 97:
                return 2;
            case 98:
                return 3;
            case 99:
                return 4;
            // The same cycle continues past 100: ID 100 gives 100 % 5 = 0 and ID 104 gives 4.
            case 100:
                return 0;
            case 101:
                return 1;
            case 102:
                return 2;
            case 103:
                return 3;
            case 104:
                return 4;
            case 105:
                return 0;
            case 106:
                return 1;
            case 107:
                return 2;
            case 108:
                return 3;
            case 109:
                return 4;
            case 110:
                return 0;
            case 111:
                return 1;
            case 112:
                return 2;
            case 113:
                return 3;
            case 114:
                return 4;
            case 115:
                return 0;
            case 116:
                return 1;
            case 117:
                return 2;
            case 118:
                return 3;
            case 119:
                return 4;
            case 120:
                return 0;
            case 121:
                return 1;
            case 122:
                return 2;
            case 123:
                return 3;
            case 124:
                return 4;
            case 125:
                return 0;
            case 126:
                return 1;
            case 127:
                return 2;
            case 128:
                return 3;
            case 129:
                return 4;
            case 130:
                return 0;
            case 131:
                return 1;
            case 132:
                return 2;
            case 133:
                return 3;
            case 134:
                return 4;
            case 135:
                return 0;
            case 136:
                return 1;
            case 137:
                return 2;
            case 138:
                return 3;
            case 139:
                return 4;
            case 140:
                return 0;
            case 141:
                return 1;
            case 142:
                return 2;
            case 143:
                return 3;
            case 144:
                return 4;
            case 145:
                return 0;
            case 146:
                return 1;
            case 147:
                return 2;
            case 148:
                return 3;
            case 149:
                return 4;
            case 150:
                return 0;
            case 151:
                return 1;
            case 152:
                return 2;
            case 153:
                return 3;
            case 154:
                return 4;
            case 155:
                return 0;
            case 156:
                return 1;
            case 157:
                return 2;
            case 158:
                return 3;
            case 159:
                return 4;
            case 160:
                return 0;
            case 161:
                return 1;
            case 162:
                return 2;
            case 163:
                return 3;
            case 164:
                return 4;
            case 165:
                return 0;
            case 166:
                return 1;
            case 167:
                return 2;
            case 168:
                return 3;
            case 169:
                return 4;
            case 170:
                return 0;
            case 171:
                return 1;
            case 172:
                return 2;
            case 173:
                return 3;
            case 174:
                return 4;
            case 175:
                return 0;
            case 176:
                return 1;
            case 177:
                return 2;
            case 178:
                return 3;
            case 179:
                return 4;
            case 180:
                return 0;
            case 181:
                return 1;
            case 182:
                return 2;
            case 183:
                return 3;
            case 184:
                return 4;
            case 185:
                return 0;
            case 186:
                return 1;
            case 187:
                return 2;
            case 188:
                return 3;
            case 189:
                return 4;
            case 190:
                return 0;
            case 191:
                return 1;
            case 192:
                return 2;
            case 193:
                return 3;
            case 194:
                return 4;
            case 195:
                return 0;
            case 196:
                return 1;
            case 197:
                return 2;
            case 198:
                return 3;
            case 199:
                return 4;
            // ID 200 opens the last block. 204 is the highest ID with an explicit grade.
            case 200:
                return 0;
            case 201:
                return 1;
            case 202:
                return 2;
            case 203:
                return 3;
            case 204:
                return 4;
            // Unknown IDs share grade 0 with valid IDs such as 0, 5 and 10, so the grade alone
            // cannot show whether an ID exists. The Type of GetSkill's result, END for unknown
            // IDs, is the way to check.
            default:
                return 0;
        }
     }
    #endregion


    /// <summary>
    /// Private table from skill ID to SKILLTYPE in blocks of five consecutive IDs. IDs 5k to 5k+4
    /// share one type, so the block index is SkillID / 5. Example: ID 87 gives 87 / 5 = 17, which
    /// is the 85–89 block, HPADDMDAMAGE. IDs 0–204 make up 41 blocks, and everything else returns
    /// SKILLTYPE.END.
    /// </summary>
    SKILLTYPE GetSkillType(int SkillID)
    {
        switch (SkillID)
        {
            // IDs 0–14 are NDAMAGE, MDAMAGE and TDAMAGE in that order. GetSkillProperty gives them
            // 1, 2 and 3, and GetSkill fills them in its first three regions.
            case 0:
                return SKILLTYPE.NDAMAGE;
            case 1:
                return SKILLTYPE.NDAMAGE;
            case 2:
                return SKILLTYPE.NDAMAGE;
            case 3:
                return SKILLTYPE.NDAMAGE;
            case 4:
                return SKILLTYPE.NDAMAGE;
            case 5:
                return SKILLTYPE.MDAMAGE;
            case 6:
                return SKILLTYPE.MDAMAGE;
            case 7:
                return SKILLTYPE.MDAMAGE;
            case 8:
                return SKILLTYPE.MDAMAGE;
            case 9:
                return SKILLTYPE.MDAMAGE;
            case 10:
                return SKILLTYPE.TDAMAGE;
            case 11:
                return SKILLTYPE.TDAMAGE;
            case 12:
                return SKILLTYPE.TDAMAGE;
            case 13:
                return SKILLTYPE.TDAMAGE;
            case 14:
                return SKILLTYPE.TDAMAGE;
            // IDs 15–19 are MAXHEAL, property code 7. GetSkill reads message 174 for the name.
            case 15:
                return SKILLTYPE.MAXHEAL;
            case 16:
                return SKILLTYPE.MAXHEAL;
            case 17:
                return SKILLTYPE.MAXHEAL;
            case 18:
                return SKILLTYPE.MAXHEAL;
            case 19:
                return SKILLTYPE.MAXHEAL;
            // IDs 20–49 are six armour blocks: up for N, M, T, then down for N, M, T. GetSkill
            // gives every one of these 30 IDs BuffTime 8.
            case 20:
                return SKILLTYPE.NARMORUP;
            case 21:
                return SKILLTYPE.NARMORUP;
            case 22:
                return SKILLTYPE.NARMORUP;
            case 23:
                return SKILLTYPE.NARMORUP;
            case 24:
                return SKILLTYPE.NARMORUP;
            case 25:
                return SKILLTYPE.MARMORUP;
            case 26:
                return SKILLTYPE.MARMORUP;
            case 27:
                return SKILLTYPE.MARMORUP;
            case 28:
                return SKILLTYPE.MARMORUP;
            case 29:
                return SKILLTYPE.MARMORUP;
            case 30:
                return SKILLTYPE.TARMORUP;
            case 31:
                return SKILLTYPE.TARMORUP;
            case 32:
                return SKILLTYPE.TARMORUP;
            case 33:
                return SKILLTYPE.TARMORUP;
            case 34:
                return SKILLTYPE.TARMORUP;
            case 35:
                return SKILLTYPE.NARMORDOWN;
            case 36:
                return SKILLTYPE.NARMORDOWN;
            case 37:
                return SKILLTYPE.NARMORDOWN;
            case 38:
                return SKILLTYPE.NARMORDOWN;
            case 39:
                return SKILLTYPE.NARMORDOWN;
            case 40:
                return SKILLTYPE.MARMORDOWN;
            case 41:
                return SKILLTYPE.MARMORDOWN;
            case 42:
                return SKILLTYPE.MARMORDOWN;
            case 43:
                return SKILLTYPE.MARMORDOWN;
            case 44:
                return SKILLTYPE.MARMORDOWN;
            case 45:
                return SKILLTYPE.TARMORDOWN;
            case 46:
                return SKILLTYPE.TARMORDOWN;
            case 47:
                return SKILLTYPE.TARMORDOWN;
            case 48:
                return SKILLTYPE.TARMORDOWN;
            case 49:
                return SKILLTYPE.TARMORDOWN;
            // IDs 50–59 are the two pierce blocks. They are the first blocks for which GetSkill
            // fills data2.
            case 50:
                return SKILLTYPE.NPDAMAGE;
            case 51:
                return SKILLTYPE.NPDAMAGE;
            case 52:
                return SKILLTYPE.NPDAMAGE;
            case 53:
                return SKILLTYPE.NPDAMAGE;
            case 54:
                return SKILLTYPE.NPDAMAGE;
            case 55:
                return SKILLTYPE.MPDAMAGE;
            case 56:
                return SKILLTYPE.MPDAMAGE;
            case 57:
                return SKILLTYPE.MPDAMAGE;
            case 58:
                return SKILLTYPE.MPDAMAGE;
            case 59:
                return SKILLTYPE.MPDAMAGE;
            // IDs 60–69 are the N and M damage-up blocks. Their T counterpart, TDAMAGEUP, sits
            // much later at 105–109.
            case 60:
                return SKILLTYPE.NDAMAGEUP;
            case 61:
                return SKILLTYPE.NDAMAGEUP;
            case 62:
                return SKILLTYPE.NDAMAGEUP;
            case 63:
                return SKILLTYPE.NDAMAGEUP;
            case 64:
                return SKILLTYPE.NDAMAGEUP;
            case 65:
                return SKILLTYPE.MDAMAGEUP;
            case 66:
                return SKILLTYPE.MDAMAGEUP;
            case 67:
                return SKILLTYPE.MDAMAGEUP;
            case 68:
                return SKILLTYPE.MDAMAGEUP;
            case 69:
                return SKILLTYPE.MDAMAGEUP;
            // IDs 70–79 are YVOMING then MVOMING. Both map to property code 7.
            case 70:
                return SKILLTYPE.YVOMING;
            case 71:
                return SKILLTYPE.YVOMING;
            case 72:
                return SKILLTYPE.YVOMING;
            case 73:
                return SKILLTYPE.YVOMING;
            case 74:
                return SKILLTYPE.YVOMING;
            case 75:
                return SKILLTYPE.MVOMING;
            case 76:
                return SKILLTYPE.MVOMING;
            case 77:
                return SKILLTYPE.MVOMING;
            case 78:
                return SKILLTYPE.MVOMING;
            case 79:
                return SKILLTYPE.MVOMING;
            // IDs 80–89 are HPADDNDAMAGE and HPADDMDAMAGE. The T version, HPADDTDAMAGE, is placed
            // at 130–134 after the MEHPADD blocks.
            case 80:
                return SKILLTYPE.HPADDNDAMAGE;
            case 81:
                return SKILLTYPE.HPADDNDAMAGE;
            case 82:
                return SKILLTYPE.HPADDNDAMAGE;
            case 83:
                return SKILLTYPE.HPADDNDAMAGE;
            case 84:
                return SKILLTYPE.HPADDNDAMAGE;
            case 85:
                return SKILLTYPE.HPADDMDAMAGE;
            case 86:
                return SKILLTYPE.HPADDMDAMAGE;
            case 87:
                return SKILLTYPE.HPADDMDAMAGE;
            case 88:
                return SKILLTYPE.HPADDMDAMAGE;
            case 89:
                return SKILLTYPE.HPADDMDAMAGE;
            // IDs 90–104 are the N, M and T damage-down blocks, followed directly by TDAMAGEUP at
            // 105.
            case 90:
                return SKILLTYPE.NDAMAGEDOWN;
            case 91:
                return SKILLTYPE.NDAMAGEDOWN;
            case 92:
                return SKILLTYPE.NDAMAGEDOWN;
            case 93:
                return SKILLTYPE.NDAMAGEDOWN;
            case 94:
                return SKILLTYPE.NDAMAGEDOWN;
            case 95:
                return SKILLTYPE.MDAMAGEDOWN;
            case 96:
                return SKILLTYPE.MDAMAGEDOWN;
            case 97:
                return SKILLTYPE.MDAMAGEDOWN;
            case 98:
                return SKILLTYPE.MDAMAGEDOWN;
            case 99:
                return SKILLTYPE.MDAMAGEDOWN;
            case 100:
                return SKILLTYPE.TDAMAGEDOWN;
            case 101:
                return SKILLTYPE.TDAMAGEDOWN;
            case 102:
                return SKILLTYPE.TDAMAGEDOWN;
            case 103:
                return SKILLTYPE.TDAMAGEDOWN;
            case 104:
                return SKILLTYPE.TDAMAGEDOWN;
            case 105:
                return SKILLTYPE.TDAMAGEUP;
            case 106:
                return SKILLTYPE.TDAMAGEUP;
            case 107:
                return SKILLTYPE.TDAMAGEUP;
            case 108:
                return SKILLTYPE.TDAMAGEUP;
            case 109:
                return SKILLTYPE.TDAMAGEUP;
            // IDs 110–114 are SPHEAL. In GetSkill this block is written before IDs 80–89, though
            // the IDs are numbered after them.
            case 110:
                return SKILLTYPE.SPHEAL;
            case 111:
                return SKILLTYPE.SPHEAL;
            case 112:
                return SKILLTYPE.SPHEAL;
            case 113:
                return SKILLTYPE.SPHEAL;
            case 114:
                return SKILLTYPE.SPHEAL;
            // IDs 115–129 are the MEHPADD blocks for N, M and T. GetSkill gives them the same
            // numbers as the HPADD blocks.
            case 115:
                return SKILLTYPE.MEHPADDNDAMAGE;
            case 116:
                return SKILLTYPE.MEHPADDNDAMAGE;
            case 117:
                return SKILLTYPE.MEHPADDNDAMAGE;
            case 118:
                return SKILLTYPE.MEHPADDNDAMAGE;
            case 119:
                return SKILLTYPE.MEHPADDNDAMAGE;
            case 120:
                return SKILLTYPE.MEHPADDMDAMAGE;
            case 121:
                return SKILLTYPE.MEHPADDMDAMAGE;
            case 122:
                return SKILLTYPE.MEHPADDMDAMAGE;
            case 123:
                return SKILLTYPE.MEHPADDMDAMAGE;
            case 124:
                return SKILLTYPE.MEHPADDMDAMAGE;
            case 125:
                return SKILLTYPE.MEHPADDTDAMAGE;
            case 126:
                return SKILLTYPE.MEHPADDTDAMAGE;
            case 127:
                return SKILLTYPE.MEHPADDTDAMAGE;
            case 128:
                return SKILLTYPE.MEHPADDTDAMAGE;
            case 129:
                return SKILLTYPE.MEHPADDTDAMAGE;
            case 130:
                return SKILLTYPE.HPADDTDAMAGE;
            case 131:
                return SKILLTYPE.HPADDTDAMAGE;
            case 132:
                return SKILLTYPE.HPADDTDAMAGE;
            case 133:
                return SKILLTYPE.HPADDTDAMAGE;
            case 134:
                return SKILLTYPE.HPADDTDAMAGE;
            // IDs 135–154 are four conversion blocks between DG and AR for the N and M sides. All
            // carry BuffTime 8 in GetSkill.
            case 135:
                return SKILLTYPE.NDGTONAR;
            case 136:
                return SKILLTYPE.NDGTONAR;
            case 137:
                return SKILLTYPE.NDGTONAR;
            case 138:
                return SKILLTYPE.NDGTONAR;
            case 139:
                return SKILLTYPE.NDGTONAR;
            case 140:
                return SKILLTYPE.MDGTOMAR;
            case 141:
                return SKILLTYPE.MDGTOMAR;
            case 142:
                return SKILLTYPE.MDGTOMAR;
            case 143:
                return SKILLTYPE.MDGTOMAR;
            case 144:
                return SKILLTYPE.MDGTOMAR;
            case 145:
                return SKILLTYPE.NARTONDG;
            case 146:
                return SKILLTYPE.NARTONDG;
            case 147:
                return SKILLTYPE.NARTONDG;
            case 148:
                return SKILLTYPE.NARTONDG;
            case 149:
                return SKILLTYPE.NARTONDG;
            case 150:
                return SKILLTYPE.MARTONDG;
            case 151:
                return SKILLTYPE.MARTONDG;
            case 152:
                return SKILLTYPE.MARTONDG;
            case 153:
                return SKILLTYPE.MARTONDG;
            case 154:
                return SKILLTYPE.MARTONDG;
            // IDs 155–174 are the four HPTO blocks, every one mapped to property code 7.
            case 155:
                return SKILLTYPE.HPTONDG;
            case 156:
                return SKILLTYPE.HPTONDG;
            case 157:
                return SKILLTYPE.HPTONDG;
            case 158:
                return SKILLTYPE.HPTONDG;
            case 159:
                return SKILLTYPE.HPTONDG;
            case 160:
                return SKILLTYPE.HPTOMDG;
            case 161:
                return SKILLTYPE.HPTOMDG;
            case 162:
                return SKILLTYPE.HPTOMDG;
            case 163:
                return SKILLTYPE.HPTOMDG;
            case 164:
                return SKILLTYPE.HPTOMDG;
            case 165:
                return SKILLTYPE.HPTONAR;
            case 166:
                return SKILLTYPE.HPTONAR;
            case 167:
                return SKILLTYPE.HPTONAR;
            case 168:
                return SKILLTYPE.HPTONAR;
            case 169:
                return SKILLTYPE.HPTONAR;
            case 170:
                return SKILLTYPE.HPTOMAR;
            case 171:
                return SKILLTYPE.HPTOMAR;
            case 172:
                return SKILLTYPE.HPTOMAR;
            case 173:
                return SKILLTYPE.HPTOMAR;
            case 174:
                return SKILLTYPE.HPTOMAR;
            // IDs 175–194 are the four CONSUME blocks, with property codes 1, 2, 4 and 5 in that
            // order.
            case 175:
                return SKILLTYPE.NDGCONSUME;
            case 176:
                return SKILLTYPE.NDGCONSUME;
            case 177:
                return SKILLTYPE.NDGCONSUME;
            case 178:
                return SKILLTYPE.NDGCONSUME;
            case 179:
                return SKILLTYPE.NDGCONSUME;
            case 180:
                return SKILLTYPE.MDGCONSUME;
            case 181:
                return SKILLTYPE.MDGCONSUME;
            case 182:
                return SKILLTYPE.MDGCONSUME;
            case 183:
                return SKILLTYPE.MDGCONSUME;
            case 184:
                return SKILLTYPE.MDGCONSUME;
            case 185:
                return SKILLTYPE.NARCONSUME;
            case 186:
                return SKILLTYPE.NARCONSUME;
            case 187:
                return SKILLTYPE.NARCONSUME;
            case 188:
                return SKILLTYPE.NARCONSUME;
            case 189:
                return SKILLTYPE.NARCONSUME;
            case 190:
                return SKILLTYPE.MARCONSUME;
            case 191:
                return SKILLTYPE.MARCONSUME;
            case 192:
                return SKILLTYPE.MARCONSUME;
            case 193:
                return SKILLTYPE.MARCONSUME;
            case 194:
                return SKILLTYPE.MARCONSUME;
            // IDs 195–204 are NDAMAGECON and MDAMAGECON, the last two blocks. GetSkill gives each
            // of them a fixed data2.
            case 195:
                return SKILLTYPE.NDAMAGECON;
            case 196:
                return SKILLTYPE.NDAMAGECON;
            case 197:
                return SKILLTYPE.NDAMAGECON;
            case 198:
                return SKILLTYPE.NDAMAGECON;
            case 199:
                return SKILLTYPE.NDAMAGECON;
            case 200:
                return SKILLTYPE.MDAMAGECON;
            case 201:
                return SKILLTYPE.MDAMAGECON;
            case 202:
                return SKILLTYPE.MDAMAGECON;
            case 203:
                return SKILLTYPE.MDAMAGECON;
            case 204:
                return SKILLTYPE.MDAMAGECON;
            // END is the marker for unknown IDs that the other methods expose: GetSkillProperty
            // turns it into code 0, and GetSkill stores it in the Type field.
            default:
                return SKILLTYPE.END;
        } 
    }

    /// <summary>
    /// Builds a new SkillData for one ID. Time starts at 2 and Type comes from GetSkillType before
    /// the switch; each case then sets data, sometimes data2 and BuffTime, a new Time, and the
    /// localized Name and Detail, and returns at once. Detail fills a LanguageMgr template with
    /// values scaled by 100, so ratios show as percentages: data 0.3 becomes 30. Each call
    /// constructs its own SkillData, so changing one result does not change another call's result.
    /// </summary>
    public SkillData GetSkill(int SkillID)
    {
        SkillData skill = new SkillData();
        // Time 2 is what the default case returns and what case 3 keeps. Case 3 is the only listed
        // ID whose branch never sets Time.
        skill.Time = 2; // Default
        // Type is set before the switch, so even an ID with no case comes back with SKILLTYPE.END
        // rather than an unset type.
        skill.Type = GetSkillType(SkillID);
        // Cases are written in region order, not numeric order: 110–114 come before 80–89. C#
        // switch matching does not depend on case order, so moving a region changes no result.
        switch (SkillID)
        {
            #region Skill
            // IDs 0–4 are NDAMAGE. Every ID here takes message 46 plus an exclamation mark as its
            // Name and message 171 as its Detail template, filled with data × 100. Example: case 0
            // has data 1, so the Detail argument is 100.
            case 0:
                skill.data = 1;
                skill.Time = 1;
                // Name and Detail are rebuilt from LanguageMgr.current on every call. The text
                // follows the language active at call time, and any listed ID fails with a
                // NullReferenceException if LanguageMgr.current is still null.
                skill.Name = LanguageMgr.current.GetMsg(46) + "!";
                // Only data is passed to the template, so message 171 is filled with a single
                // percentage argument.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(171), skill.data * 100f);
                return skill; // 1.0 sec
            case 1:
                // Case 1: data 2.4 gives a Detail argument of about 240, with Time 2 set
                // explicitly.
                skill.data = 2.4f;
                skill.Time = 2; // 2.4 sec
                skill.Name = LanguageMgr.current.GetMsg(46) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(171), skill.data * 100f);
                return skill;
            case 2:
                // Case 2 has the largest data of this block, 4.2, giving about 420, and Time 3.
                skill.data = 4.2f;
                skill.Time = 3; // 4.2 sec
                skill.Name = LanguageMgr.current.GetMsg(46) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(171), skill.data * 100f);
                return skill;
            case 3:
                // Case 3 has no Time assignment, so it keeps the 2 set before the switch. Its data
                // 3.2 gives about 320.
                skill.data = 3.2f; // 3.2 sec
                skill.Name = LanguageMgr.current.GetMsg(46) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(171), skill.data * 100f);
                return skill;
            case 4:
                // Case 4: data 1.8 gives about 180, with Time 1 like case 0.
                skill.data = 1.8f; // 1.8 sec
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(46) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(171), skill.data * 100f);
                return skill;
            #endregion

            #region M Attack
            // IDs 5–9 repeat the data and Time of IDs 0–4 one for one but use messages 47 and 172.
            // Case 8 sets Time 2 explicitly where case 3 relied on the default, so both end with
            // the same Time.
            case 5:
                skill.data = 1;
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(47) + "!";
                // As in the NDAMAGE block, only data × 100 reaches the template. Case 5 gives 100.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(172), skill.data * 100f);
                return skill; // 1.0 sec
            case 6:
                skill.data = 2.4f;
                skill.Time = 2; // 2.4 sec
                skill.Name = LanguageMgr.current.GetMsg(47) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(172), skill.data * 100f);
                return skill;
            case 7:
                skill.data = 4.2f;
                skill.Time = 3; // 4.2 sec
                skill.Name = LanguageMgr.current.GetMsg(47) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(172), skill.data * 100f);
                return skill;
            case 8:
                // Case 8: data 3.2 gives about 320, matching case 3.
                skill.data = 3.2f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(47) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(172), skill.data * 100f);
                return skill; // 3.2 sec
            case 9:
                skill.data = 1.8f; // 1.8 sec
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(47) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(172), skill.data * 100f);
                return skill;
            #endregion

            #region T Attack
            // IDs 10–14 hold exactly half the data of IDs 0–4 (0.5, 1.2, 2.1, 1.6, 0.9) with the
            // same Time values. Case 12's Detail argument is therefore about 210, against case 2's
            // 420.
            case 10:
                skill.data = 0.5f;
                skill.Time = 1; // 1.0 sec
                skill.Name = LanguageMgr.current.GetMsg(48) + "!";
                // Message 173 receives the halved value, so case 10 formats as 50.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(173), skill.data * 100f);
                return skill;
            case 11:
                skill.data = 1.2f;
                skill.Time = 2; // 2.4 sec
                skill.Name = LanguageMgr.current.GetMsg(48) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(173), skill.data * 100f);
                return skill;
            case 12:
                skill.data = 2.1f;
                skill.Time = 3; // 4.2 sec
                skill.Name = LanguageMgr.current.GetMsg(48) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(173), skill.data * 100f);
                return skill;
            case 13:
                // Case 13 sets Time 2 explicitly and data 1.6, half of case 3's 3.2.
                skill.data = 1.6f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(48) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(173), skill.data * 100f);
                return skill; // 3.2 sec
            case 14:
                skill.data = 0.9f; // 1.8 sec
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(48) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(173), skill.data * 100f);
                return skill;
            #endregion

            #region MaxHeal
            // IDs 15–19 are MAXHEAL with message 175. Data in ID order is 0.3, 0.2, 0.4, 0.65 and
            // 0.77, and Time is 4, 2, 3, 4, 4. Case 15 therefore formats as about 30 and case 19
            // as about 77.
            case 15:
                skill.data = 0.3f;
                skill.Time = 4;
                skill.Name = LanguageMgr.current.GetMsg(174) + "!";
                // Only data × 100 goes to message 175, so Time does not appear in the text.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(175), skill.data * 100f);
                return skill;
            case 16:
                // Case 16 is the only ID in this block with data below case 15's, 0.2 against 0.3,
                // and it also has the shortest Time, 2.
                skill.data = 0.2f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(174) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(175), skill.data * 100f);
                return skill;
            case 17:
                skill.data = 0.4f;
                skill.Time = 3;
                skill.Name = LanguageMgr.current.GetMsg(174) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(175), skill.data * 100f);
                return skill;
            case 18:
                skill.data = 0.65f;
                skill.Time = 4;
                skill.Name = LanguageMgr.current.GetMsg(174) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(175), skill.data * 100f);
                return skill;
            case 19:
                // Case 19 is the block's maximum: data 0.77 gives about 77.
                skill.data = 0.77f;
                skill.Time = 4;
                skill.Name = LanguageMgr.current.GetMsg(174) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(175), skill.data * 100f);
                return skill;


            #endregion

            #region NArmorUp
            // IDs 20–24 copy the data and Time of IDs 0–4 and add BuffTime 8. BuffTime is set but
            // not passed to message 177, which receives only data × 100.
            case 20:
                skill.data = 1f;
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(176) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(177), skill.data * 100f);
                // BuffTime is assigned after Detail has been built. Since Detail does not read it,
                // the order of these lines has no effect on the text.
                skill.BuffTime = 8;
                return skill;
            case 21:
                // Case 21: data 2.4 gives about 240, the same as NDAMAGE case 1.
                skill.data = 2.4f;
                skill.Time = 2; // 2.4 sec
                skill.Name = LanguageMgr.current.GetMsg(176) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(177), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 22:
                skill.data = 4.2f;
                skill.Time = 3; // 4.2 sec
                skill.Name = LanguageMgr.current.GetMsg(176) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(177), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 23:
                // Case 23 sets Time 2 explicitly, unlike case 3, but ends with the same value.
                skill.data = 3.2f; // 3.2 sec
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(176) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(177), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 24:
                skill.data = 1.8f; // 1.8 sec
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(176) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(177), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region MArmorUp
            // IDs 25–29 repeat the values of IDs 20–24 with messages 178 and 179, including
            // BuffTime 8 on every ID.
            case 25:
                skill.data = 1f;
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(178) + "!";
                // Case 25 formats as 100, the same as cases 0, 5 and 20.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(179), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 26:
                skill.data = 2.4f;
                skill.Time = 2; // 2.4 sec
                skill.Name = LanguageMgr.current.GetMsg(178) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(179), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 27:
                skill.data = 4.2f;
                skill.Time = 3; // 4.2 sec
                skill.Name = LanguageMgr.current.GetMsg(178) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(179), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 28:
                // Case 28: data 3.2 gives about 320.
                skill.data = 3.2f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(178) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(179), skill.data * 100f);
                skill.BuffTime = 8;
                return skill; // 3.2 sec
            case 29:
                skill.data = 1.8f; // 1.8 sec
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(178) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(179), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region TArmorUp
            // IDs 30–34 halve the data of IDs 20–24, the way IDs 10–14 halve IDs 0–4. They keep
            // the same Time and BuffTime 8 and use messages 180 and 181.
            case 30:
                skill.data = 0.5f;
                skill.Time = 1; // 1.0 sec
                skill.Name = LanguageMgr.current.GetMsg(180) + "!";
                // Case 30 has data 0.5, so message 181 shows 50.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(181), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 31:
                skill.data = 1.2f;
                skill.Time = 2; // 2.4 sec
                skill.Name = LanguageMgr.current.GetMsg(180) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(181), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 32:
                // Case 32: data 2.1 gives about 210.
                skill.data = 2.1f;
                skill.Time = 3; // 4.2 sec
                skill.Name = LanguageMgr.current.GetMsg(180) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(181), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 33:
                skill.data = 1.6f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(180) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(181), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 34:
                skill.data = 0.9f;
                skill.Time = 1; // 1.8 sec
                skill.Name = LanguageMgr.current.GetMsg(180) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(181), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region NArmorDown
            // IDs 35–39 step data by 0.1 from 0.3 to 0.7, with Time 2 and BuffTime 8 throughout.
            // Case 37's Detail argument is about 50.
            case 35:
                skill.data = 0.3f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(182) + "!";
                // Message 183 receives only data × 100, so case 35 shows 30.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(183), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 36:
                skill.data = 0.4f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(182) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(183), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 37:
                skill.data = 0.5f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(182) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(183), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 38:
                skill.data = 0.6f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(182) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(183), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 39:
                // Case 39 is the block's highest value, 0.7, giving 70.
                skill.data = 0.7f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(182) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(183), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region MArmorDown
            // IDs 40–44 use the same 0.3 to 0.7 steps, Time 2 and BuffTime 8 as IDs 35–39, with
            // messages 184 and 185.
            case 40:
                skill.data = 0.3f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(184) + "!";
                // Case 40 formats as 30, like case 35.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(185), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 41:
                skill.data = 0.4f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(184) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(185), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 42:
                skill.data = 0.5f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(184) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(185), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 43:
                skill.data = 0.6f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(184) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(185), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 44:
                // Case 44: data 0.7 gives 70.
                skill.data = 0.7f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(184) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(185), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region TArmorDown
            // IDs 45–49 keep the same values again. Unlike the T damage and T armour-up blocks,
            // this T block does not halve its data.
            case 45:
                skill.data = 0.3f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(186) + "!";
                // Message 187 receives data × 100, so case 45 shows 30.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(187), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 46:
                skill.data = 0.4f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(186) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(187), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 47:
                skill.data = 0.5f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(186) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(187), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 48:
                skill.data = 0.6f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(186) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(187), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 49:
                // Case 49 ends the armour blocks with data 0.7 and BuffTime 8.
                skill.data = 0.7f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(186) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(187), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region PierceN
            // IDs 50–54 keep data2 at 0.5 and reuse the halved data and Time of IDs 10–14. Case 50
            // formats with 50 then 50, and case 52 with 50 then about 210.
            case 50:
                skill.data = 0.5f;
                skill.data2 = 0.5f;//50% Pierce
                skill.Time = 1; // 1.0 sec
                skill.Name = LanguageMgr.current.GetMsg(188) + "!";
                // The argument order here is data2 then data, the reverse of the Moving and
                // damage-plus blocks. In message 189, {0} receives the data2 percentage and {1}
                // the data percentage.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(189), skill.data2 * 100f, skill.data * 100f);
                return skill;
            case 51:
                // Case 51: data 1.2 gives about 120 alongside the fixed 50.
                skill.data = 1.2f;
                skill.data2 = 0.5f;//50% Pierce
                skill.Time = 2; // 2.4 sec
                skill.Name = LanguageMgr.current.GetMsg(188) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(189), skill.data2 * 100f, skill.data * 100f);
                return skill;
            case 52:
                skill.data = 2.1f;
                skill.data2 = 0.5f;//50% Pierce
                skill.Time = 3; // 4.2sec
                skill.Name = LanguageMgr.current.GetMsg(188) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(189), skill.data2 * 100f, skill.data * 100f);
                return skill;
            case 53:
                skill.data = 1.6f;
                skill.data2 = 0.5f;//50% Pierce
                skill.Time = 2; // 3.2sec
                skill.Name = LanguageMgr.current.GetMsg(188) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(189), skill.data2 * 100f, skill.data * 100f);
                return skill;
            case 54:
                // Case 54: data 0.9 gives about 90, with Time 1.
                skill.data = 0.9f;
                skill.data2 = 0.5f;//50% Pierce
                skill.Time = 1; // 1.8 sec
                skill.Name = LanguageMgr.current.GetMsg(188) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(189), skill.data2 * 100f, skill.data * 100f);
                return skill;
            #endregion

            #region PierceM
            // IDs 55–59 repeat IDs 50–54 exactly, with messages 190 and 191, data2 fixed at 0.5
            // and the same data2-first argument order.
            case 55:
                skill.data = 0.5f;
                skill.data2 = 0.5f;//50% Pierce
                skill.Time = 1; // 1.0 sec
                skill.Name = LanguageMgr.current.GetMsg(190) + "!";
                // Case 55 formats message 191 with 50 and 50.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(191), skill.data2 * 100f, skill.data * 100f);
                return skill;
            case 56:
                skill.data = 1.2f;
                skill.data2 = 0.5f;//50% Pierce
                skill.Time = 2; // 2.4 sec
                skill.Name = LanguageMgr.current.GetMsg(190) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(191), skill.data2 * 100f, skill.data * 100f);
                return skill;
            case 57:
                // Case 57: data 2.1 and Time 3 give the block's highest Detail value, about 210.
                skill.data = 2.1f;
                skill.data2 = 0.5f;//50% Pierce
                skill.Time = 3; // 4.2sec
                skill.Name = LanguageMgr.current.GetMsg(190) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(191), skill.data2 * 100f, skill.data * 100f);
                return skill;
            case 58:
                skill.data = 1.6f;
                skill.data2 = 0.5f;//50% Pierce
                skill.Time = 2; // 3.2sec
                skill.Name = LanguageMgr.current.GetMsg(190) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(191), skill.data2 * 100f, skill.data * 100f);
                return skill;
            case 59:
                skill.data = 0.9f;
                skill.data2 = 0.5f;//50% Pierce
                skill.Time = 1; // 1.8 sec
                skill.Name = LanguageMgr.current.GetMsg(190) + "!";
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(191), skill.data2 * 100f, skill.data * 100f);
                return skill;
            #endregion

            #region NDamageUp
            // IDs 60–64 pass BuffTime as the first Detail argument to message 193 and data × 100
            // as the second, so case 61 gives 5 and 20. BuffTime runs 2, 5, 2, 5, 5 by ID. Time is
            // 1 for ID 60 and 4 for the rest.
            case 60:
                skill.data = 0.1f;
                skill.Time = 1; // 1sec
                skill.BuffTime = 2;
                // From this block onward the Name is the message alone, with no exclamation mark,
                // unlike IDs 0–59.
                skill.Name = LanguageMgr.current.GetMsg(192);
                // BuffTime is assigned before this line, so Detail reads the value just set rather
                // than whatever BuffTime held before.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(193), skill.BuffTime, skill.data * 100f);
                return skill;
            case 61:
                skill.data = 0.2f;
                skill.Time = 4; // 4sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(192);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(193), skill.BuffTime, skill.data * 100f);
                return skill;
            case 62:
                // Case 62 has data 0.4 but BuffTime 2, the same BuffTime as case 60. It formats as
                // 2 and 40.
                skill.data = 0.4f;
                skill.Time = 4; // 4sec
                skill.BuffTime = 2;
                skill.Name = LanguageMgr.current.GetMsg(192);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(193), skill.BuffTime, skill.data * 100f);
                return skill;
            case 63:
                skill.data = 0.6f;
                skill.Time = 4; // 4sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(192);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(193), skill.BuffTime, skill.data * 100f);
                return skill;
            case 64:
                // Case 64: data 0.7 and BuffTime 5 give 5 and 70.
                skill.data = 0.7f;
                skill.Time = 4; // 4sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(192);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(193), skill.BuffTime, skill.data * 100f);
                return skill;
            #endregion

            #region MDamageUp 
            // IDs 65–69 repeat the data, Time and BuffTime of IDs 60–64 with messages 194 and 195,
            // again BuffTime first in the Detail.
            case 65:
                skill.data = 0.1f;
                skill.Time = 1; // 1sec
                skill.BuffTime = 2;
                skill.Name = LanguageMgr.current.GetMsg(194);
                // Case 65 formats as 2 then 10.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(195), skill.BuffTime, skill.data * 100f);
                return skill;
            case 66:
                skill.data = 0.2f;
                skill.Time = 4; // 4sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(194);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(195), skill.BuffTime, skill.data * 100f);
                return skill;
            case 67:
                skill.data = 0.4f;
                skill.Time = 4; // 4sec
                skill.BuffTime = 2;
                skill.Name = LanguageMgr.current.GetMsg(194);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(195), skill.BuffTime, skill.data * 100f);
                return skill;
            case 68:
                // Case 68: BuffTime 5 and data 0.6 give 5 and 60.
                skill.data = 0.6f;
                skill.Time = 4; // 4sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(194);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(195), skill.BuffTime, skill.data * 100f);
                return skill;
            case 69:
                skill.data = 0.7f;
                skill.Time = 4; // 4sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(194);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(195), skill.BuffTime, skill.data * 100f);
                return skill;
            #endregion

            #region Yvoming
            // IDs 70–74 set only data, Time and a message 197 Detail, with data between 0.05 and
            // 0.15. Case 70 formats as about 5 and case 72 as about 15.
            case 70:
                skill.data = 0.05f;
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(196);
                // A single percentage is passed, and no BuffTime or data2 is set in this block.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(197), skill.data * 100f);
                return skill;
            case 71:
                skill.data = 0.1f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(196);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(197), skill.data * 100f);
                return skill;
            case 72:
                skill.data = 0.15f;
                skill.Time = 3;
                skill.Name = LanguageMgr.current.GetMsg(196);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(197), skill.data * 100f);
                return skill;
            case 73:
                // Case 73 has data 0.07 and Time 1, giving about 7.
                skill.data = 0.07f;
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(196);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(197), skill.data * 100f);
                return skill;
            case 74:
                // Case 74 has the same data as case 72, 0.15, but Time 2 instead of 3.
                skill.data = 0.15f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(196);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(197), skill.data * 100f);
                return skill;
            #endregion

            #region Moving
            // IDs 75–79 carry two ratios, data then data2, passed to message 199 in that order.
            // Case 75 formats with about 15 and 20.
            case 75:
                skill.data = 0.15f;
                skill.data2 = 0.2f;//Manyal 15% Dias 20%
                skill.Time = 3;
                skill.Name = LanguageMgr.current.GetMsg(198);
                // Unlike the pierce blocks, data comes first here, so {0} in message 199 is the
                // data percentage.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(199), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 76:
                // Cases 76 and 79 share data 0.1 and Time 1 but differ in data2, 0.12 against
                // 0.17, giving about 12 and 17.
                skill.data = 0.1f;
                skill.data2 = 0.12f;
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(198);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(199), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 77:
                // Case 77 has the largest pair, 0.3 and 0.35, giving 30 and 35, with Time 4.
                skill.data = 0.3f;
                skill.data2 = 0.35f;
                skill.Time = 4;
                skill.Name = LanguageMgr.current.GetMsg(198);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(199), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 78:
                skill.data = 0.2f;
                skill.data2 = 0.25f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(198);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(199), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 79:
                skill.data = 0.1f;
                skill.data2 = 0.17f;
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(198);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(199), skill.data * 100f, skill.data2 * 100f);
                return skill;
            #endregion

            #region ShareHeal
            // IDs 110–114 are written here, between the Moving and HP-add regions, but they match
            // by value, so their position has no effect. Data in ID order is 0.3, 0.2, 0.4, 0.65,
            // 0.77, the same list as MAXHEAL IDs 15–19, while Time is 2, 1, 2, 2, 2.
            case 110:
                skill.data = 0.3f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(212);
                // Message 213 receives only data × 100, so case 110 shows 30.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(213), skill.data * 100f);
                return skill;
            case 111:
                skill.data = 0.2f;
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(212);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(213), skill.data * 100f);
                return skill;
            case 112:
                skill.data = 0.4f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(212);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(213), skill.data * 100f);
                return skill;
            case 113:
                skill.data = 0.65f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(212);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(213), skill.data * 100f);
                return skill;
            case 114:
                // Case 114: data 0.77 gives about 77, with Time 2.
                skill.data = 0.77f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(212);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(213), skill.data * 100f);
                return skill;
            #endregion

            #region Num Damge Plus
            // IDs 80–84 derive data2 from data. Case 80 gives 0.9 × 0.2 = 0.18, case 82 gives 4.1
            // × 0.3 = 1.23, and the others use 0.25. Message 201 receives data then data2, both ×
            // 100, so case 82 shows about 410 and 123.
            case 80:
                skill.data = 0.9f; 
                // data2 reads skill.data, so data has to be assigned first. Reversing the two
                // lines would compute data2 from whatever data held before.
                skill.data2 = skill.data * 0.2f; // 20%
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(200);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(201), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 81:
                // Case 81: 2.3 × 0.25 = 0.575, so the Detail shows about 230 and 57.5.
                skill.data = 2.3f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(200);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(201), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 82:
                skill.data = 4.1f;
                skill.data2 = skill.data * 0.3f;
                skill.Time = 3;
                skill.Name = LanguageMgr.current.GetMsg(200);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(201), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 83:
                // Case 83: 3.1 × 0.25 = 0.775, giving about 310 and 77.5.
                skill.data = 3.1f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(200);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(201), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 84:
                // Case 84: 1.7 × 0.25 = 0.425, giving about 170 and 42.5.
                skill.data = 1.7f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(200);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(201), skill.data * 100f, skill.data2 * 100f);
                return skill;
            #endregion

            #region M Damge Plus
            // IDs 85–89 repeat IDs 80–84 value for value with messages 202 and 203. The factor
            // 0.30f in case 87 is the same float as 0.3f.
            case 85:
                skill.data = 0.9f;
                skill.data2 = skill.data * 0.2f; // 20%
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(202);
                // Case 85 formats as about 90 and 18.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(203), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 86:
                skill.data = 2.3f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(202);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(203), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 87:
                skill.data = 4.1f;
                // Case 87: 4.1 × 0.30 = 1.23, matching case 82.
                skill.data2 = skill.data * 0.30f;
                skill.Time = 3;
                skill.Name = LanguageMgr.current.GetMsg(202);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(203), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 88:
                skill.data = 3.1f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(202);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(203), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 89:
                skill.data = 1.7f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(202);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(203), skill.data * 100f, skill.data2 * 100f);
                return skill;
            #endregion

            #region NDamageDown
            // IDs 90–94 use the same layout as NDamageUp: BuffTime first and data second in
            // message 205, BuffTime 2, 5, 2, 5, 5, and data from 0.1 to 0.7. Time is 3 instead of
            // 4 for IDs 91–94.
            case 90:
                skill.data = 0.1f;
                skill.Time = 1; // 1sec
                skill.BuffTime = 2;
                skill.Name = LanguageMgr.current.GetMsg(204);
                // Case 90 formats as 2 then 10.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(205), skill.BuffTime, skill.data * 100f);
                return skill;
            case 91:
                skill.data = 0.2f;
                skill.Time = 3; // 3sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(204);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(205), skill.BuffTime, skill.data * 100f);
                return skill;
            case 92:
                // Case 92 pairs data 0.4 with BuffTime 2, giving 2 and 40.
                skill.data = 0.4f;
                skill.Time = 3; // 3sec
                skill.BuffTime = 2;
                skill.Name = LanguageMgr.current.GetMsg(204);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(205), skill.BuffTime, skill.data * 100f);
                return skill;
            case 93:
                skill.data = 0.6f;
                skill.Time = 3; // 3sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(204);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(205), skill.BuffTime, skill.data * 100f);
                return skill;
            case 94:
                skill.data = 0.7f;
                skill.Time = 3; // 3sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(204);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(205), skill.BuffTime, skill.data * 100f);
                return skill;
            #endregion

            #region MDamage Down
            // IDs 95–99 repeat IDs 90–94 with messages 206 and 207, including Time 1 for the first
            // ID and 3 for the rest.
            case 95:
                skill.data = 0.1f;
                skill.Time = 1; 
                skill.BuffTime = 2;
                skill.Name = LanguageMgr.current.GetMsg(206);
                // Case 95 formats as 2 then 10.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(207), skill.BuffTime, skill.data * 100f);
                return skill;
            case 96:
                skill.data = 0.2f;
                skill.Time = 3;
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(206);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(207), skill.BuffTime, skill.data * 100f);
                return skill;
            case 97:
                skill.data = 0.4f;
                skill.Time = 3;
                skill.BuffTime = 2;
                skill.Name = LanguageMgr.current.GetMsg(206);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(207), skill.BuffTime, skill.data * 100f);
                return skill;
            case 98:
                skill.data = 0.6f;
                skill.Time = 3;
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(206);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(207), skill.BuffTime, skill.data * 100f);
                return skill;
            case 99:
                // Case 99: BuffTime 5 and data 0.7 give 5 and 70.
                skill.data = 0.7f;
                skill.Time = 3;
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(206);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(207), skill.BuffTime, skill.data * 100f);
                return skill;
            #endregion

            #region TDamage Down
            // IDs 100–104 halve the data of IDs 90–94 (0.05, 0.1, 0.2, 0.3, 0.35) and keep the
            // same Time and BuffTime. Case 103 formats with 5 then 30.
            case 100:
                skill.data = 0.05f;
                skill.Time = 1; // 1sec
                skill.BuffTime = 2;
                skill.Name = LanguageMgr.current.GetMsg(208);
                // Case 100 shows 2 and about 5, since data is 0.05.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(209), skill.BuffTime, skill.data * 100f);
                return skill;
            case 101:
                skill.data = 0.1f;
                skill.Time = 3; // 3sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(208);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(209), skill.BuffTime, skill.data * 100f);
                return skill;
            case 102:
                skill.data = 0.2f;
                skill.Time = 3; // 3sec
                skill.BuffTime = 2;
                skill.Name = LanguageMgr.current.GetMsg(208);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(209), skill.BuffTime, skill.data * 100f);
                return skill;
            case 103:
                skill.data = 0.3f;
                skill.Time = 3; // 3sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(208);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(209), skill.BuffTime, skill.data * 100f);
                return skill;
            case 104:
                // Case 104: data 0.35 gives about 35, with BuffTime 5.
                skill.data = 0.35f;
                skill.Time = 3; // 3sec
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(208);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(209), skill.BuffTime, skill.data * 100f);
                return skill;
            #endregion

            #region TDamage UP
            // IDs 105–109 reuse the data and BuffTime of IDs 100–104 but take the Time pattern of
            // the damage-up blocks: 1 for the first ID, 4 for the rest.
            case 105:
                skill.data = 0.05f;
                skill.Time = 1; 
                skill.BuffTime = 2;
                skill.Name = LanguageMgr.current.GetMsg(210);
                // Message 211 receives BuffTime first, so case 105 shows 2 then about 5.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(211), skill.BuffTime, skill.data * 100f);
                return skill;
            case 106:
                skill.data = 0.1f;
                skill.Time = 4; 
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(210);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(211), skill.BuffTime, skill.data * 100f);
                return skill;
            case 107:
                skill.data = 0.2f;
                skill.Time = 4; 
                skill.BuffTime = 2;
                skill.Name = LanguageMgr.current.GetMsg(210);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(211), skill.BuffTime, skill.data * 100f);
                return skill;
            case 108:
                // Case 108: BuffTime 5 and data 0.3 give 5 and 30.
                skill.data = 0.3f;
                skill.Time = 4;
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(210);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(211), skill.BuffTime, skill.data * 100f);
                return skill;
            case 109:
                skill.data = 0.35f;
                skill.Time = 4;
                skill.BuffTime = 5;
                skill.Name = LanguageMgr.current.GetMsg(210);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(211), skill.BuffTime, skill.data * 100f);
                return skill;
            #endregion
                
            #region MEHpToN
            // IDs 115–119 copy IDs 80–84 value for value, including the 0.2, 0.3 and 0.25 factors
            // for data2. They differ only in messages 214 and 215 and in their SKILLTYPE.
            case 115:
                skill.data = 0.9f;
                // As in the HP-add blocks, data2 is computed from the data assigned on the line
                // above, so the two lines must stay in this order.
                skill.data2 = skill.data * 0.2f; // 20%
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(214);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(215), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 116:
                skill.data = 2.3f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(214);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(215), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 117:
                // Case 117: 4.1 × 0.3 = 1.23, giving about 410 and 123.
                skill.data = 4.1f;
                skill.data2 = skill.data * 0.3f;
                skill.Time = 3;
                skill.Name = LanguageMgr.current.GetMsg(214);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(215), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 118:
                skill.data = 3.1f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(214);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(215), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 119:
                skill.data = 1.7f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(214);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(215), skill.data * 100f, skill.data2 * 100f);
                return skill;
            #endregion

            #region MEHpToM
            // IDs 120–124 mirror IDs 85–89 with messages 216 and 217. The data2 factors are again
            // 0.2, 0.25, 0.3, 0.25, 0.25 by ID.
            case 120:
                skill.data = 0.9f;
                skill.data2 = skill.data * 0.2f; // 20%
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(216);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(217), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 121:
                // Case 121: 2.3 × 0.25 = 0.575, giving about 230 and 57.5.
                skill.data = 2.3f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(216);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(217), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 122:
                skill.data = 4.1f;
                skill.data2 = skill.data * 0.3f; // Plus Damage
                skill.Time = 3;
                skill.Name = LanguageMgr.current.GetMsg(216);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(217), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 123:
                skill.data = 3.1f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(216);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(217), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 124:
                // Case 124: 1.7 × 0.25 = 0.425, giving about 170 and 42.5.
                skill.data = 1.7f;
                skill.data2 = skill.data * 0.25f; // Plus Damage
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(216);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(217), skill.data * 100f, skill.data2 * 100f);
                return skill;
            #endregion

            #region MEHpToT
            // IDs 125–129 use roughly half the data of IDs 115–119 and smaller factors. Case 125
            // gives 0.45 × 0.1 = 0.045, shown as about 45 and 4.5. Case 127 gives 2 × 0.15 = 0.3,
            // and the other IDs use 0.12.
            case 125:
                skill.data = 0.45f;
                skill.data2 = skill.data * 0.1f; // 10%
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(218);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(219), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 126:
                // Case 126: 1.15 × 0.12 = 0.138, giving about 115 and 13.8.
                skill.data = 1.15f;
                skill.data2 = skill.data * 0.12f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(218);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(219), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 127:
                skill.data = 2f;
                skill.data2 = skill.data * 0.15f;
                skill.Time = 3;
                skill.Name = LanguageMgr.current.GetMsg(218);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(219), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 128:
                // Case 128: 1.5 × 0.12 = 0.18, giving about 150 and 18.
                skill.data = 1.5f;
                skill.data2 = skill.data * 0.12f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(218);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(219), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 129:
                skill.data = 0.85f;
                skill.data2 = skill.data * 0.12f; // Plus Damage
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(218);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(219), skill.data * 100f, skill.data2 * 100f);
                return skill;
            #endregion

            #region HpToT
            // IDs 130–134 repeat IDs 125–129 exactly, with messages 220 and 221.
            case 130:
                skill.data = 0.45f;
                skill.data2 = skill.data * 0.1f; // 10%
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(220);
                // Case 130 formats as about 45 and 4.5, like case 125.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(221), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 131:
                skill.data = 1.15f;
                skill.data2 = skill.data * 0.12f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(220);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(221), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 132:
                // Case 132: 2 × 0.15 = 0.3, giving 200 and about 30.
                skill.data = 2f;
                skill.data2 = skill.data * 0.15f;
                skill.Time = 3;
                skill.Name = LanguageMgr.current.GetMsg(220);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(221), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 133:
                skill.data = 1.5f;
                skill.data2 = skill.data * 0.12f; // Plus Damage
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(220);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(221), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 134:
                skill.data = 0.85f;
                skill.data2 = skill.data * 0.12f; // Plus Damage
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(220);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(221), skill.data * 100f, skill.data2 * 100f);
                return skill;
            #endregion

            #region NDGTONAR
            // IDs 135–139 hold data 0.3, 0.6, 1, 0.8, 0.5 with Time 1, 2, 3, 2, 1 and BuffTime 8.
            // Message 223 receives only data × 100, so case 137 shows 100. The next three blocks
            // and IDs 175–194 reuse these same numbers.
            case 135:
                skill.data = 0.3f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(222);
                // BuffTime is set after Detail and is not one of its arguments, so it affects only
                // the returned record.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(223), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 136:
                skill.data = 0.6f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(222);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(223), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 137:
                skill.data = 1f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(222);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(223), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 138:
                // Case 138: data 0.8 gives 80, with Time 2.
                skill.data = 0.8f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(222);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(223), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 139:
                skill.data = 0.5f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(222);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(223), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region MDGTOMAR
            // IDs 140–144 use the values of IDs 135–139 with messages 224 and 225.
            case 140:
                skill.data = 0.3f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(224);
                // Case 140 formats as 30.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(225), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 141:
                skill.data = 0.6f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(224);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(225), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 142:
                skill.data = 1f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(224);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(225), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 143:
                skill.data = 0.8f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(224);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(225), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 144:
                skill.data = 0.5f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(224);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(225), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region NARTONDG
            // IDs 145–149 use the same values with messages 226 and 227.
            case 145:
                skill.data = 0.3f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(226);
                // Case 145 formats as 30. Case 147's data of 1 would show 100.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(227), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 146:
                skill.data = 0.6f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(226);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(227), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 147:
                skill.data = 1f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(226);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(227), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 148:
                skill.data = 0.8f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(226);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(227), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 149:
                skill.data = 0.5f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(226);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(227), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region MARTONDG
            // IDs 150–154 use the same values again, with messages 228 and 229.
            case 150:
                skill.data = 0.3f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(228);
                // Case 150 formats as 30, with BuffTime 8 like the rest of this block.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(229), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 151:
                skill.data = 0.6f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(228);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(229), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 152:
                skill.data = 1f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(228);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(229), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 153:
                skill.data = 0.8f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(228);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(229), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 154:
                skill.data = 0.5f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(228);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(229), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region HPTONDG
            // IDs 155–159 use data from 0.03 to 0.1 and Time 2, 3, 4, 3, 2, one step longer than
            // the 1, 2, 3, 2, 1 of the conversion blocks above. Case 155 formats as about 3.
            case 155:
                skill.data = 0.03f;
                skill.Time = 2; 
                skill.Name = LanguageMgr.current.GetMsg(230);
                // Message 231 receives data × 100 only, so case 157 shows about 10.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(231), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 156:
                skill.data = 0.06f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(230);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(231), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 157:
                skill.data = 0.1f;
                skill.Time = 4;
                skill.Name = LanguageMgr.current.GetMsg(230);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(231), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 158:
                // Case 158: data 0.08 gives about 8, with Time 3.
                skill.data = 0.08f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(230);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(231), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 159:
                skill.data = 0.05f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(230);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(231), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region HPTOMDG
            // IDs 160–164 repeat IDs 155–159 with messages 232 and 233.
            case 160:
                skill.data = 0.03f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(232);
                // Case 160 formats as about 3.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(233), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 161:
                skill.data = 0.06f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(232);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(233), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 162:
                skill.data = 0.1f;
                skill.Time = 4;
                skill.Name = LanguageMgr.current.GetMsg(232);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(233), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 163:
                skill.data = 0.08f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(232);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(233), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 164:
                skill.data = 0.05f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(232);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(233), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;

            #endregion

            #region HPTONAR
            // IDs 165–169 repeat the same values with messages 234 and 235.
            case 165:
                skill.data = 0.03f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(234);
                // Case 165 formats as about 3. Case 167's data 0.1 gives about 10.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(235), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 166:
                skill.data = 0.06f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(234);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(235), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 167:
                skill.data = 0.1f;
                skill.Time = 4;
                skill.Name = LanguageMgr.current.GetMsg(234);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(235), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 168:
                skill.data = 0.08f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(234);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(235), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 169:
                skill.data = 0.05f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(234);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(235), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region HPTOMAR
            // IDs 170–174 complete the four HPTO blocks with the same values and messages 236 and
            // 237.
            case 170:
                skill.data = 0.03f;
                skill.Time = 2; 
                skill.Name = LanguageMgr.current.GetMsg(236);
                // Case 170 formats as about 3, with BuffTime 8.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(237), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 171:
                skill.data = 0.06f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(236);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(237), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 172:
                skill.data = 0.1f;
                skill.Time = 4;
                skill.Name = LanguageMgr.current.GetMsg(236);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(237), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 173:
                skill.data = 0.08f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(236);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(237), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 174:
                skill.data = 0.05f;
                skill.Time = 2;
                skill.Name = LanguageMgr.current.GetMsg(236);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(237), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion

            #region NDGCONSUME
            // IDs 175–179 reuse the 0.3, 0.6, 1, 0.8, 0.5 data, the 1, 2, 3, 2, 1 Time and
            // BuffTime 8 of IDs 135–139. Their text comes from messages 238 and 239.
            case 175:
                skill.data = 0.3f;
                skill.Time = 1; 
                skill.Name = LanguageMgr.current.GetMsg(238);
                // Case 175 formats as 30.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(239), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 176:
                skill.data = 0.6f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(238);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(239), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 177:
                skill.data = 1f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(238);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(239), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 178:
                skill.data = 0.8f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(238);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(239), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 179:
                skill.data = 0.5f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(238);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(239), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion
            
            #region MDGCONSUME
            // IDs 180–184 repeat the previous block with messages 240 and 241.
            case 180:
                skill.data = 0.3f;
                skill.Time = 1; 
                skill.Name = LanguageMgr.current.GetMsg(240);
                // Case 180 formats as 30, and case 182 with data 1 would show 100.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(241), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 181:
                skill.data = 0.6f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(240);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(241), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 182:
                skill.data = 1f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(240);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(241), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 183:
                skill.data = 0.8f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(240);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(241), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 184:
                skill.data = 0.5f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(240);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(241), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion
            
            #region NARCONSUME
            // IDs 185–189 repeat the same numbers with messages 242 and 243.
            case 185:
                skill.data = 0.3f;
                skill.Time = 1; 
                skill.Name = LanguageMgr.current.GetMsg(242);
                // Case 185 formats as 30.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(243), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 186:
                skill.data = 0.6f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(242);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(243), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 187:
                skill.data = 1f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(242);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(243), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 188:
                skill.data = 0.8f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(242);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(243), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 189:
                skill.data = 0.5f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(242);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(243), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion
            
            #region MARCONSUME
            // IDs 190–194 repeat them once more with messages 244 and 245. This is the last block
            // to set BuffTime.
            case 190:
                skill.data = 0.3f;
                skill.Time = 1; 
                skill.Name = LanguageMgr.current.GetMsg(244);
                // Case 190 formats as 30.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(245), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 191:
                skill.data = 0.6f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(244);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(245), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 192:
                skill.data = 1f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(244);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(245), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 193:
                skill.data = 0.8f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(244);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(245), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            case 194:
                skill.data = 0.5f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(244);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(245), skill.data * 100f);
                skill.BuffTime = 8;
                return skill;
            #endregion
            
            #region NDGCON
            // IDs 195–199 set data2 to fixed values rather than deriving it from data. The pairs
            // are (0.8, 0.2), (1.9, 0.5), (3.4, 0.8), (2.6, 0.6) and (1.5, 0.3), shown by message
            // 247 as data then data2. Case 197 therefore gives about 340 and 80. No BuffTime is
            // set here.
            case 195:
                skill.data = 0.8f;
                skill.data2 = 0.2f; 
                skill.Time = 1;
                skill.Name = LanguageMgr.current.GetMsg(246);
                // Both values are scaled by 100 in the same order they are stored, so case 195
                // shows about 80 and 20.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(247), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 196:
                skill.data = 1.9f;
                skill.data2 = 0.5f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(246);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(247), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 197:
                skill.data = 3.4f;
                skill.data2 = 0.8f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(246);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(247), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 198:
                // Case 198: 2.6 and 0.6 give about 260 and 60, with Time 2.
                skill.data = 2.6f;
                skill.data2 = 0.6f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(246);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(247), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 199:
                skill.data = 1.5f;
                skill.data2 = 0.3f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(246);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(247), skill.data * 100f, skill.data2 * 100f);
                return skill;
            #endregion
            
            #region MDGCON
            // IDs 200–204 repeat the fixed pairs of IDs 195–199 with messages 248 and 249.
            case 200:
                skill.data =0.8f;
                skill.data2 =0.2f; 
                skill.Time = 1; 
                skill.Name = LanguageMgr.current.GetMsg(248);
                // Case 200 formats as about 80 and 20.
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(249), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 201:
                skill.data =1.9f;
                skill.data2 =0.5f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(248);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(249), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 202:
                skill.data =3.4f;
                skill.data2 =0.8f;
                skill.Time = 3; // 3sec
                skill.Name = LanguageMgr.current.GetMsg(248);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(249), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 203:
                skill.data =2.6f;
                skill.data2 =0.6f;
                skill.Time = 2; // 2sec
                skill.Name = LanguageMgr.current.GetMsg(248);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(249), skill.data * 100f, skill.data2 * 100f);
                return skill;
            case 204:
                // Case 204, the highest known ID: 1.5 and 0.3 give about 150 and 30, with Time 1.
                skill.data =1.5f;
                skill.data2 =0.3f;
                skill.Time = 1; // 1sec
                skill.Name = LanguageMgr.current.GetMsg(248);
                skill.Detail = string.Format(LanguageMgr.current.GetMsg(249), skill.data * 100f, skill.data2 * 100f);
                return skill;
            #endregion

            // Reached only for IDs outside 0–204, since every ID in that range has a case. The
            // result keeps Time 2 and Type END. Name, Detail, data, data2 and BuffTime stay as the
            // new SkillData has them, and LanguageMgr is never called.
            default: return skill; // Not found ID
        }
    }
}
