/*
 * Holds shared static limits that other code reads as global values.
 */
using UnityEngine;

public class GlovalData
{
    public static int MAXCARD = 205;
    public static int MAXITEM = 19;
    public static int MAXCARDSLOT = 8;
}
