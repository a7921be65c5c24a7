/*
 * Builds the long-time part of a breaker's time-current curve as screen points, one breaker entry
 * at a time from m_arrDatas. The generic path sweeps current upward from a pickup value and asks
 * GetDelayValue for the trip time at each step. It converts each (current, time) pair with
 * Coordinate.ConvertValueToScreenPos and appends it through AddPointToList. A sweep ends at the
 * next protection stage's pickup (I2 when valid2, else I3 when valid3) or at the axis maximum.
 * Type 1 breakers with subtypes 11–17 go to dedicated routines; the 11–13 routine here also
 * flattens the curve at the short-time delay T2. Band mode draws a lower and an upper tolerance
 * curve instead of one line.
 */
using System;
using System.Windows.Forms;

namespace Temcurve
{
    public partial class Breaker
    {
        /// <summary>
        /// Draws the long-time curve for entry idx: a single line when bandType is false, otherwise
        /// the lower (showType bit 2) and/or upper (showType bit 1) tolerance curve. Any exception
        /// is caught and logged with LogUtils.Error, so points already added stay in place.
        /// </summary>
        private void DrawLongTimePart(int idx)
        {
            bool init = true;
            float long_base = 0;
            float long_base_movable = 0;
            float current = 0;
            float mdelayValue;
            float hi3;
            try
            {
                BreakerData tpData = m_arrDatas[idx];

                // With long-time protection not valid nothing is drawn, and no subtype routine is
                // called either.
                if (!tpData.data1.valid1) { return; }

                // Type 1 with subtype 11–13, 14–15 or 16–17 is handed to its own routine, and the
                // generic sweep below is skipped for it.
                if (tpData.type == 1 && tpData.subtype >= 11 && tpData.subtype <= 13)
                {
                    DrawLongTimePartType1SubType11_13(idx);
                    return;
                }
                else if (tpData.type == 1 && tpData.subtype >= 14 && tpData.subtype <= 15)
                {
                    DrawLongTimePartType1SubType14_15(idx);
                    return;
                }
                else if (tpData.type == 1 && tpData.subtype >= 16 && tpData.subtype <= 17)
                {
                    DrawLongTimePartType1SubType16_17(idx);
                    return;
                }

                // Selector 0 gives the base for the I1 pickup and selector 1 the base that the I2
                // end limits are scaled by; the two may differ.
                long_base = GetBaseCurrentValue(tpData, 0);
                long_base_movable = GetBaseCurrentValue(tpData, 1);
                // hi3 is the real instantaneous pickup current; it is the sweep's end point when
                // I2 is off and I3 is on.
                hi3 = getRealI3Current(tpData, tpData.data1.I3_DI);

                mdelayValue = 0;
                // A negative I1_DI or T1_DI means no setting is selected, so no curve is drawn and
                // the indexing into I1 below is avoided.
                if (tpData.data1.valid1 && tpData.data1.I1_DI >= 0 && tpData.data1.T1_DI >= 0)
                {
                    if (tpData.bandType == false)
                    {
                        // I1 holds percentages of the base, e.g. base 400 and I1 = 90 gives a
                        // start current of 400 * 90 / 100 = 360.
                        current = long_base * tpData.data1.I1[tpData.data1.I1_DI] / 100;  //以100%为基数
                        init = true;
                        // init marks the first pass: it adds one extra point at the top of the
                        // time axis, so the curve starts with a vertical line down to the first
                        // trip time.
                        while (true)
                        {
                            mdelayValue = GetDelayValue(idx, current, 0, 0);
                            if (init == false)
                            {
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                            }
                            else
                            {
                                init = false;
                                // The point at Time.maxValue sits at the same current as the first
                                // real point, giving the vertical pickup edge.
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                            }
                            // The step is one hundredth of the current's decade, so points stay
                            // evenly dense on a log axis. For example, at 360 the floor of log10
                            // is 2, giving a step of 10^0 = 1; at 36 it is 0.1; at 3600 it is 10.
                            current += (float)Math.Pow(10, (int)(Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2));
                            // The end limits are checked in priority order: with valid2 set, only
                            // the I2 limit is tested, even if valid3 is also set or the current
                            // passes the axis maximum first.
                            if (tpData.data1.valid2 == true)
                            {
                                if (current >= long_base_movable * tpData.data1.I2[tpData.data1.I2_DI] / 100)
                                {
                                    // The current is clamped to the exact I2 pickup so the last
                                    // point lands on the limit, not past it by up to one step.
                                    current = long_base_movable * tpData.data1.I2[tpData.data1.I2_DI] / 100;
                                    mdelayValue = GetDelayValue(idx, current, 0, 0);
                                    AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                    break;
                                }
                            }
                            else if (tpData.data1.valid3 == true)
                            {
                                if (current >= hi3)
                                {
                                    // Clamped to hi3, so the line stops exactly where the
                                    // instantaneous stage takes over.
                                    current = hi3;
                                    mdelayValue = GetDelayValue(idx, current, 0, 0);
                                    AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                    break;
                                }
                            }
                            else if (current >= Coordinate.Current.maxValue)
                            {
                                // With neither stage after this one active, the line is cut at the
                                // right edge of the current axis.
                                current = Coordinate.Current.maxValue;
                                mdelayValue = GetDelayValue(idx, current, 0, 0);
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                break;
                            }
                        }
                    }

                    //首先计算L1(IR)
                    if (tpData.bandType == true && (tpData.showType & 2) == 2)
                    {
                        // Lower band start: pickup reduced by the dial's minimum tolerance, looked
                        // up through Fm_ID[Dial_DI]; Imin1 is used as a fraction here. For
                        // example, 360 with Imin1 = 0.1 starts at 324.
                        current = long_base * (tpData.data1.I1[tpData.data1.I1_DI] / 100) * (1 - tpData.data1.Imin1[tpData.data1.Fm_ID[tpData.data1.Dial_DI]]); //以100%为基数
                        init = true;
                        while (true)
                        {
                            // Curve type 1 asks GetDelayValue for the lower-tolerance trip time at
                            // this current.
                            mdelayValue = GetDelayValue(idx, current, 0, 1);
                            if (init == false)
                            {
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                            }
                            else
                            {
                                init = false;
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                            }
                            current += (float)Math.Pow(10, (int)(Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2));
                            if (tpData.data1.valid2 == true)
                            {
                                // The lower end limit depends on lampvalid2. When it is set, Imin2
                                // is applied as a fraction; when not, Ilmin2 is applied as a
                                // percentage and divided by 100. For example, with base 400, I2 =
                                // 300 and Ilmin2 = 10, the limit is 400 * 3 * 0.9 = 1080.
                                if ((tpData.data1.lampvalid2 && current >= long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 - tpData.data1.Imin2))
                                    || (!tpData.data1.lampvalid2 && current >= long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 - tpData.data1.Ilmin2 / 100)))
                                {
                                    // The same lampvalid2 choice as in the test decides the
                                    // clamped final current, so the last point sits exactly on the
                                    // limit that ended the loop.
                                    if (tpData.data1.lampvalid2)
                                    {
                                        current = long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 - tpData.data1.Imin2);
                                    }
                                    else
                                    {
                                        current = long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 - tpData.data1.Ilmin2 / 100);
                                    }
                                    mdelayValue = GetDelayValue(idx, current, 0, 1);
                                    AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                    break;
                                }
                            }
                            else if (tpData.data1.valid3 == true)
                            {
                                // Imin3 is a percentage: hi3 = 5000 with Imin3 = 10 ends the lower
                                // curve at 4500.
                                if (current >= hi3 * (1 - tpData.data1.Imin3 / 100))
                                {
                                    current = hi3 * (1 - tpData.data1.Imin3 / 100);
                                    mdelayValue = GetDelayValue(idx, current, 0, 1);
                                    AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                    break;
                                }
                            }
                            else if (current >= Coordinate.Current.maxValue)
                            {
                                // Same axis-edge cut-off as the single curve, but using the
                                // lower-tolerance trip time.
                                current = Coordinate.Current.maxValue;
                                mdelayValue = GetDelayValue(idx, current, 0, 1);
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                break;
                            }
                        }
                    }

