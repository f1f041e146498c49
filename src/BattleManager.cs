/*
 * Runs an automatic two-sided card battle and its result screen. OnStart does nothing while
 * Fighting is set; otherwise it shows the start image and invokes FightStart two seconds later.
 * FightStart initializes side 0 from PlayerInfo and CardManager, sets side 1's image, links each
 * side to its BattleCardFlow and starts the Fight coroutine. Fight counts turns and fires each
 * side's current skill at the other when its timer runs out. It stops on a false damage return or
 * at MAXBATTLETURN and reports the outcome through CPacketSender. GameEndResult then shows the
 * result, waits, and clears Fighting so another battle can start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleManager : MonoBehaviour
{
    /// <summary>
    /// Index 0 is the player's side and index 1 the enemy's; Fight makes each the other's target.
    /// </summary>
    public BattleData[] userdata;

    /// <summary>
    /// One card strip per side, matched to userdata by index; FightStart loops over this array's
    /// length, so it must not be longer than userdata.
    /// </summary>
    public BattleCardFlow[] BtCardFlow;

    /// <summary>
    /// Only the first Awake sets this; a later instance logs an error and leaves it pointing at the
    /// first.
    /// </summary>
    public static BattleManager current;

    /// <summary>
    /// Four labels: 0 and 2 show the player's name, 1 and 3 the enemy's.
    /// </summary>
    public Text[] IDText;

    public GameObject StartImage;

    public ResultWindow ResultWin;

    /// <summary>
    /// True from OnStart until GameEndResult finishes, so a second OnStart during a battle or its
    /// result screen does nothing.
    /// </summary>
    bool Fighting;

    /// <summary>
    /// Picks the enemy image in FightStart and scales the victory reward argument (10 + index ×
    /// 10).
    /// </summary>
    int SelectEnemyIndex;

    public MainManu BottomMenu;

    public Text[] InfoText;

    public Transform[] InfoPos;

    /// <summary>
    /// Seconds waited after each side's slot in every turn; SpeedToggle sets 0.25 or 0.4.
    /// </summary>
    float GameSpeed = 0.4f;

    /// <summary>
    /// Holds -1 or an EResultValue cast to int; Fight sets it and GameEndResult turns a victory
    /// back into -1.
    /// </summary>
    int WinResult = -1;

    /// <summary>
    /// A battle with no false damage return ends as a draw when GameTurn reaches this count.
    /// </summary>
    const int MAXBATTLETURN = 40;

    public Text TurnText;
    public Toggle BattleSpeedToggle;
    public GameObject spdLabel;

    public DropItem DropWindow;
    public TeamSelect TeamWindow;


    /// <summary>
    /// Counts finished battles toward opening TeamWindow in GameEndResult.
    /// </summary>
    int Sendcount;
    

    /// <summary>
    /// The player's name is read from DataManager under the key "ID", and labels 2 and 3 copy
    /// labels 0 and 1.
    /// </summary>
    public void NameSetting(string EnemyName)
    {
        IDText[0].text = DataManager.current.GetString("ID");// 나
        IDText[1].text = EnemyName; // 적
        IDText[2].text = IDText[0].text; // 나
        IDText[3].text = IDText[1].text; // 적
    }

    /// <summary>
    /// Registers the singleton, starts looping BGM track 0 and restores battle speed from
    /// PlayerPrefs key Gspd. The default of 1 (fast) applies on a first run, and SpeedToggle then
    /// writes the same value back.
    /// </summary>
    void Awake()
    {
        if(current == null )
        {
            current = this;
        }
        else
        {
            Debug.LogError("Not Single BattleManager");
        }

        SoundManager.current.SoundPlay(SOUNDTYPE.BGM, 0 , true);

        BattleSpeedToggle.isOn = PlayerPrefs.GetInt("Gspd", 1) == 1;

        SpeedToggle(BattleSpeedToggle.isOn);
    }

    /// <summary>
    /// Read in FightStart for the enemy image and again at the end of Fight for the victory reward,
    /// so a change mid-battle affects only the reward.
    /// </summary>
    public void SelectEnemy(int index)
    {
        SelectEnemyIndex = index;
    }

    /// <summary>
    /// Sets Fighting before anything is scheduled so repeated presses are ignored, shows the battle
    /// view and start image, schedules FightStart and switches to looping BGM track 1.
    /// </summary>
    public void OnStart()
    {
        if (Fighting)
        {
            return;
        }

        BottomMenu.StartBattle();

        // The first child is the battle view; GameEndResult hides it again, so the hierarchy needs
        // at least one child.
        transform.GetChild(0).gameObject.SetActive(true);

        Fighting = true;

        StartImage.SetActive(true);

        // Invoke finds the method by name, so renaming FightStart breaks this call without a
        // compile error.
        Invoke("FightStart", 2.0f);

        SoundManager.current.SoundPlay(SOUNDTYPE.BGM, 1 , true);
    }

    /// <summary>
    /// Hides the start image, prepares both sides and starts Fight; side 1 only gets its image
    /// here, and its stats and cards are not set in this method.
    /// </summary>
    void FightStart()
    {
        //던전 이미지 세팅
        StartImage.SetActive(false);

        //플레이어 초기 세팅
        userdata[0].gameObject.SetActive(true);
        userdata[0].SoundType = SOUNDTYPE.BATTLE1;
        // Argument order is max HP, damage, M damage, N armor, M armor, as read from the
        // PlayerInfo getters.
        userdata[0].Initialized(PlayerInfo.current.GetMaxHp(), PlayerInfo.current.GetDamage(), PlayerInfo.current.GetMDamage()
            , PlayerInfo.current.GetNArmor(), PlayerInfo.current.GetMArmor());
        // Side 0's card order comes from CardManager; Fight reads it one card at a time through
        // GetCardIndex.
        userdata[0].SetCardFlow(CardManager.current.GetCard());

        //적 이미지
        userdata[1].gameObject.SetActive(true);
        userdata[1].SoundType = SOUNDTYPE.BATTLE2;
        userdata[1].SetImage(ImgManager.current.GetLoadImage(SelectEnemyIndex));

        for (int i = 0; i < BtCardFlow.Length; i++)
        {
            // Each BattleData gets its strip before Fight starts drawing cards.
            userdata[i].SetBattleCard(BtCardFlow[i]);
        }

        // Started by name; renaming Fight breaks this call without a compile error.
        StartCoroutine("Fight");
    }

    // 진행 상황을 보여준다.
    IEnumerator Fight()
    {
        // 진행 턴 리스트화
        TurnText.gameObject.SetActive(true);
        // GameTurn counts from 1. Each turn first decrements both skill timers, then lets side 0
        // and then side 1 act, then checks for an end.
        int GameTurn = 0;

        // Current skill per side; its Time field counts down, in turns, to that side's next
        // action.
        SkillData[] Skilldata = new SkillData[2];
        // hasActed[i] stays false until side i first fires, so the card drawn before the loop is
        // used before any new card is drawn.
        bool[] hasActed = new bool[2];

        // Shared by both sides and by the redraws below; it only carries an index from
        // GetCardIndex to the skill and image lookups that follow.
        int Skillidx = 0;
        for (int k = 0; k < Skilldata.Length; k++)
        {
            Skillidx = userdata[k].GetCardIndex();
            Skilldata[k] = SkillManager.current.GetSkill(Skillidx);
            userdata[k].SetImage(ImgManager.current.GetLoadImage(Skillidx));
        }

        bool playing = true;
        // Counts damage calls that returned false; it is checked only after both sides have acted
        // in a turn.
        int DieCount = 0;
        while (playing)
        {
            // 한 턴이 완료됨
            GameTurn++;
            TurnText.text = GameTurn + " T";
            // Both timers drop before either side acts, and each side's Turn runs once per turn
            // whether or not it acts.
            for (int i= 0; i < Skilldata.Length; i++)
            {
                Skilldata[i].Time--; // 여기서 기존 쿨타임을 1 감소시킨다.
                userdata[i].Turn();
                //  여기서 턴을 적용시킨다 
            }

            // Side 0 always acts before side 1, and the end check waits until both are done, so
            // side 1 still acts in a turn where side 0's hit returned false.
            for (int i = 0; i < Skilldata.Length; i++)
            {
                // 순번이 지났다면
                if (Skilldata[i].Time <= 0)
                {
                    
                    // 처음이아니라면 다음카드세팅
                    if (hasActed[i])
                    {
                        // The new card replaces the expired one and is the skill used below.
                        // Example: a first card with Time 2 fires on turn 2 without a draw. On
                        // turn 3 its Time is -1, so card 2 is drawn and fires at once. If card 2
                        // has Time 3, it reaches 0 on turn 6, when card 3 is drawn and fires.
                        Skillidx = userdata[i].GetCardIndex();
                        Skilldata[i] = SkillManager.current.GetSkill(Skillidx);
                        userdata[i].SetImage(ImgManager.current.GetLoadImage(Skillidx));
                        // Only redraws rotate the strip; the first card's action leaves it as it
                        // is.
                        BtCardFlow[i].ChangeCard();
                    }
                    else
                    {
                        hasActed[i] = true;
                    }
                    
                    int target = i == 1 ? 0 : 1;
                    // Each skill either hits the target through a BattleData damage method, where
                    // a false return adds to DieCount, or adds a BuffData lasting BuffTime to the
                    // caster or target, scaled from a base stat. T variants apply the N and M
                    // forms 0.2 s apart.
                    switch (Skilldata[i].Type)
                    {
                        case SKILLTYPE.NDAMAGE:
                            if(!userdata[target].NTakeDamage(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            break;
                        case SKILLTYPE.MDAMAGE:
                            if (!userdata[target].MTakeDamage(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            break;
                        // Both hits land 0.2 s apart; only the M hit's return decides DieCount.
                        case SKILLTYPE.TDAMAGE:
                            userdata[target].NTakeDamage(userdata[i], Skilldata[i]);
                            yield return new WaitForSeconds(0.2f);
                            if (!userdata[target].MTakeDamage(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            break;
                        case SKILLTYPE.MAXHEAL:
                            userdata[i].MAXHeal(Skilldata[i]);
                            break;
                        // A self buff worth data × the caster's own base N armor; data 0.2 with
                        // base 50 gives +10 for BuffTime turns.
                        case SKILLTYPE.NARMORUP:
                            BuffData nArmorUpBuff = new BuffData();
                            nArmorUpBuff.type = BATTLESTAT.NARMOR;
                            nArmorUpBuff.BuffTime = Skilldata[i].BuffTime;
                            nArmorUpBuff.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.NARMOR);
                            userdata[i].AddBuff(nArmorUpBuff);
                            break;
                        case SKILLTYPE.MARMORUP:
                            BuffData mArmorUpBuff = new BuffData();
                            mArmorUpBuff.type = BATTLESTAT.MARMOR;
                            mArmorUpBuff.BuffTime = Skilldata[i].BuffTime;
                            mArmorUpBuff.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.MARMOR);
                            userdata[i].AddBuff(mArmorUpBuff);
                            break;
                        // Two self buffs, N armor then M armor, each scaled by the same data
                        // against its own base stat.
                        case SKILLTYPE.TARMORUP:
                            BuffData tArmorUpBuff = new BuffData();
                            tArmorUpBuff.type = BATTLESTAT.NARMOR;
                            tArmorUpBuff.BuffTime = Skilldata[i].BuffTime;
                            tArmorUpBuff.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.NARMOR);
                            userdata[i].AddBuff(tArmorUpBuff);
                            yield return new WaitForSeconds(0.2f);
                            tArmorUpBuff = new BuffData();
                            tArmorUpBuff.type = BATTLESTAT.MARMOR;
                            tArmorUpBuff.BuffTime = Skilldata[i].BuffTime;
                            tArmorUpBuff.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.MARMOR);
                            userdata[i].AddBuff(tArmorUpBuff);
                            break;
                        // A debuff on the target sized from the target's own base stat: data 0.3
                        // against base 40 gives -12.
                        case SKILLTYPE.NARMORDOWN:
                            BuffData nArmorDownBuff = new BuffData();
                            nArmorDownBuff.type = BATTLESTAT.NARMOR;
                            nArmorDownBuff.BuffTime = Skilldata[i].BuffTime;
                            nArmorDownBuff.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.NARMOR);
                            userdata[target].AddBuff(nArmorDownBuff);
                            break;
                        case SKILLTYPE.MARMORDOWN:
                            BuffData mArmorDownBuff = new BuffData();
                            mArmorDownBuff.type = BATTLESTAT.MARMOR;
                            mArmorDownBuff.BuffTime = Skilldata[i].BuffTime;
                            mArmorDownBuff.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.MARMOR);
                            userdata[target].AddBuff(mArmorDownBuff);
                            break;
                        case SKILLTYPE.TARMORDOWN:
                            BuffData tArmorDownBuff = new BuffData();
                            tArmorDownBuff.type = BATTLESTAT.NARMOR;
                            tArmorDownBuff.BuffTime = Skilldata[i].BuffTime;
                            tArmorDownBuff.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.NARMOR);
                            userdata[target].AddBuff(tArmorDownBuff);
                            yield return new WaitForSeconds(0.2f);
                            tArmorDownBuff = new BuffData();
                            tArmorDownBuff.type = BATTLESTAT.MARMOR;
                            tArmorDownBuff.BuffTime = Skilldata[i].BuffTime;
                            tArmorDownBuff.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.MARMOR);
                            userdata[target].AddBuff(tArmorDownBuff);
                            break;
                        case SKILLTYPE.NPDAMAGE:
                            if (!userdata[target].NPTakeDamage(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            break;
                        case SKILLTYPE.MPDAMAGE:
                            if (!userdata[target].MPTakeDamage(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            break;
                        // Damage buffs scale the caster's own base damage; the DAMAGEDOWN cases
                        // below do the same negatively on the target.
                        case SKILLTYPE.NDAMAGEUP:
                            BuffData nDamageUpBuff = new BuffData();
                            nDamageUpBuff.type = BATTLESTAT.NDAMAGE;

                            nDamageUpBuff.BuffTime = Skilldata[i].BuffTime;
                            nDamageUpBuff.data = userdata[i].GetBaseState(BATTLESTAT.NDAMAGE) * Skilldata[i].data;
                            userdata[i].AddBuff(nDamageUpBuff);
                            break;
                        case SKILLTYPE.MDAMAGEUP:
                            BuffData mDamageUpBuff = new BuffData();
                            mDamageUpBuff.type = BATTLESTAT.MDAMAGE;
                            mDamageUpBuff.BuffTime = Skilldata[i].BuffTime;
                            mDamageUpBuff.data = userdata[i].GetBaseState(BATTLESTAT.MDAMAGE) * Skilldata[i].data;
                            userdata[i].AddBuff(mDamageUpBuff);
                            break;
                        // Passes the caster and skill to the target's TakeMaxHPVoming; its return
                        // counts as with the other hits.
                        case SKILLTYPE.YVOMING:
                            if (!userdata[target].TakeMaxHPVoming(userdata[i], Skilldata[i]))
                            {
                                DieCount++;

                            }
                            break;
                        case SKILLTYPE.MVOMING:
                            if (!userdata[target].TakeMaxHPMVoming(userdata[i], Skilldata[i]))
                            {
                                DieCount++;

                            }
                            break;
                        // A second hit happens only if the first returned true and the target's HP
                        // is at most 30% of its total max HP; data is then replaced by data2 for
                        // that hit. Example: total max HP 1000 and HP 280 after the first hit,
                        // which is under 300, so the second hit fires.
                        case SKILLTYPE.HPADDNDAMAGE:
                            if (!userdata[target].NTakeDamage(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            else if (userdata[target].GetHp() <= userdata[target].GetTotal(BATTLESTAT.MAXHP) * 0.3f)
                            {
                                yield return new WaitForSeconds(0.2f);
                                Skilldata[i].data = Skilldata[i].data2;
                                if (!userdata[target].NTakeDamage(userdata[i], Skilldata[i]))
                                {
                                    DieCount++;
                                }
                            }
                            break;
                        case SKILLTYPE.HPADDMDAMAGE:
                            if (!userdata[target].MTakeDamage(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            else if (userdata[target].GetHp() <= userdata[target].GetTotal(BATTLESTAT.MAXHP) * 0.3f)
                            {
                                yield return new WaitForSeconds(0.2f);
                                Skilldata[i].data = Skilldata[i].data2;
                                if (!userdata[target].MTakeDamage(userdata[i], Skilldata[i]))
                                {
                                    DieCount++;
                                }
                            }
                            break;
                        case SKILLTYPE.NDAMAGEDOWN:
                            BuffData nDamageDownBuff = new BuffData();
                            nDamageDownBuff.type = BATTLESTAT.NDAMAGE;

                            nDamageDownBuff.BuffTime = Skilldata[i].BuffTime;
                            nDamageDownBuff.data = -userdata[target].GetBaseState(BATTLESTAT.NDAMAGE) * Skilldata[i].data;
                            userdata[target].AddBuff(nDamageDownBuff);
                            break;
                        case SKILLTYPE.MDAMAGEDOWN:
                            BuffData mDamageDownBuff = new BuffData();
                            mDamageDownBuff.type = BATTLESTAT.MDAMAGE;

                            mDamageDownBuff.BuffTime = Skilldata[i].BuffTime;
                            mDamageDownBuff.data = -userdata[target].GetBaseState(BATTLESTAT.MDAMAGE) * Skilldata[i].data;
                            userdata[target].AddBuff(mDamageDownBuff);
                            break;
                        case SKILLTYPE.TDAMAGEDOWN:
                            BuffData tDamageDownBuff = new BuffData();
                            tDamageDownBuff.type = BATTLESTAT.NDAMAGE;

                            tDamageDownBuff.BuffTime = Skilldata[i].BuffTime;
                            tDamageDownBuff.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.NDAMAGE); 
                            userdata[target].AddBuff(tDamageDownBuff);
                            yield return new WaitForSeconds(0.2f);
                            tDamageDownBuff = new BuffData();
                            tDamageDownBuff.type = BATTLESTAT.MDAMAGE;
                            tDamageDownBuff.BuffTime = Skilldata[i].BuffTime;
                            tDamageDownBuff.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.MDAMAGE);
                            userdata[target].AddBuff(tDamageDownBuff);
                            break;
                        case SKILLTYPE.TDAMAGEUP:
                            BuffData tDamageUpBuff = new BuffData();
                            tDamageUpBuff.type = BATTLESTAT.NDAMAGE;

                            tDamageUpBuff.BuffTime = Skilldata[i].BuffTime;
                            tDamageUpBuff.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.NDAMAGE);
                            userdata[i].AddBuff(tDamageUpBuff);
                            yield return new WaitForSeconds(0.2f);
                            tDamageUpBuff = new BuffData();
                            tDamageUpBuff.type = BATTLESTAT.MDAMAGE;
                            tDamageUpBuff.BuffTime = Skilldata[i].BuffTime;
                            tDamageUpBuff.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.MDAMAGE);
                            userdata[i].AddBuff(tDamageUpBuff);
                            break;
                        case SKILLTYPE.SPHEAL:
                            userdata[i].SPHEAL(Skilldata[i]);
                            break;
                        // Like HPADDNDAMAGE, but the 30% check reads the caster's own HP and total
                        // max HP.
                        case SKILLTYPE.MEHPADDNDAMAGE:
                            if (!userdata[target].NTakeDamage(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            else if (userdata[i].GetHp() <= userdata[i].GetTotal(BATTLESTAT.MAXHP) * 0.3f)
                            {
                                yield return new WaitForSeconds(0.2f);
                                Skilldata[i].data = Skilldata[i].data2;
                                if (!userdata[target].NTakeDamage(userdata[i], Skilldata[i]))
                                {
                                    DieCount++;
                                }
                            }
                            break;
                        case SKILLTYPE.MEHPADDMDAMAGE:
                            if (!userdata[target].MTakeDamage(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            else if (userdata[i].GetHp() <= userdata[i].GetTotal(BATTLESTAT.MAXHP) * 0.3f)
                            {
                                yield return new WaitForSeconds(0.2f);
                                Skilldata[i].data = Skilldata[i].data2;
                                if (!userdata[target].MTakeDamage(userdata[i], Skilldata[i]))
                                {
                                    DieCount++;
                                }
                            }
                            break;
                        // Always hits twice, N then M, 0.2 s apart. When the caster's HP is above
                        // 30% of its total max HP, data is first raised by data2, e.g. 1.0 + 0.5 =
                        // 1.5 for both hits. Only the M hit's return counts.
                        case SKILLTYPE.MEHPADDTDAMAGE:
                            if (userdata[i].GetHp() <= userdata[i].GetTotal(BATTLESTAT.MAXHP) * 0.3f)
                            {
                                userdata[target].NTakeDamage(userdata[i], Skilldata[i]);
                                yield return new WaitForSeconds(0.2f);
                                if (!userdata[target].MTakeDamage(userdata[i], Skilldata[i]))
                                {
                                    DieCount++;
                                }
                            }
                            else
                            {
                                Skilldata[i].data += Skilldata[i].data2;
                                userdata[target].NTakeDamage(userdata[i], Skilldata[i]);
                                yield return new WaitForSeconds(0.2f);
                                if (!userdata[target].MTakeDamage(userdata[i], Skilldata[i]))
                                {
                                    DieCount++;
                                }
                            }
                            break;
                        // The same two-hit pattern, keyed on the target's HP: at or below 30%,
                        // both hits use plain data; above it, data + data2.
                        case SKILLTYPE.HPADDTDAMAGE:
                            if (userdata[target].GetHp() <= userdata[target].GetTotal(BATTLESTAT.MAXHP) * 0.3f)
                            {
                                userdata[target].NTakeDamage(userdata[i], Skilldata[i]);
                                yield return new WaitForSeconds(0.2f);
                                if (!userdata[target].MTakeDamage(userdata[i], Skilldata[i]))
                                {
                                    DieCount++;
                                }
                            }
                            else
                            {
                                Skilldata[i].data += Skilldata[i].data2;
                                userdata[target].NTakeDamage(userdata[i], Skilldata[i]);
                                yield return new WaitForSeconds(0.2f);
                                if (!userdata[target].MTakeDamage(userdata[i], Skilldata[i]))
                                {
                                    DieCount++;
                                }
                            }
                            break;
                        // Conversions add a self buff on one stat sized by data × another of the
                        // caster's base stats, e.g. N armor from base N damage; the source stat is
                        // not reduced here.
                        case SKILLTYPE.NDGTONAR:
                            BuffData ndgToNarBuff = new BuffData();
                            ndgToNarBuff.type = BATTLESTAT.NARMOR;
                            ndgToNarBuff.BuffTime = Skilldata[i].BuffTime;
                            ndgToNarBuff.data = userdata[i].GetBaseState(BATTLESTAT.NDAMAGE)*Skilldata[i].data;
                            userdata[i].AddBuff(ndgToNarBuff);
                            break;
                        case SKILLTYPE.MDGTOMAR:
                            BuffData mdgToMarBuff = new BuffData();
                            mdgToMarBuff.type = BATTLESTAT.MARMOR;
                            mdgToMarBuff.BuffTime = Skilldata[i].BuffTime;
                            mdgToMarBuff.data = userdata[i].GetBaseState(BATTLESTAT.MDAMAGE) * Skilldata[i].data;
                            userdata[i].AddBuff(mdgToMarBuff);
                            break;
                        case SKILLTYPE.NARTONDG:
                            BuffData narToNdgBuff = new BuffData();
                            narToNdgBuff.type = BATTLESTAT.NDAMAGE;
                            narToNdgBuff.BuffTime = Skilldata[i].BuffTime;
                            narToNdgBuff.data = userdata[i].GetBaseState(BATTLESTAT.NARMOR) * Skilldata[i].data;
                            userdata[i].AddBuff(narToNdgBuff);
                            break;
                        case SKILLTYPE.MARTONDG:
                            BuffData marToMdgBuff = new BuffData();
                            marToMdgBuff.type = BATTLESTAT.MDAMAGE;
                            marToMdgBuff.BuffTime = Skilldata[i].BuffTime;
                            marToMdgBuff.data = userdata[i].GetBaseState(BATTLESTAT.MARMOR) * Skilldata[i].data;
                            userdata[i].AddBuff(marToMdgBuff);
                            break;
                        // These read base MAXHP: data 0.05 with a base max HP of 1000 adds 50.
                        case SKILLTYPE.HPTONDG:
                            BuffData hpToNdgBuff = new BuffData();
                            hpToNdgBuff.type = BATTLESTAT.NDAMAGE;
                            hpToNdgBuff.BuffTime = Skilldata[i].BuffTime;
                            hpToNdgBuff.data = userdata[i].GetBaseState(BATTLESTAT.MAXHP) * Skilldata[i].data;
                            userdata[i].AddBuff(hpToNdgBuff);
                            break;
                        case SKILLTYPE.HPTOMDG:
                            BuffData hpToMdgBuff = new BuffData();
                            hpToMdgBuff.type = BATTLESTAT.MDAMAGE;
                            hpToMdgBuff.BuffTime = Skilldata[i].BuffTime;
                            hpToMdgBuff.data = userdata[i].GetBaseState(BATTLESTAT.MAXHP) * Skilldata[i].data;
                            userdata[i].AddBuff(hpToMdgBuff);
                            break;
                        case SKILLTYPE.HPTONAR:
                            BuffData hpToNarBuff = new BuffData();
                            hpToNarBuff.type = BATTLESTAT.NARMOR;
                            hpToNarBuff.BuffTime = Skilldata[i].BuffTime;
                            hpToNarBuff.data = userdata[i].GetBaseState(BATTLESTAT.MAXHP) * Skilldata[i].data;
                            userdata[i].AddBuff(hpToNarBuff);
                            break;
                        case SKILLTYPE.HPTOMAR:
                            BuffData hpToMarBuff = new BuffData();
                            hpToMarBuff.type = BATTLESTAT.MARMOR;
                            hpToMarBuff.BuffTime = Skilldata[i].BuffTime;
                            hpToMarBuff.data = userdata[i].GetBaseState(BATTLESTAT.MAXHP) * Skilldata[i].data;
                            userdata[i].AddBuff(hpToMarBuff);
                            break;
                        // CONSUME skills buff the caster by data × the target's base stat; the
                        // target's stats are not changed here.
                        case SKILLTYPE.NDGCONSUME:
                            BuffData ndgConsumeBuff = new BuffData();
                            ndgConsumeBuff.type = BATTLESTAT.NDAMAGE;
                            ndgConsumeBuff.BuffTime = Skilldata[i].BuffTime;
                            ndgConsumeBuff.data = userdata[target].GetBaseState(BATTLESTAT.NDAMAGE) * Skilldata[i].data;
                            userdata[i].AddBuff(ndgConsumeBuff);
                            break;
                        case SKILLTYPE.MDGCONSUME:
                            BuffData mdgConsumeBuff = new BuffData();
                            mdgConsumeBuff.type = BATTLESTAT.MDAMAGE;
                            mdgConsumeBuff.BuffTime = Skilldata[i].BuffTime;
                            mdgConsumeBuff.data = userdata[target].GetBaseState(BATTLESTAT.MDAMAGE) * Skilldata[i].data;
                            userdata[i].AddBuff(mdgConsumeBuff);
                            break;
                        case SKILLTYPE.NARCONSUME:
                            BuffData narConsumeBuff = new BuffData();
                            narConsumeBuff.type = BATTLESTAT.NARMOR;
                            narConsumeBuff.BuffTime = Skilldata[i].BuffTime;
                            narConsumeBuff.data = userdata[target].GetBaseState(BATTLESTAT.NARMOR) * Skilldata[i].data;
                            userdata[i].AddBuff(narConsumeBuff);
                            break;
                        case SKILLTYPE.MARCONSUME:
                            BuffData marConsumeBuff = new BuffData();
                            marConsumeBuff.type = BATTLESTAT.MARMOR;
                            marConsumeBuff.BuffTime = Skilldata[i].BuffTime;
                            marConsumeBuff.data = userdata[target].GetBaseState(BATTLESTAT.MARMOR) * Skilldata[i].data;
                            userdata[i].AddBuff(marConsumeBuff);
                            break;
                        case SKILLTYPE.NDAMAGECON:

                            if (!userdata[target].NTakeDamageCON(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            break;
                        case SKILLTYPE.MDAMAGECON:
                            if (!userdata[target].MTakeDamageCON(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            break;
                        // Unlisted types do nothing, but the skill name is still shown and the
                        // side's wait still runs.
                        default:
                            break;
                    }
                    // Updated only when the side acted this turn; otherwise the label keeps the
                    // previous skill name.
                    InfoText[i].text = Skilldata[i].Name;
                }
                // Runs for each side every turn, acted or not, so a fast turn lasts at least 0.5 s
                // and a normal one 0.8 s, plus 0.2 s for each split hit.
                yield return new WaitForSeconds(GameSpeed);
                
            }
            // A result by HP needs at least one false damage return; HP then decides which result
            // applies.
            if (DieCount >= 1)
            {
                // Both sides at or below zero is a draw: window -1 and report code 99 with no
                // points.
                if (userdata[0].GetHp() <= 0 && userdata[1].GetHp() <= 0)
                {
                    ResultWin.ActiveWindow(-1, 0, 0);
                    WinResult = -1;
                    CPacketSender.GAME_MYPOINT_REQ_SEND(99, 0);
                }
                else if (userdata[0].GetHp() <= 0)
                {
                    // Side 0 at or below zero while side 1 is above zero is a loss, reported with
                    // code 120.
                    ResultWin.ActiveWindow((int)EResultValue.LOSE, 0, 0);
                    WinResult = (int)EResultValue.LOSE;
                    CPacketSender.GAME_MYPOINT_REQ_SEND(120, 0);
                }
                else
                {
                    // Victory is taken whenever side 0's HP is above zero. The window gets 10 +
                    // SelectEnemyIndex × 10 and 10, e.g. enemy 2 gives 30.
                    ResultWin.ActiveWindow((int)EResultValue.VICTORY,10 + SelectEnemyIndex*10, 10);
                    int point = 0;
                    // Points are the sum of side 0's base values for the first five BATTLESTAT
                    // values, each truncated to int before adding: 12.7 and 8.9 add as 12 + 8 =
                    // 20, reported with code 100.
                    for (int i = 0; i<5; i++)
                    {
                        point += (int)userdata[0].GetBaseState((BATTLESTAT)i);
                    }
                    CPacketSender.GAME_MYPOINT_REQ_SEND(100, point);
                    WinResult = (int)EResultValue.VICTORY;
                }
                playing = false;
            }
            else if (GameTurn >= MAXBATTLETURN)
            {
                // A timeout is a draw: the draw window and its point report, leaving WinResult.
                ResultWin.ActiveWindow(-1, 0, 0);
                CPacketSender.GAME_MYPOINT_REQ_SEND(99, 0);
                playing = false;
            }
        }
        
        // Fight ends after starting GameEndResult by name; that coroutine handles all timing after
        // the result.
        TurnText.gameObject.SetActive(false);
        StartCoroutine("GameEndResult");
        yield return null;
    }

    /// <summary>
    /// True picks the fast 0.25 s step and shows spdLabel; false picks 0.4 s. Either choice is
    /// saved to Gspd so that Awake restores it on the next run.
    /// </summary>
    public void SpeedToggle(bool value)
    {
        spdLabel.SetActive(value);

        if (value)
        {
            GameSpeed = 0.25f;
            PlayerPrefs.SetInt("Gspd", 1);
        }
        else
        {
            GameSpeed = 0.4f;
            PlayerPrefs.SetInt("Gspd", 0);
        }
    }

    /// <summary>
    /// Plays two sounds one second apart, then shows the result window with both sides hidden for
    /// three seconds. Cleanup then clears Fighting, which lets OnStart run again, hides the battle
    /// view and returns to looping BGM track 0.
    /// </summary>
    IEnumerator GameEndResult()
    {
        SoundManager.current.SoundPlay(SOUNDTYPE.BATTLE1, 11 , false);
        yield return new WaitForSeconds(1f);
        SoundManager.current.SoundPlay(SOUNDTYPE.BATTLE2, 13 , false);
        ResultWin.gameObject.SetActive(true);
        for (int i = 0; i < 2; i++)
        {
            userdata[i].gameObject.SetActive(false);
        }
        yield return new WaitForSeconds(3.0f);

        // Only a victory is cleared; a loss value stays until a later battle overwrites it.
        if(WinResult == (int)EResultValue.VICTORY)
        {
            WinResult = -1;
        }
        // Team window opens on every third result: Sendcount counts 1, 2, then shows at 2 and
        // resets to 0.
        if(Sendcount >= 2)
        {
            TeamWindow.gameObject.SetActive(true);
            Sendcount = 0;
        }
        else
            Sendcount++;
        ResultWin.gameObject.SetActive(false);

        Fighting = false;
        BottomMenu.EndBattle();
        transform.GetChild(0).gameObject.SetActive(false);

        SoundManager.current.SoundPlay(SOUNDTYPE.BGM, 0 , true);
    }

    //인벤토리에 아이템 생성
    void ItemDrop()
    {
        if (Random.Range(0, 100) < 80)
        {
            DropWindow.ActiveDrop(Random.Range(0, GlovalData.MAXITEM));
        }
        if (Random.Range(0, 100) < 50)
        {
            DropWindow.ActiveDrop(Random.Range(0, GlovalData.MAXITEM));
        }
    }
}
