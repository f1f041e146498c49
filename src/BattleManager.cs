using System. Collections;
using System. Collections. Generic;
using UnityEngine;
using UnityEngine. UI;

/// <summary>
/// Drives one battle between two sides: index 0 is the player, index 1 the opponent. Fight
/// alternates their skills on each side's own cooldown until someone dies or the turn cap is hit.
/// </summary>
public class BattleManager : MonoBehaviour
{
    public BattleData[] userdata;

    public BattleCardFlow[] BtCardFlow;

    /// <summary>
    /// Set once in Awake; a second instance only logs an error, so current keeps pointing at the
    /// first one.
    /// </summary>
    public static BattleManager current;

    public Text[] IDText;

    public GameObject StartImage;

    public ResultWindow ResultWin;

    bool Fighting;

    int SelectEnemyIndex;

    public MainManu BottomMenu;

    public Text[] InfoText;

    public Transform[] InfoPos;

    float GameSpeed = 0.4f;

    /// <summary>
    /// -1 draw or timeout, 0 player win, 1 player loss; reset to -1 after a win has been shown.
    /// </summary>
    int WinResult = -1;

    /// <summary>
    /// A battle with no death ends as a draw once this many rounds have passed, so Fight can never
    /// loop forever.
    /// </summary>
    const int MAXBATTLETURN = 40;

    public Text TurnText;
    public Toggle BattleSpeedToggle;
    public GameObject spdLabel;

    public DropItem DropWindow;
    public TeamSelect TeamWindow;


    int Sendcount;
    

    public void NameSetting(string EnemyName)
    {
        // Slots 0 and 2 show the player's ID, slots 1 and 3 the enemy name, so two screens can
        // show the same names.
        IDText[0].text = DataManager.current.GetString("ID");// 나
        IDText[1].text = EnemyName; // 적
        IDText[2].text = IDText[0].text; // 나
        IDText[3].text = IDText[1].text; // 적
    }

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

        // A missing "Gspd" key defaults to 1, so a fresh install starts in fast mode.
        BattleSpeedToggle.isOn = PlayerPrefs.GetInt("Gspd", 1) == 1;

