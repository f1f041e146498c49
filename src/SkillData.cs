/*
 * Plain data holders for a skill card's values and for an active buff's type, strength and
 * duration.
 */
using UnityEngine;

public class SkillData
{
    public SKILLTYPE Type;
    public float data;
    public float data2;
    public int Time;
    public int BuffTime;
    public string Name;
    public string Detail ;
}

public class  BuffData
{
    public int BuffTime;
    public BATTLESTAT type;
    public float data;
}
