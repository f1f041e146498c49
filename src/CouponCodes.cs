using System.Collections.Generic;

public partial class CouponWin
{
    /// <summary>
    /// No coupon code ships with the game, so the list stays empty and every typed code is refused.
    /// </summary>
    void Awake()
    {
        CodeList = new List<string>();
    }
}
