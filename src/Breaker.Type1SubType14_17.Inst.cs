/*
 * Draws the instantaneous segment of a breaker's trip curve for subtypes 14–17, computes long-time
 * and short-time trip delays, and holds shared limits and a trial-expiry check.
 * DrawInstPartType1SubType14_17 reads one BreakerData entry from m_arrDatas and gets delays from
 * GetDelayValue. It converts the current and delay into screen positions through Coordinate and
 * appends two points per vertical line with AddPointToList. GetDelayValueForCheckType1SubType14_15
 * evaluates the long-time and short-time formulas for a nominal (0), lower (1) or upper (2) band.
 * Both methods log and swallow exceptions, so a failure leaves a partial point list or a zero
 * delay.
 */
namespace Temcurve {
using System;
using System.Windows.Forms;

public partial class Breaker
{
    /// <summary>
    /// The Types array below holds six names, matching this count.
    /// </summary>
    public static int MAX_TYPE_COUNT = 6;
    public static int MAX_SUBTYPE_COUNT = 19;

    public static int MAX_NC_COUNT = 30;

    public static float MOVE_THRESHOLD = 10.0F;
    public static int MAX_POINT_COUNT = 4000;
    /// <summary>
    /// Used by the delay formulas below as the delay meaning the breaker never trips at that
    /// current.
    /// </summary>
    public static long MAX_ERROR_VALUE = (long)1E+12;
    public static long MIN_ERROR_VALUE = -10000;

    public static string[] Types = new[] { "ACB", "MCCB", "MCB", "Fuse", "OCR", "Generator withstand heat characteristic" };

    public static float[] BaseCurrents = new[] { 0.5F, 0.63F, 0.8F, 1.0F };

