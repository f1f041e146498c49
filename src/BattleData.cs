/*
 * Holds one combatant's battle state: HP, five base stats, five card bonuses, a repeating card
 * order and the active buff list. Stats are read as base plus card bonus through GetTotal. Every
 * attack, heal or drain method changes HP through SetHp or AddHp, prints a floating number via
 * DamagePrint, and most end with DieCheck, whose true result means the target is still alive.
 * Initialized must run before combat because it fills the base stats, zeroes bonuses, clears buffs
 * and sizes the HP slider. After that, Turn ages buffs once per call, and Update animates the
 * slider toward Hp every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleData : MonoBehaviour
{
    public Animator anim;
    public Image CharImage;                  // 전투 화면에 등장하는 캐릭터 이미지

    
    /// <summary>
    /// Float HP used by every calculation. Whenever it changes through SetHp or AddHp, SecurityHp
    /// is refreshed from its truncated int value so that GetHp can compare the two.
    /// </summary>
    private float Hp;                             // 캐릭터의 HP수치
    private int SecurityHp;
    private float[] BaseState = new float[5];   // 캐릭터의 기본적인 데미지  0은 최대 HP, 1은 근접 데미지, 2는 마법 데미지, 3은 근접 보호구, 4는 마법 보호구
    /// <summary>
    /// Sum of active buff amounts per stat: AddBuff adds to it, Turn subtracts when a buff expires,
    /// and Initialized zeroes it.
    /// </summary>
    private float[] CardState = new float[5];   // 캐릭터가 가지고 있는 카드 데미지
    float AtkDelay = 0.1f;                          // 이펙트 액션까지 걸리는 시간
    public Slider HpSlider;                      // HP 슬라이더 UI
    public Text HpText;                          // HP 텍스트 

    public GameObject dmText;                    // HP나 데미지가 변동된 텍스트 출력 GameObject
    
    public Transform DmPos;                      //데미지 텍스트 출력 할 위치

    /// <summary>
    /// Card order of length GlovalData.MAXCARDSLOT, filled by SetCardFlow and cycled by
    /// GetCardIndex.
    /// </summary>
    int[] CardInfoSq = new int[GlovalData.MAXCARDSLOT];              // 카드 인덱스를 저장한 배열

    int CardFlow;                               //현재 카드 위치 저장
    /// <summary>
    /// Buffs still in effect; each entry's amount is already included in CardState.
    /// </summary>
    List<BuffData> BuffList = new List<BuffData>();

    public BattleCharInfo CharInfoPrint;
    public HitEffect HitEffecter;
    public SOUNDTYPE SoundType;
    private void Awake()
    {
        CharImage = GetComponent<Image>();
        anim = GetComponent<Animator>();
    }
    public float GetHp()
    {
        // Returns Hp only when its truncated int matches SecurityValue.SecureInt of SecurityHp; on
        // a mismatch it asks the application to quit and returns 0. Methods in this class read the
        // Hp field directly and skip this check.
        if((int)Hp == SecurityValue.SecureInt(SecurityHp))
        {
            return Hp;
        }

        Application.Quit();
        return 0f;
    }
    void SetHp(float hp)
    {
        Hp = hp;
        SecurityHp = SecurityValue.SecureInt((int)Hp);

    }
    void AddHp(float amount)
    {
        Hp += amount;
        SecurityHp = SecurityValue.SecureInt((int)Hp);
    }


    public float GetBaseState(BATTLESTAT type)
    {
        // Reads and writes both pass the stat through SecurityValue.SecureInt after an int cast,
        // so fractional base stats are truncated; 12.9 is stored from 12.
        return SecurityValue.SecureInt((int)BaseState[(int)type]);
    }
    void SetBaseState(BATTLESTAT type, float data)
    {
        BaseState[(int)type] = SecurityValue.SecureInt((int)data);
    }


    float GetCardState(BATTLESTAT type)
    {
        return SecurityValue.SecureInt((int)CardState[(int)type]);
    }
    void SetCardState(BATTLESTAT type, float data)
    {
        CardState[(int)type] = SecurityValue.SecureInt((int)data);
    }
    void SetCardAddState(BATTLESTAT type, float data)
    {
        // Casts the delta to int before adding, so a buff of 2.7 adds 2. Turn later removes it
        // with -2.7, which truncates to -2, so the pair cancels.
        SetCardState(type, GetCardState(type) + (int)data);

    }


    float[] GetTotal()
    {
        float[] retArr = new float[5];
        for (int i = 0; i < retArr.Length; i++)
        {
            // Index i is cast to BATTLESTAT, matching the 0–4 layout of BaseState and CardState.
            retArr[i] = GetBaseState((BATTLESTAT)i) + GetCardState((BATTLESTAT)i);
        }

        return retArr;
    }

    public float GetTotal(BATTLESTAT type)
    {

        return GetBaseState(type) + GetCardState(type);
    }


    // 공격 이펙트가 언제 나와야 할지와 같이 사용되는 딜레이 시간을 전달
    public float GetADelay()
    {
        return AtkDelay;
    }

    // 전투 화면에 나오는 이미지를 셋팅하는 함수
    public void SetImage(Sprite img)
    {
        CharImage.sprite = img;
    }

    public void SetBattleCard(BattleCardFlow cardFlow)
    {
        // Hands the CardInfoSq array reference itself to the card flow.
        cardFlow.InitCardList(CardInfoSq);
    }
    // 사용할 카드 순서를 셋팅한다.
    public void SetCardFlow(int[] cardArray)
    {
        CardFlow = 0;
        // Copies CardInfoSq.Length entries, so cardArray needs at least GlovalData.MAXCARDSLOT
        // elements; any extra ones are ignored.
        for (int i = 0; i < CardInfoSq.Length; i++)
        {
            CardInfoSq[i] = cardArray[i];
        }
    }
    //현재 사용하는 카드가 적용된 카드의 순서로 저장된 배열번호를 전달하고 다음 카드를 사용할 시 다음 순서의 카드를 사용
    public int GetCardIndex()
    {
        if (CardFlow < 0)
            return -1;
        // Wraps before reading, so with three slots the returned slots go 0, 1, 2, 0, 1. The
        // post-increment leaves CardFlow pointing at the next slot.
        if (CardFlow >= CardInfoSq.Length)
        {
            CardFlow = 0;
        }
        return CardInfoSq[CardFlow++];
    }
    // 전투 화면에서 맞이하는 인물의 정보 셋팅(최대 체력, 일반 데미지, 마법 데미지, 일반 보호구, 마법 보호구)
    public void Initialized(float _MaxHp, float _damage, float _Mdamage, int _Armor, int _MArmor)
    {
        SetBaseState(BATTLESTAT.MAXHP, _MaxHp);
        SetBaseState(BATTLESTAT.NDAMAGE, _damage);
        SetBaseState(BATTLESTAT.MDAMAGE, _Mdamage);
        SetBaseState(BATTLESTAT.NARMOR, _Armor);
        SetBaseState(BATTLESTAT.MARMOR, _MArmor);

        // Zeroing card bonuses and clearing BuffList together keeps CardState equal to the sum of
        // BuffList, so a reused object starts from its base stats only.
        for (int i = 0; i < 5; i++)
        {
            SetCardState((BATTLESTAT)i, 0);
        }
        BuffList.Clear();
        // Setting the slider value as well as its max makes Update's lerp start at full instead of
        // sliding from an old value.
        HpSlider.value = HpSlider.maxValue = _MaxHp;
        SetHp(_MaxHp);

        HpReDraw();
        CharInfoPrint.SetInfo(GetTotal());
        HpSlider.gameObject.SetActive(true);


        // The Start trigger fires only while the object is active.
        if (gameObject.activeSelf)
            anim.SetTrigger("Start");
    }
    void HpReDraw()
    {
        // Hp is rounded for display, and the shown max includes card bonuses.
        HpText.text = Mathf.Round(Hp) + "/" + GetTotal(BATTLESTAT.MAXHP);
    }
    private void Update()
    {
        // Moves the slider a fraction of the way toward Hp each frame; at 60 fps that is about 8%
        // of the remaining gap, so changes animate instead of jumping.
        HpSlider.value = Mathf.Lerp(HpSlider.value, Hp, Time.deltaTime * 5f);
    }

    public void AddBuff(BuffData data)
    {
        // Positive amounts pick message 151 and others pick 152, each paired with a per-stat
        // message. MAXHP has no case, so a MAXHP buff shows no text but is still applied below.
        if (data.data > 0)
        {
            switch (data.type)
            {
                case BATTLESTAT.MDAMAGE:
                    DamagePrint(LanguageMgr.current.GetMsg(47) + " " + LanguageMgr.current.GetMsg(151) + "!", Color.blue);
                    break;
                case BATTLESTAT.NDAMAGE:
                    DamagePrint(LanguageMgr.current.GetMsg(46) + " " + LanguageMgr.current.GetMsg(151) + "!", Color.red);
                    break;
                case BATTLESTAT.MARMOR:
                    DamagePrint(LanguageMgr.current.GetMsg(50) + " " + LanguageMgr.current.GetMsg(151) + "!", Color.blue);
                    break;
                case BATTLESTAT.NARMOR:
                    DamagePrint(LanguageMgr.current.GetMsg(49) + " " + LanguageMgr.current.GetMsg(151) + "!", Color.red);
                    break;
            }
        }
        else
        {
            switch (data.type)
            {
                case BATTLESTAT.MDAMAGE:
                    DamagePrint(LanguageMgr.current.GetMsg(47) + " " + LanguageMgr.current.GetMsg(152) + "!", Color.blue);
                    break;
                case BATTLESTAT.NDAMAGE:
                    DamagePrint(LanguageMgr.current.GetMsg(46) + " " + LanguageMgr.current.GetMsg(152) + "!", Color.red);
                    break;
                case BATTLESTAT.MARMOR:
                    DamagePrint(LanguageMgr.current.GetMsg(50) + " " + LanguageMgr.current.GetMsg(152) + "!", Color.blue);
                    break;
                case BATTLESTAT.NARMOR:
                    DamagePrint(LanguageMgr.current.GetMsg(49) + " " + LanguageMgr.current.GetMsg(152) + "!", Color.red);
                    break;
            }
        }
        // The buff is recorded and its amount applied together so that Turn can later subtract
        // exactly this amount.
        BuffList.Add(data);
        SetCardAddState(data.type, data.data);
        CharInfoPrint.SetInfo(GetTotal());
       
        
        SoundManager.current.SoundPlay(SoundType, 10);
    }
    public void Turn()
    {
        int i = 0;
        // i advances only when nothing was removed, because RemoveAt shifts the next buff into
        // index i. A buff with BuffTime 1 expires on the first Turn call.
        while (i < BuffList.Count)
        {
            BuffList[i].BuffTime--;
            if (BuffList[i].BuffTime <= 0)
            {
                SetCardAddState(BuffList[i].type, -BuffList[i].data);
                BuffList.RemoveAt(i);
                CharInfoPrint.SetInfo(GetTotal());
            }
            else
                i++;
        }
    }

    public void MAXHeal(SkillData skData)
    {
        HitEffecter.HitPlay(4);
        SoundManager.current.SoundPlay(SoundType, 7);

        float totalHp = GetTotal(BATTLESTAT.MAXHP);
        // Heals a fraction of total max HP, then caps at max: data 0.3 with max 100 heals 30. The
        // printed number is the uncapped amount.
        float heal = skData.data * totalHp;
        AddHp(heal);
        if (Hp >= totalHp)
        {
            SetHp(totalHp);
        }
        DamagePrint(heal, Color.green);
    }
    public void SPHEAL(SkillData skData)
    {
        HitEffecter.HitPlay(4);
        SoundManager.current.SoundPlay(SoundType, 7);

        float totalHp = GetTotal(BATTLESTAT.MAXHP);
        // Heals a fraction of missing HP: max 100, Hp 40 and data 0.5 heal 30, reaching 70.
        float heal = skData.data * (totalHp - Hp);
        AddHp(heal);
        if (Hp >= totalHp)
        {
            SetHp(totalHp);
        }
        DamagePrint(heal, Color.green);
    }
    public bool TakeMaxHPMVoming(BattleData otherInfo, SkillData skData)
    {
        if (Hp <= 0)
        {
            return false;
        }

        float otherTotalHp = otherInfo.GetTotal(BATTLESTAT.MAXHP);
        // This side loses data2 of its current HP while the other side loses data of its own max
        // HP. For example, Hp 50 with data2 0.2 costs 10, and an enemy max of 200 with data 0.1
        // deals 20.
        float takeDam = Hp * skData.data2;
        AddHp(-takeDam);
        float giveDam = otherTotalHp * skData.data;
        otherInfo.AddHp(-giveDam);
        DamagePrint(takeDam, Color.grey);
        otherInfo.DamagePrint(giveDam, Color.grey);
        HitEffecter.HitPlay(3);
        SoundManager.current.SoundPlay(SoundType, 8);
        // Either side may fall, so both are checked; false when either dies.
        return otherInfo.DieCheck() & DieCheck();
    }
    public bool TakeMaxHPVoming(BattleData otherInfo, SkillData skData)
    {
        if (Hp <= 0)
        {
            return false;
        }

        // Moves data times this side's max HP from this side to otherInfo. The receiver is capped
        // at its max, and only this side's death is reported.
        float totalHp = GetTotal(BATTLESTAT.MAXHP);
        float damage = totalHp * skData.data;

        AddHp(-damage);
        otherInfo.AddHp(damage);

        // hp드레인 체력 차감, 상대방 체력 프린트
        DamagePrint(damage, Color.grey);
        otherInfo.DamagePrint(damage, Color.green);

        float otherTotalHp = otherInfo.GetTotal(BATTLESTAT.MAXHP);
        if (otherInfo.Hp >= otherTotalHp)
        {
            otherInfo.SetHp(otherTotalHp);
            otherInfo.HpReDraw();
        }
        HitEffecter.HitPlay(3);
        SoundManager.current.SoundPlay(SoundType, 8);
        return DieCheck();
    }
    public bool NPTakeDamage(BattleData otherInfo, SkillData skData)
    {
        // A target already at 0 HP or below takes no effect and returns false, the same value
        // DieCheck gives for a kill.
        if (Hp <= 0)
        {
            return false;
        }

        HitEffecter.HitPlay(1);

        float damage = otherInfo.GetTotal(BATTLESTAT.NDAMAGE);
        damage *= skData.data;

        // Positive armor is scaled by data2 before the usual reduction: damage 20, armor 10 and
        // data2 0.5 give 20 − 6.5 = 13.5. Zero or negative armor is used unscaled.
        float armor = GetTotal(BATTLESTAT.NARMOR);
        if (armor > 0)
        {
            armor *= skData.data2;
        }

        damage = ArmorCalc(damage, armor);
        AddHp(-damage);
        SoundManager.current.SoundPlay(SoundType, 2);

        DamagePrint(damage, Color.cyan);
        return DieCheck();
    }
    public bool MPTakeDamage(BattleData otherInfo, SkillData skData)
    {
        if (Hp <= 0)
        {
            return false;
        }

        HitEffecter.HitPlay(2);

        float damage = otherInfo.GetTotal(BATTLESTAT.MDAMAGE);
        damage *= skData.data;

        // Same armor scaling as NPTakeDamage, applied to magic damage and magic armor.
        float armor = GetTotal(BATTLESTAT.MARMOR);
        if (armor > 0)
        {
            armor *= skData.data2;
        }

        damage = ArmorCalc(damage, armor);
        AddHp(-damage);
        SoundManager.current.SoundPlay(SoundType, 9);

        DamagePrint(damage, Color.cyan);
        return DieCheck();
    }
    public bool NTakeDamage(BattleData otherInfo, SkillData skData)
    {
        if (Hp <= 0)
        {
            return false;
        }
        HitEffecter.HitPlay(1);

        float damage = otherInfo.GetTotal(BATTLESTAT.NDAMAGE);
        damage *= skData.data;
        // Full normal armor applies here, unlike NPTakeDamage.
        damage = ArmorCalc(damage, GetTotal(BATTLESTAT.NARMOR));
        AddHp(-damage);
        SoundManager.current.SoundPlay(SoundType, 2);

        DamagePrint(damage, Color.red);
        return DieCheck();
    }


    public bool MTakeDamage(BattleData otherInfo, SkillData skData)
    {
        if (Hp <= 0)
        {
            return false;
        }

        HitEffecter.HitPlay(2);

        float damage = otherInfo.GetTotal(BATTLESTAT.MDAMAGE);
        damage *= skData.data;

        damage = ArmorCalc(damage, GetTotal(BATTLESTAT.MARMOR));
        AddHp(-damage);
        SoundManager.current.SoundPlay(SoundType, 9);

        DamagePrint(damage, Color.blue);
        return DieCheck();
    }
    public bool NTakeDamageCON(BattleData otherInfo, SkillData skData)
    {
        if (Hp <= 0)
        {
            return false;
        }
        HitEffecter.HitPlay(1);

        float damage = otherInfo.GetTotal(BATTLESTAT.NDAMAGE);
        damage *= skData.data;
        damage = ArmorCalc(damage, GetTotal(BATTLESTAT.NARMOR));
        AddHp(-damage);

        // The attacker heals data2 of the damage after armor, capped at its max HP below; 20
        // damage with data2 0.25 restores 5.
        float addFill = damage * skData.data2;
        otherInfo.AddHp(addFill);
        otherInfo.DamagePrint(addFill, Color.green);

        float otherTotalHp = otherInfo.GetTotal(BATTLESTAT.MAXHP);
        if (otherInfo.Hp > otherTotalHp)
        {
            otherInfo.SetHp(otherTotalHp);
            otherInfo.HpReDraw();
        }
        SoundManager.current.SoundPlay(SoundType, 8);

        DamagePrint(damage, Color.red);
        return DieCheck();
    }
    public bool MTakeDamageCON(BattleData otherInfo, SkillData skData)
    {
        if (Hp <= 0)
        {
            return false;
        }
        HitEffecter.HitPlay(2);

        float damage = otherInfo.GetTotal(BATTLESTAT.MDAMAGE);
        damage *= skData.data;
        damage = ArmorCalc(damage, GetTotal(BATTLESTAT.MARMOR));
        AddHp(-damage);

        float addFill = damage * skData.data2;
        otherInfo.AddHp(addFill);
        otherInfo.DamagePrint(addFill, Color.green);

        float otherTotalHp = otherInfo.GetTotal(BATTLESTAT.MAXHP);
        if (otherInfo.Hp > otherTotalHp)
        {
            otherInfo.SetHp(otherTotalHp);
            otherInfo.HpReDraw();
        }
        SoundManager.current.SoundPlay(SoundType, 8);
        DamagePrint(damage, Color.blue);
        return DieCheck();
    }

    bool DieCheck()
    {
        // At 0 HP or below it returns false and starts the death sequence; otherwise it plays Hit
        // and returns true, so callers read true as still alive.
        if (Hp <= 0)
        {
            Die();
            return false;
        }
        anim.SetTrigger("Hit");
        return true;

    }
    float ArmorCalc(float AtkDam, float HitArm)
    {
        float damage = AtkDam;

        // Each armor point removes 1.3 damage, and the result never drops below 0. Against 20
        // damage, 10 armor leaves 7 and 20 armor leaves 0; negative armor adds damage.
        damage -= HitArm * 1.3f;

        if (damage < 0)
        {
            damage = 0;
        }

        return damage;
    }

    void DamagePrint(float Damage, Color texColor)
    {
        // Each call spawns a new text object under DmPos at its local origin and refreshes the HP
        // text, which is how the damage methods keep HpText current.
        GameObject inst = Instantiate(dmText, DmPos);
        inst.transform.localPosition = Vector3.zero;
        inst.GetComponent<DamageText>().OnDamage(Damage, texColor);
        HpReDraw();
    }
    void DamagePrint(string contant, Color texColor)
    {
        GameObject inst = Instantiate(dmText, DmPos);
        inst.transform.localPosition = Vector3.zero;
        inst.GetComponent<DamageText>().OnDamage(contant, texColor);
        HpReDraw();
    }
    void Die()
    {
        // Hides the HP bar and starts the Die animation; the object stays active until DieEnd is
        // called.
        HpSlider.gameObject.SetActive(false);
        anim.SetTrigger("Die");

    }
    public void DieEnd()
    {
        // Once deactivated, a later Initialized call skips the Start trigger until the object is
        // enabled again.
        gameObject.SetActive(false);
    }
}