                    // Upper band: drawn after the lower one when showType bit 1 is set; both bits
                    // may be set at once.
                    if (tpData.bandType == true && (tpData.showType & 1) == 1)
                    {
                        //首先计算L2(IR)
                        current = long_base * (tpData.data1.I1[tpData.data1.I1_DI] / 100) * (1 + tpData.data1.Imax1[tpData.data1.Fm_ID[tpData.data1.Dial_DI]]);
                        init = true;
                        while (true)
                        {
                            // Curve type 2 gives the upper-tolerance trip time; its points go to
                            // AddPointToList with the first argument true, unlike the single and
                            // lower curves, which pass false.
                            mdelayValue = GetDelayValue(idx, current, 0, 2);
                            if (init == false)
                            {
                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                            }
                            else
                            {
                                init = false;
                                // The upper curve also begins with its own vertical edge from the
                                // top of the time axis.
                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                            }
                            // Same decade-based step as the other sweeps, so all three curves are
                            // sampled at matching density.
                            current += (float)Math.Pow(10, (int)(Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2));
                            if (tpData.data1.valid2 == true)
                            {
                                // This mirrors the lower limit with a plus sign. With lampvalid2,
                                // Imax2 is a fraction; without it, Ilmax2 is a percentage. For
                                // example, base 400, I2 = 300 and Ilmax2 = 10 gives 400 * 3 * 1.1
                                // = 1320.
                                if (tpData.data1.lampvalid2 && current >= long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 + tpData.data1.Imax2) ||
                                    (!tpData.data1.lampvalid2 && current >= long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 + tpData.data1.Ilmax2 / 100)))
                                {
                                    if (tpData.data1.lampvalid2)
                                    {
                                        current = long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 + tpData.data1.Imax2);
                                    }
                                    else
                                    {
                                        current = long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 + tpData.data1.Ilmax2 / 100);
                                    }
                                    mdelayValue = GetDelayValue(idx, current, 0, 2);
                                    AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                    break;
                                }
                            }
                            else if (tpData.data1.valid3 == true)
                            {
                                // hi3 = 5000 with Imax3 = 10 ends the upper curve at 5500.
                                if (current >= hi3 * (1 + tpData.data1.Imax3 / 100))
                                {
                                    current = hi3 * (1 + tpData.data1.Imax3 / 100);
                                    mdelayValue = GetDelayValue(idx, current, 0, 2);
                                    AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                    break;
                                }
                            }
                            else if (current >= Coordinate.Current.maxValue)
                            {
                                // Last upper-curve point at the current-axis maximum, plotted at
                                // the upper-tolerance trip time.
                                current = Coordinate.Current.maxValue;
                                mdelayValue = GetDelayValue(idx, current, 0, 2);
                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception ex) { LogUtils.Error(ex); }
        }

        /// <summary>
        /// Long-time curve for type 1, subtypes 11–13. All sweeps start at data1.Ir, and I2 limits
        /// are scaled by Ir. While valid2 is set, the trip time is bounded by the short-time delay
        /// T2: the single curve runs flat at T2, the lower band stops at T2 − Tmins2 and the upper
        /// band stops above T2 + Tmaxs2. Exceptions are logged the same way as in DrawLongTimePart.
        /// </summary>
        private void DrawLongTimePartType1SubType11_13(int idx)
        {
            bool init = true;
            float long_base_movable = 0;
            float current = 0;
            float mdelayValue;
            float hi3;
            try
            {
                BreakerData tpData = m_arrDatas[idx];

                if (!tpData.data1.valid1) { return; }

                GetBaseCurrentValue(tpData, 0);
                // Ir is used as the base for the I2 end limits in place of the movable base
                // current.
                long_base_movable = tpData.data1.Ir;
                hi3 = getRealI3Current(tpData, tpData.data1.I3_DI);

                mdelayValue = 0;

                // Sets the time tolerance around the short-time delay before any sweep uses it. T2
                // = 0.05 s gives a window of 0.02 to 0.08 s; any other T2, e.g. 0.1 s, gives 0.08
                // to 0.15 s. The test is an exact float match against 0.05f.
                if (tpData.data1.T2[tpData.data1.T2_DI] == 0.05f)
                {
                    tpData.data1.Tmins2 = 0.03f;
                    tpData.data1.Tmaxs2 = 0.03f;
                }
                else
                {
                    tpData.data1.Tmins2 = 0.02f;
                    tpData.data1.Tmaxs2 = 0.05f;
                }

                if (tpData.bandType == false)
                {
                    // The single curve starts at Ir itself, with no I1 percentage applied.
                    current = tpData.data1.Ir; 
                    init = true;
                    while (true)
                    {
                        mdelayValue = GetDelayValue(idx, current, 0, 0);
                        if (tpData.data1.valid2)
                        {
                            // Both sides of this test compare the same way, so for the single
                            // curve lampvalid2 makes no difference: once the trip time falls to T2
                            // or below, it is held at T2.
                            if ((!tpData.data1.lampvalid2 && mdelayValue <= tpData.data1.T2[tpData.data1.T2_DI]) ||
                            (tpData.data1.lampvalid2 && mdelayValue <= tpData.data1.T2[tpData.data1.T2_DI]))
                            {
                                // A flat point at T2 replaces the computed time, so the curve runs
                                // horizontally at the short-time delay.
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(tpData.data1.T2[tpData.data1.T2_DI], false));
                                // This path steps and ends on its own. It skips the common add
                                // below, stops without a final clamped point once the I2 pickup
                                // (Ir * I2 / 100) is reached, and leaves init unchanged. If the
                                // very first trip time is already at or below T2, no vertical top
                                // edge is added.
                                current += (float)Math.Pow(10, (int)(Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2));
                                if (current >= tpData.data1.Ir * tpData.data1.I2[tpData.data1.I2_DI] / 100)
                                {
                                    break;
                                }
                                continue;
                            }
                        }
                        // Reached only while the trip time is still above T2, or when valid2 is
                        // off.
                        if (init == false)
                        {
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                        }
                        else
                        {
                            init = false;
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                        }
                        current += (float)Math.Pow(10, (int)(Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2));
                        if (tpData.data1.valid2 == true)
                        {
                            if (current >= tpData.data1.Ir * tpData.data1.I2[tpData.data1.I2_DI] / 100)
                            {
                                // End clamp at Ir * I2 / 100; e.g. Ir = 250 and I2 = 400 gives
                                // 1000.
                                current = tpData.data1.Ir * tpData.data1.I2[tpData.data1.I2_DI] / 100;
                                mdelayValue = GetDelayValue(idx, current, 0, 0);
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                break;
                            }
                        }
                        else if (tpData.data1.valid3 == true)
                        {
                            if (current >= hi3)
                            {
                                current = hi3;
                                mdelayValue = GetDelayValue(idx, current, 0, 0);
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                break;
                            }
                        }
                        else if (current >= Coordinate.Current.maxValue)
                        {
                            current = Coordinate.Current.maxValue;
                            mdelayValue = GetDelayValue(idx, current, 0, 0);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                            break;
                        }
                    }
                }

                //首先计算L1(IR)
                if (tpData.bandType == true && (tpData.showType & 2) == 2)
                {
                    // The lower band also starts at Ir, without the Imin1 reduction used by the
                    // generic routine.
                    current = tpData.data1.Ir; 
                    init = true;
                    while (true)
                    {
                        mdelayValue = GetDelayValue(idx, current, 0, 1);
                        if (tpData.data1.valid2)
                        {
                            // When lampvalid2 is off the comparison is strict, so a trip time
                            // exactly equal to T2 − Tmins2 is still drawn as a normal point; when
                            // it is on, that time already ends the curve.
                            if ((!tpData.data1.lampvalid2 && mdelayValue < tpData.data1.T2[tpData.data1.T2_DI] - tpData.data1.Tmins2) ||
                            (tpData.data1.lampvalid2 && mdelayValue <= tpData.data1.T2[tpData.data1.T2_DI] - tpData.data1.Tmins2))
                            {
                                // The curve ends with one point at the lower time limit, e.g. 0.1
                                // − 0.02 = 0.08 s for T2 = 0.1. The I2 current limits below are
                                // only reached if the trip time stays above that limit.
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(tpData.data1.T2[tpData.data1.T2_DI] - tpData.data1.Tmins2, false));
                                break;
                            }
                        }
                        if (init == false)
                        {
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                        }
                        else
                        {
                            init = false;
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                        }
                        current += (float)Math.Pow(10, (int)(Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2));
                        if (tpData.data1.valid2 == true)
                        {
                            // Same lampvalid2 choice between fractional Imin2 and percentage
                            // Ilmin2 as the generic lower curve, but scaled by Ir.
                            if ((tpData.data1.lampvalid2 && current >= long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 - tpData.data1.Imin2))
                                || (!tpData.data1.lampvalid2 && current >= long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 - tpData.data1.Ilmin2 / 100)))
                            {
                                if (tpData.data1.lampvalid2)
                                {
                                    current = long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 - tpData.data1.Imin2);
                                }
                                else
                                {
                                    current = long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 - tpData.data1.Ilmin2 / 100);
                                }
                                mdelayValue = GetDelayValue(idx, current, 0, 1);
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                break;
                            }
                        }
                        else if (tpData.data1.valid3 == true)
                        {
                            // Without I2, the lower curve ends at the reduced instantaneous
                            // pickup, as in the generic routine.
                            if (current >= hi3 * (1 - tpData.data1.Imin3 / 100))
                            {
                                current = hi3 * (1 - tpData.data1.Imin3 / 100);
                                mdelayValue = GetDelayValue(idx, current, 0, 1);
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                break;
                            }
                        }
                        else if (current >= Coordinate.Current.maxValue)
                        {
                            current = Coordinate.Current.maxValue;
                            mdelayValue = GetDelayValue(idx, current, 0, 1);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                            break;
                        }
                    }
                }

                if (tpData.bandType == true && (tpData.showType & 1) == 1)
                {
                    // The upper band also starts at Ir; its points are added with the first
                    // argument true.
                    current = tpData.data1.Ir; 
                    init = true;
                    while (true)
                    {
                        mdelayValue = GetDelayValue(idx, current, 0, 2);
                        if (tpData.data1.valid2)
                        {
                            // The upper curve stops as soon as the trip time reaches the upper
                            // time limit, e.g. 0.1 + 0.05 = 0.15 s, and adds no point at that
                            // limit, unlike the lower band. The strict or inclusive comparison
                            // again depends on lampvalid2.
                            if ((!tpData.data1.lampvalid2 && mdelayValue < tpData.data1.T2[tpData.data1.T2_DI] + tpData.data1.Tmaxs2) ||
                            (tpData.data1.lampvalid2 && mdelayValue <= tpData.data1.T2[tpData.data1.T2_DI] + tpData.data1.Tmaxs2))
                            {
                                break;
                            }
                        }
                        if (init == false)
                        {
                            // Normal upper-curve points use the computed upper-tolerance trip
                            // time.
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                        }
                        else
                        {
                            init = false;
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                        }
                        current += (float)Math.Pow(10, (int)(Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2));
                        if (tpData.data1.valid2 == true)
                        {
                            // Upper current limit: Ir * (I2 / 100) scaled by (1 + Imax2) when
                            // lampvalid2 is set, or by (1 + Ilmax2 / 100) when it is not.
                            if (tpData.data1.lampvalid2 && current >= long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 + tpData.data1.Imax2) ||
                                (!tpData.data1.lampvalid2 && current >= long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 + tpData.data1.Ilmax2 / 100)))
                            {
                                if (tpData.data1.lampvalid2)
                                {
                                    current = long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 + tpData.data1.Imax2);
                                }
                                else
                                {
                                    current = long_base_movable * (tpData.data1.I2[tpData.data1.I2_DI] / 100) * (1 + tpData.data1.Ilmax2 / 100);
                                }
                                mdelayValue = GetDelayValue(idx, current, 0, 2);
                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                break;
                            }
                        }
                        else if (tpData.data1.valid3 == true)
                        {
                            if (current >= hi3 * (1 + tpData.data1.Imax3 / 100))
                            {
                                // hi3 raised by the Imax3 percentage is the last current of the
                                // upper curve when only I3 follows.
                                current = hi3 * (1 + tpData.data1.Imax3 / 100);
                                mdelayValue = GetDelayValue(idx, current, 0, 2);
                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                                break;
                            }
                        }
                        else if (current >= Coordinate.Current.maxValue)
                        {
                            // With no later stage active, the upper curve is cut at the right edge
                            // of the current axis.
                            current = Coordinate.Current.maxValue;
                            mdelayValue = GetDelayValue(idx, current, 0, 2);
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(mdelayValue, false));
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) { LogUtils.Error(ex); }
        }
    }
}