    #region DrawInst
    /// <summary>
    /// Appends the vertical line at the instantaneous pickup current, from the delay where the
    /// curve meets it down to the bottom of the time axis.
    /// </summary>
    private void DrawInstPartType1SubType14_17(int idx)
    {
        try
        {
            float cur, delay;
            BreakerData data = m_arrDatas[idx];
            // Nothing is drawn unless the instantaneous stage is valid and its setting index is
            // non-negative.
            if (data.data1.valid3 && data.data1.I3_DI >= 0)
            {
                float longTimeDelay;

                // Without band mode a single line is drawn at the nominal current; in band mode
                // the lower and upper edges are drawn instead, each enabled by its own showType
                // bit.
                if (!data.bandType)
                {
                    cur = getRealI3Current(data, data.data1.I3_DI);
                    if (data.data1.valid2)
                    {
                        if (data.data1.lampvalid2)
                        {
                            // With an inverse short-time stage, the vertical starts at the
                            // short-time delay for this current, capped by the long-time delay
                            // when that stage is also valid, so the line meets whichever curve is
                            // lower.
                            delay = GetDelayValue(idx, cur, 1, 0);
                            if (data.data1.valid1)
                            {
                                longTimeDelay = GetDelayValue(idx, cur, 0, 0);
                                if (delay > longTimeDelay)
                                    delay = longTimeDelay;
                            }
                        }
                        else
                        {
                            // A definite short-time stage gives a fixed delay taken from T2 at the
                            // selected index.
                            delay = data.data1.T2[data.data1.T2_DI];
                        }
                        // Same current for both points, so the pair forms a vertical drop to the
                        // minimum time.
                        AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(delay, false));
                        AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                    }
                    else
                    {
                        if (data.data1.valid1)
                        {
                            delay = GetDelayValue(idx, cur, 0, 0);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(delay, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                        }
                        else
                        {
                            // With neither short-time nor long-time stage, the vertical spans the
                            // whole time axis.
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                        }
                    }
                }
                // Bit value 2 of showType enables the lower band edge, which uses band index 1 in
                // GetDelayValue.
                if (data.bandType && (data.showType & 2) == 2)
                {
                    // The lower edge moves the current down by the Imin3 percentage; for example
                    // 1000 A with Imin3 = 10 gives 900 A.
                    cur = getRealI3Current(data, data.data1.I3_DI) * (1 - data.data1.Imin3 / 100.0F);
                    if (data.data1.valid2)
                    {
                        if (data.data1.lampvalid2)
                        {
                            delay = GetDelayValue(idx, cur, 1, 1);
                            if (data.data1.valid1)
                            {
                                longTimeDelay = GetDelayValue(idx, cur, 0, 1);
                                if (delay > longTimeDelay)
                                    delay = longTimeDelay;
                            }
                        }
                        else
                        {
                            // Tlmins2 is divided by 1000 before subtracting; for example T2 = 0.2
                            // with Tlmins2 = 50 gives 0.15.
                            delay = data.data1.T2[data.data1.T2_DI] - data.data1.Tlmins2 / 1000.0F;
                        }
                        AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(delay, false));
                        AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                    }
                    else
                    {
                        if (data.data1.valid1)
                        {
                            delay = GetDelayValue(idx, cur, 0, 1);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(delay, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                        }
                        else
                        {
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                        }
                    }
                }
                // Bit value 1 of showType enables the upper band edge, using band index 2 and the
                // Imax3 percentage added to the current.
                if (data.bandType && ((data.showType & 1) == 1))
                {
                    cur = getRealI3Current(data, data.data1.I3_DI) * (1 + data.data1.Imax3 / 100.0F);
                    if (data.data1.valid2)
                    {
                        if (data.data1.lampvalid2)
                        {
                            delay = GetDelayValue(idx, cur, 1, 2);
                            if (data.data1.valid1)
                            {
                                longTimeDelay = GetDelayValue(idx, cur, 0, 2);
                                if (delay > longTimeDelay)
                                    delay = longTimeDelay;
                            }
                        }
                        else
                        {
                            // Tlmaxs2 is likewise divided by 1000 and added; T2 = 0.2 with Tlmaxs2
                            // = 50 gives 0.25.
                            delay = data.data1.T2[data.data1.T2_DI] + data.data1.Tlmaxs2 / 1000.0F;
                        }
                        // Upper-edge points pass true as the first argument, while nominal and
                        // lower-edge points pass false.
                        AddPointToList(true, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(delay, false));
                        AddPointToList(true, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                    }
                    else
                    {
                        if (data.data1.valid1)
                        {
                            delay = GetDelayValue(idx, cur, 0, 2);
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(delay, false));
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                        }
                        else
                        {
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(cur, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogUtils.Error(ex);
        }
    }
    #endregion

    /// <summary>
    /// Returns the delay at current cur for prop 0 (long time) or 1 (short time) and band ttype;
    /// curidx, timeidx0 and timeidxp pick the long-time settings explicitly instead of using the
    /// current selections. Any other prop or ttype, or an exception, returns 0.
    /// </summary>
    private float GetDelayValueForCheckType1SubType14_15(int index, float cur, int prop, int ttype, int curidx, int timeidx0, int timeidxp)
    {
        float IAi = 0;
        float result = 0.0F;
        try
        {
            BreakerData data = m_arrDatas[index];
            float t, i0, delay_0, delay_nC;
            // Subtypes 14 and 15 scale Tr0 by the Trp percentage, for example Tr0 = 10 with Trp =
            // 50 gives 5; other subtypes take T1 directly.
            if (data.subtype >= 14 && data.subtype <= 15)
            {
                delay_0 = data.data1.Tr0[timeidx0] * data.data1.Trp[timeidxp] / 100.0F;
            }
            else
            {
                delay_0 = data.data1.T1[timeidx0];
            }
            // Long-time pickup is the base current scaled by the I1 percentage; for example a 400
            // A base with I1 = 90 gives 360 A.
            float pickup = GetBaseCurrentValue(data, 0) * data.data1.I1[curidx] / 100.0F;
            float t1, t2, rx;
            switch (prop)
            {
                case 0:
                    if (ttype == 0)
                    {
                        // Long-time trip model: delay = -0.843 * delay_0 * ln(1 - (pickup/cur)^2).
                        // Example: pickup = 100 A, cur = 200 A gives t = 0.25, so delay is about
                        // 0.243 * delay_0. At or below the pickup current t >= 1 and the logarithm
                        // is undefined, so MAX_ERROR_VALUE marks "never trips".
                        t = (float)Math.Pow(pickup / cur, 2);
                        if (t < 1.0F)
                            result = (float)(-0.843F * delay_0 * Math.Log(1.0F - t));
                        else
                            result = Breaker.MAX_ERROR_VALUE;
                    }
                    else if (ttype == 1)
                    {
                        // The lower band takes the smaller of two candidates. One uses a pickup
                        // lowered by 7.5% with coefficient 0.998; the other is 0.9 times the
                        // nominal curve minus 0.02. A candidate whose current is at or below its
                        // threshold stays at 999999.
                        t = (float)Math.Pow(0.925 * pickup / cur, 2);
                        t1 = 999999; t2 = 999999;
                        if (t < 1.0F)
                            t1 = (float)(-0.998F * delay_0 * Math.Log(1.0F - t));

                        t = (float)Math.Pow(pickup / cur, 2);
                        if (t < 1.0F)
                            t2 = (float)(-0.843F * delay_0 * Math.Log(1.0F - t) * 0.9 - 0.02);
                        if (t1 > t2)
                            result = t2;
                        else
                            result = t1;

                        // Floors the lower band at 0.01, which also keeps the 0.02 offset from
                        // producing a negative delay at high currents.
                        if (result < 0.01F) result = 0.01F;
                    }
                    else if (ttype == 2)
                    {
                        // The upper band first checks a pickup raised by 7.5%. At or below that
                        // current it returns MAX_ERROR_VALUE. Otherwise it takes the larger of a
                        // 0.678-coefficient curve plus 0.1 and 1.1 times the nominal curve plus
                        // 0.03.
                        t = (float)Math.Pow(1.075F * pickup / cur, 2);
                        t1 = -999999; t2 = -999999;
                        if (t < 1.0F)
                        {
                            t1 = (float)(-0.678F * delay_0 * Math.Log(1.0F - t) + 0.1);
                            t = (float)Math.Pow(pickup / cur, 2);
                            if (t < 1.0F)
                            {
                                t2 = (float)(-0.843F * delay_0 * Math.Log(1.0F - t) * 1.1 + 0.03);
                                if (t1 > t2)
                                    result = t1;
                                else result = t2;
                            }
                            else
                                result = Breaker.MAX_ERROR_VALUE;
                        }
                        else
                            result = Breaker.MAX_ERROR_VALUE;

                        // Floors the upper band at 0.05; MAX_ERROR_VALUE is already far above
                        // this.
                        if (result < 0.05F) result = 0.05F;
                    }
                    break;
                case 1:
                    i0 = GetBaseCurrentValue(data, 0);
                    IAi = GetBaseCurrentValue(data, 1);
                    // Short-time inverse scaling: delay equals T2 at four times the base current
                    // and falls with the square of the current. For example T2 = 0.4 at cur = 8 ×
                    // i0 gives rx = 0.25 and a delay of 0.1.
                    rx = (float)Math.Pow(4 * i0 / cur, 2);
                    if (ttype == 0)
                    {
                        result = (float)(data.data1.T2[data.data1.T2_DI] * rx);
                    }
                    else if (ttype == 1)
                    {
                        // The lower band subtracts 0.02 from T2 before scaling; the upper band
                        // below adds 0.05.
                        result = (float)((data.data1.T2[data.data1.T2_DI] - 0.02) * rx);
                    }
                    else if (ttype == 2)
                    {
                        result = (float)((data.data1.T2[data.data1.T2_DI] + 0.05) * rx);
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            LogUtils.Error(ex);
        }
        return result;
    }

    /// <summary>
    /// Compares the local clock with a fixed cutoff. From the cutoff onward it shows a modal
    /// message box, which blocks until it is closed, and then returns true; before the cutoff it
    /// returns false with no message.
    /// </summary>
    public static bool IsExpired()
    {
        DateTime now = System.DateTime.Now;
        System.DateTime expired = new System.DateTime(2026, 01, 31);
        if (now.CompareTo(expired) >= 0)
        {
            MessageBox.Show("Trial period is expired!", "Temcurve Lite " + 5.1F, MessageBoxButtons.OK);
            return true;
        }
        return false;
    }
}
}