        SpeedToggle(BattleSpeedToggle.isOn);
    }

    public void SelectEnemy(int index)
    {
        SelectEnemyIndex = index;
    }

    public void OnStart()
    {
        // Guard against re-entry: a second press during the 2 second intro or the fight would
        // start a second Fight coroutine over the same data.
        if (Fighting)
        {
            return;
        }

        BottomMenu.StartBattle();

        transform.GetChild(0).gameObject.SetActive(true);

        Fighting = true;

        StartImage.SetActive(true);

        // FightStart is invoked by name, so renaming that method silently breaks the start.
        Invoke("FightStart", 2.0f);

        SoundManager.current.SoundPlay(SOUNDTYPE.BGM, 1 , true);
    }

    void FightStart()
    {
        //던전 이미지 세팅
        StartImage.SetActive(false);

        //플레이어 초기 세팅
        userdata[0].gameObject.SetActive(true);
        userdata[0].SoundType = SOUNDTYPE.BATTLE1;
        userdata[0].Initialized(PlayerInfo.current.GetMaxHp(), PlayerInfo.current.GetDamage(), PlayerInfo.current.GetMDamage()
            , PlayerInfo.current.GetNArmor(), PlayerInfo.current.GetMArmor());
        userdata[0].SetCardFlow(CardManager.current.GetCard());

        //적 이미지
        userdata[1].gameObject.SetActive(true);
        userdata[1].SoundType = SOUNDTYPE.BATTLE2;
        userdata[1].SetImage(ImgManager.current.GetLoadImage(SelectEnemyIndex));

        // Pairs userdata[i] with BtCardFlow[i]; userdata must hold at least as many entries as
        // BtCardFlow.
        for (int i = 0; i < BtCardFlow.Length; i++)
        {
            userdata[i].SetBattleCard(BtCardFlow[i]);
        }

        // Started by name, so StopCoroutine("Fight") can stop it and renaming Fight breaks it.
        StartCoroutine("Fight");
    }

    // 진행 상황을 보여준다.
    IEnumerator Fight()
    {
        // 진행 턴 리스트화
        TurnText.gameObject.SetActive(true);
        int GameTurn = 0;

        // Skilldata[k] is the card that side k is playing now; its Time field counts down as that
        // card's cooldown.
        SkillData[] Skilldata = new SkillData[2];
        // IsFirst[i] stays false until side i first fires, so the card drawn before the loop is
        // used before any new card is drawn.
        bool[] IsFirst = new bool[2];

        int Skillidx = 0;
        for (int k = 0; k < Skilldata.Length; k++)
        {
            Skillidx = userdata[k].GetCardIndex();
            Skilldata[k] = SkillManager.current.GetSkill(Skillidx);
            userdata[k].SetImage(ImgManager.current.GetLoadImage(Skillidx));
        }

        bool EndGame = true;
        int DieCount = 0;
        // Each pass is one round: both cooldowns tick first, then each side whose cooldown reached
        // 0 acts, side 0 before side 1.
        while (EndGame)
        {
            // 한 턴이 완료됨
            GameTurn++;
            TurnText.text = GameTurn + " T";
            for (int i= 0; i < Skilldata.Length; i++)
            {
                // Decrementing Time mutates the object SkillManager returned, so if that object is
                // shared the cooldown change shows up wherever it is used.
                Skilldata[i].Time--; // 여기서 기존 쿨타임을 1 감소시킨다.
                userdata[i].Turn();
                //  여기서 턴을 적용시킨다 
            }

            for (int i = 0; i < Skilldata.Length; i++)
            {
                // 순번이 지났다면
                if (Skilldata[i].Time <= 0)
                {
                    
                    // 처음이아니라면 다음카드세팅
                    if (IsFirst[i])
                    {
                        Skillidx = userdata[i].GetCardIndex();
                        Skilldata[i] = SkillManager.current.GetSkill(Skillidx);
                        userdata[i].SetImage(ImgManager.current.GetLoadImage(Skillidx));
                        BtCardFlow[i].ChangeCard();
                    }
                    else
                    {
                        IsFirst[i] = true;
                    }
                    
                    // With only two sides the target is always the other index.
                    int target = i == 1 ? 0 : 1;
                    switch (Skilldata[i].Type)
                    {
                        case SKILLTYPE.NDAMAGE:
                            // The TakeDamage calls return false when the target dies; any death
                            // ends the round's result check.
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
                        case SKILLTYPE.TDAMAGE:
                            // The first hit's result is ignored here; only the second hit's return
                            // is counted, so a death on the first hit alone is not counted.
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
                        case SKILLTYPE.NARMORUP:
                            BuffData bufd = new BuffData();
                            bufd.type = BATTLESTAT.NARMOR;
                            bufd.BuffTime = Skilldata[i].BuffTime;
                            // Buff size scales with the caster's base stat, e.g. data 0.2 on a
                            // base armor of 50 gives +10 for BuffTime.
                            bufd.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.NARMOR);
                            userdata[i].AddBuff(bufd);
                            break;
                        case SKILLTYPE.MARMORUP:
                            BuffData bufc = new BuffData();
                            bufc.type = BATTLESTAT.MARMOR;
                            bufc.BuffTime = Skilldata[i].BuffTime;
                            bufc.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.MARMOR);
                            userdata[i].AddBuff(bufc);
                            break;
                        case SKILLTYPE.TARMORUP:
                            BuffData bufb = new BuffData();
                            bufb.type = BATTLESTAT.NARMOR;
                            bufb.BuffTime = Skilldata[i].BuffTime;
                            bufb.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.NARMOR);
                            userdata[i].AddBuff(bufb);
                            yield return new WaitForSeconds(0.2f);
                            bufb = new BuffData();
                            bufb.type = BATTLESTAT.MARMOR;
                            bufb.BuffTime = Skilldata[i].BuffTime;
                            bufb.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.MARMOR);
                            userdata[i].AddBuff(bufb);
                            break;
                        case SKILLTYPE.NARMORDOWN:
                            BuffData bufe = new BuffData();
                            bufe.type = BATTLESTAT.NARMOR;
                            bufe.BuffTime = Skilldata[i].BuffTime;
                            // The minus sign turns the same formula into a debuff, sized by the
                            // target's own base stat.
                            bufe.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.NARMOR);
                            userdata[target].AddBuff(bufe);
                            break;
                        case SKILLTYPE.MARMORDOWN:
                            BuffData bufa = new BuffData();
                            bufa.type = BATTLESTAT.MARMOR;
                            bufa.BuffTime = Skilldata[i].BuffTime;
                            bufa.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.MARMOR);
                            userdata[target].AddBuff(bufa);
                            break;
                        case SKILLTYPE.TARMORDOWN:
                            BuffData bufg = new BuffData();
                            bufg.type = BATTLESTAT.NARMOR;
                            bufg.BuffTime = Skilldata[i].BuffTime;
                            bufg.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.NARMOR);
                            userdata[target].AddBuff(bufg);
                            yield return new WaitForSeconds(0.2f);
                            bufg = new BuffData();
                            bufg.type = BATTLESTAT.MARMOR;
                            bufg.BuffTime = Skilldata[i].BuffTime;
                            bufg.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.MARMOR);
                            userdata[target].AddBuff(bufg);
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
                        case SKILLTYPE.NDAMAGEUP:
                            BuffData bufh = new BuffData();
                            bufh.type = BATTLESTAT.NDAMAGE;

                            bufh.BuffTime = Skilldata[i].BuffTime;
                            bufh.data = userdata[i].GetBaseState(BATTLESTAT.NDAMAGE) * Skilldata[i].data;
                            userdata[i].AddBuff(bufh);
                            break;
                        case SKILLTYPE.MDAMAGEUP:
                            BuffData bufi = new BuffData();
                            bufi.type = BATTLESTAT.MDAMAGE;
                            bufi.BuffTime = Skilldata[i].BuffTime;
                            bufi.data = userdata[i].GetBaseState(BATTLESTAT.MDAMAGE) * Skilldata[i].data;
                            userdata[i].AddBuff(bufi);
                            break;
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
                        case SKILLTYPE.HPADDNDAMAGE:
                            if (!userdata[target].NTakeDamage(userdata[i], Skilldata[i]))
                            {
                                DieCount++;
                            }
                            else if (userdata[target].GetHp() <= userdata[target].GetTotal(BATTLESTAT.MAXHP) * 0.3f)
                            {
                                yield return new WaitForSeconds(0.2f);
                                // Overwrites data with data2 on the skill object itself, so later
                                // uses of the same object carry data2 as data.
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
                            BuffData bufj = new BuffData();
                            bufj.type = BATTLESTAT.NDAMAGE;

                            bufj.BuffTime = Skilldata[i].BuffTime;
                            bufj.data = -userdata[target].GetBaseState(BATTLESTAT.NDAMAGE) * Skilldata[i].data;
                            userdata[target].AddBuff(bufj);
                            break;
                        case SKILLTYPE.MDAMAGEDOWN:
                            BuffData bufk = new BuffData();
                            bufk.type = BATTLESTAT.MDAMAGE;

                            bufk.BuffTime = Skilldata[i].BuffTime;
                            bufk.data = -userdata[target].GetBaseState(BATTLESTAT.MDAMAGE) * Skilldata[i].data;
                            userdata[target].AddBuff(bufk);
                            break;
                        case SKILLTYPE.TDAMAGEDOWN:
                            BuffData bufl = new BuffData();
                            bufl.type = BATTLESTAT.NDAMAGE;

                            bufl.BuffTime = Skilldata[i].BuffTime;
                            bufl.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.NDAMAGE); 
                            userdata[target].AddBuff(bufl);
                            yield return new WaitForSeconds(0.2f);
                            bufl = new BuffData();
                            bufl.type = BATTLESTAT.MDAMAGE;
                            bufl.BuffTime = Skilldata[i].BuffTime;
                            bufl.data = -Skilldata[i].data * userdata[target].GetBaseState(BATTLESTAT.MDAMAGE);
                            userdata[target].AddBuff(bufl);
                            break;
                        case SKILLTYPE.TDAMAGEUP:
                            BuffData bufm = new BuffData();
                            bufm.type = BATTLESTAT.NDAMAGE;

                            bufm.BuffTime = Skilldata[i].BuffTime;
                            bufm.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.NDAMAGE);
                            userdata[i].AddBuff(bufm);
                            yield return new WaitForSeconds(0.2f);
                            bufm = new BuffData();
                            bufm.type = BATTLESTAT.MDAMAGE;
                            bufm.BuffTime = Skilldata[i].BuffTime;
                            bufm.data = Skilldata[i].data * userdata[i].GetBaseState(BATTLESTAT.MDAMAGE);
                            userdata[i].AddBuff(bufm);
                            break;
                        case SKILLTYPE.SPHEAL:
                            userdata[i].SPHEAL(Skilldata[i]);
                            break;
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
                                // Adds data2 to data each time this branch runs, so repeated uses
                                // of the same skill object keep raising data.
                                Skilldata[i].data += Skilldata[i].data2;
                                userdata[target].NTakeDamage(userdata[i], Skilldata[i]);
                                yield return new WaitForSeconds(0.2f);
                                if (!userdata[target].MTakeDamage(userdata[i], Skilldata[i]))
                                {
                                    DieCount++;
                                }
                            }
                            break;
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
                        case SKILLTYPE.NDGTONAR:
                            BuffData bufn = new BuffData();
                            bufn.type = BATTLESTAT.NARMOR;
                            bufn.BuffTime = Skilldata[i].BuffTime;
                            bufn.data = userdata[i].GetBaseState(BATTLESTAT.NDAMAGE)*Skilldata[i].data;
                            userdata[i].AddBuff(bufn);
                            break;
                        case SKILLTYPE.MDGTOMAR:
                            BuffData bufo = new BuffData();
                            bufo.type = BATTLESTAT.MARMOR;
                            bufo.BuffTime = Skilldata[i].BuffTime;
                            bufo.data = userdata[i].GetBaseState(BATTLESTAT.MDAMAGE) * Skilldata[i].data;
                            userdata[i].AddBuff(bufo);
                            break;
                        case SKILLTYPE.NARTONDG:
                            BuffData bufp = new BuffData();
                            bufp.type = BATTLESTAT.NDAMAGE;
                            bufp.BuffTime = Skilldata[i].BuffTime;
                            bufp.data = userdata[i].GetBaseState(BATTLESTAT.NARMOR) * Skilldata[i].data;
                            userdata[i].AddBuff(bufp);
                            break;
                        case SKILLTYPE.MARTONDG:
                            BuffData bufq = new BuffData();
                            bufq.type = BATTLESTAT.MDAMAGE;
                            bufq.BuffTime = Skilldata[i].BuffTime;
                            bufq.data = userdata[i].GetBaseState(BATTLESTAT.MARMOR) * Skilldata[i].data;
                            userdata[i].AddBuff(bufq);
                            break;
                        case SKILLTYPE.HPTONDG:
                            BuffData bufr = new BuffData();
                            bufr.type = BATTLESTAT.NDAMAGE;
                            bufr.BuffTime = Skilldata[i].BuffTime;
                            bufr.data = userdata[i].GetBaseState(BATTLESTAT.MAXHP) * Skilldata[i].data;
                            userdata[i].AddBuff(bufr);
                            break;
                        case SKILLTYPE.HPTOMDG:
                            BuffData bufs = new BuffData();
                            bufs.type = BATTLESTAT.MDAMAGE;
                            bufs.BuffTime = Skilldata[i].BuffTime;
                            bufs.data = userdata[i].GetBaseState(BATTLESTAT.MAXHP) * Skilldata[i].data;
                            userdata[i].AddBuff(bufs);
                            break;
                        case SKILLTYPE.HPTONAR:
                            BuffData bufv = new BuffData();
                            bufv.type = BATTLESTAT.NARMOR;
                            bufv.BuffTime = Skilldata[i].BuffTime;
                            bufv.data = userdata[i].GetBaseState(BATTLESTAT.MAXHP) * Skilldata[i].data;
                            userdata[i].AddBuff(bufv);
                            break;
                        case SKILLTYPE.HPTOMAR:
                            BuffData bufw = new BuffData();
                            bufw.type = BATTLESTAT.MARMOR;
                            bufw.BuffTime = Skilldata[i].BuffTime;
                            bufw.data = userdata[i].GetBaseState(BATTLESTAT.MAXHP) * Skilldata[i].data;
                            userdata[i].AddBuff(bufw);
                            break;
                        case SKILLTYPE.NDGCONSUME:
                            BuffData bufx = new BuffData();
                            bufx.type = BATTLESTAT.NDAMAGE;
                            bufx.BuffTime = Skilldata[i].BuffTime;
                            // The CONSUME skills size the buff from the opponent's base stat but
                            // apply it to the caster.
                            bufx.data = userdata[target].GetBaseState(BATTLESTAT.NDAMAGE) * Skilldata[i].data;
                            userdata[i].AddBuff(bufx);
                            break;
                        case SKILLTYPE.MDGCONSUME:
                            BuffData bufy = new BuffData();
                            bufy.type = BATTLESTAT.MDAMAGE;
                            bufy.BuffTime = Skilldata[i].BuffTime;
                            bufy.data = userdata[target].GetBaseState(BATTLESTAT.MDAMAGE) * Skilldata[i].data;
                            userdata[i].AddBuff(bufy);
                            break;
                        case SKILLTYPE.NARCONSUME:
                            BuffData bufz = new BuffData();
                            bufz.type = BATTLESTAT.NARMOR;
                            bufz.BuffTime = Skilldata[i].BuffTime;
                            bufz.data = userdata[target].GetBaseState(BATTLESTAT.NARMOR) * Skilldata[i].data;
                            userdata[i].AddBuff(bufz);
                            break;
                        case SKILLTYPE.MARCONSUME:
                            BuffData bufaa = new BuffData();
                            bufaa.type = BATTLESTAT.MARMOR;
                            bufaa.BuffTime = Skilldata[i].BuffTime;
                            bufaa.data = userdata[target].GetBaseState(BATTLESTAT.MARMOR) * Skilldata[i].data;
                            userdata[i].AddBuff(bufaa);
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
                        default:
                            break;
                    }
                    InfoText[i].text = Skilldata[i].Name;
                }
                // The pause runs for each side every round, even when neither acted, so a round
                // always lasts twice GameSpeed.
                yield return new WaitForSeconds(GameSpeed);
                
            }
            // Checked only after both sides have acted, so both can die in the same round and give
            // a draw.
            if (DieCount >= 1)
            {
                if (userdata[0].GetHp() <= 0 && userdata[1].GetHp() <= 0)
                {
                    ResultWin.ActiveWindow(-1, 0, 0);
                    WinResult = -1;
                    CPacketSender.GAME_MYPOINT_REQ_SEND(99, 0);
                }
                else if (userdata[0].GetHp() <= 0)
                {
                    ResultWin.ActiveWindow(1, 0, 0);
                    WinResult = 1;
                    CPacketSender.GAME_MYPOINT_REQ_SEND(120, 0);
                }
                else
                {
                    // Win reward grows with the chosen enemy, e.g. index 2 gives 10 + 2*10 = 30.
                    ResultWin.ActiveWindow(0,10 + SelectEnemyIndex*10, 10);
                    int point = 0;
                    // Sums the first five BATTLESTAT values of the player's base stats as the
                    // reported points; this relies on the enum order.
                    for (int i = 0; i<5; i++)
                    {
                        point += (int)userdata[0].GetBaseState((BATTLESTAT)i);
                    }
                    CPacketSender.GAME_MYPOINT_REQ_SEND(100, point);
                    WinResult = 0;
                }
                EndGame = false;
            }
            else if (GameTurn >= MAXBATTLETURN)
            {
                // A timeout is a draw: the draw window and its point report, leaving WinResult.
                ResultWin.ActiveWindow(-1, 0, 0);
                CPacketSender.GAME_MYPOINT_REQ_SEND(99, 0);
                EndGame = false;
            }
        }
        
        TurnText.gameObject.SetActive(false);
        StartCoroutine("GameEndResult");
        yield return null;
    }

    public void SpeedToggle(bool value)
    {
        spdLabel.SetActive(value);

        if (value)
        {
            // GameSpeed is the pause after each side's turn, so a lower value means faster play.
            GameSpeed = 0.25f;
            PlayerPrefs.SetInt("Gspd", 1);
        }
        else
        {
            GameSpeed = 0.4f;
            PlayerPrefs.SetInt("Gspd", 0);
        }
    }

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

        if(WinResult == 0)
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

        // Cleared only after the 4 second result display, so OnStart stays blocked until the
        // screen is closed.
        Fighting = false;
        BottomMenu.EndBattle();
        transform.GetChild(0).gameObject.SetActive(false);

        SoundManager.current.SoundPlay(SOUNDTYPE.BGM, 0 , true);
    }

    //인벤토리에 아이템 생성
    void ItemDrop()
    {
        // Two separate rolls: an 80% chance and a 50% chance, so zero, one or two items can drop.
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
