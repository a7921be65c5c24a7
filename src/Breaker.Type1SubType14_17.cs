/*
 * Builds the long-time and short-time segments of a breaker's time-current trace for subtypes 14
 * to 17 and appends them as screen points through AddPointToList. Each method reads the settings
 * of the breaker at idx from m_arrDatas, gets trip delays from GetDelayValue, and maps every
 * current and delay with Coordinate.ConvertValueToScreenPos (true for the current axis, false for
 * the time axis). Curved parts are sampled by stepping the current upward until it reaches the
 * next protection threshold, the instantaneous current or Coordinate.Current.maxValue. When
 * bandType is set, showType bit 2 selects a lower trace added with false and bit 1 an upper trace
 * added with true; otherwise a single nominal trace is added with false. Any exception is logged
 * and ends drawing without rethrowing, so points already appended stay in the list.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Temcurve
{
    public partial class Breaker
    {
        /// <summary>
        /// Traces the long-time part for subtypes 14 and 15. The nominal trace starts at the
        /// long-time pickup, but both band traces start at Ir. Each trace ends at the short-time
        /// pickup Ir * I2 / 100 when valid2 is set (widened by the band tolerances for band
        /// traces); otherwise it ends at the instantaneous threshold when valid3 is set, or at the
        /// current-axis maximum. Nothing is drawn when valid1 is false.
        /// </summary>
        private void DrawLongTimePartType1SubType14_15(int idx)
        {
            // Reset to true before each loop. While it is true, the next sample also gets a point
            // at Coordinate.Time.maxValue, so the trace opens with a vertical segment coming down
            // from the top of the time axis.
            bool isFirstPoint = true;
            float baseCurrent = 0f;
            float ratedCurrent = 0f;
            float current;
            float instCurrent = 0f;
            try
            {
                BreakerData breakerData = this.m_arrDatas[idx];
                float delayValue;
                if (!breakerData.data1.valid1)
                {
                    return;
                }
                // Used only as the starting current of the nominal trace. The band traces and
                // every short-time threshold in this method use Ir instead.
                baseCurrent = GetBaseCurrentValue(breakerData, 0);
                ratedCurrent = breakerData.data1.Ir;
                // Instantaneous pickup for the selected I3 setting. It bounds the traces only when
                // valid2 is false and valid3 is true.
                instCurrent = getRealI3Current(breakerData, breakerData.data1.I3_DI);
                delayValue = 0f;
                if (!breakerData.bandType)
                {
                    // I1 holds percentages of the base current. For example, a base of 100 with
                    // I1[I1_DI] = 90 starts the trace at 90. The index must be valid, because this
                    // method has no index guard.
                    current = baseCurrent * breakerData.data1.I1[breakerData.data1.I1_DI] / 100f;
                    isFirstPoint = true;
                    while (true)
                    {
                        // In this file the fourth argument is 0 for the nominal trace, 1 for the
                        // lower band and 2 for the upper band. The third argument is 0 for
                        // long-time delays and 1 for the short-time inverse curve.
                        delayValue = this.GetDelayValue(idx, current, 0, 0);
                        // Both lampvalid2 alternatives reduce to the same test: valid2 is set and
                        // the long-time delay has fallen to or below the T2 setting. From that
                        // point on, the trace is held flat at the T2 time instead of following the
                        // curve.
                        if (breakerData.data1.valid2 && ((!breakerData.data1.lampvalid2 && delayValue <= breakerData.data1.T2[breakerData.data1.T2_DI]) || (breakerData.data1.lampvalid2 && delayValue <= breakerData.data1.T2[breakerData.data1.T2_DI])))
                        {
                            // The point is plotted at the T2 time rather than at the computed
                            // delay. isFirstPoint is not changed, so if this branch runs on the
                            // first sample, no vertical point at Coordinate.Time.maxValue is
                            // added.
                            this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(breakerData.data1.T2[breakerData.data1.T2_DI], false));
                            // The step is 10^(floor(log10(current)) - 2), one hundredth of the
                            // current decade's lower bound. For example, 250 gives floor(2.39) = 2
                            // and a step of 1, while 1000 gives a step of 10. That is about 900
                            // samples per decade, a relative step between 1% and 0.1%. The
                            // logarithm requires a positive current.
                            current += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2);
                            // Flat sampling continues up to the short-time pickup. For example, Ir
                            // = 400 with I2[I2_DI] = 600 gives 400 * 600 / 100 = 2400.
                            if (current < ratedCurrent * breakerData.data1.I2[breakerData.data1.I2_DI] / 100f)
                            {
                                continue;
                            }
                            // The last flat point is the sample taken before the step that crossed
                            // the threshold. This branch adds no point at the threshold itself.
                            break;
                        }
                        else
                        {
                            // The delay is still above T2, or valid2 is off, so the trace follows
                            // the long-time curve.
                            if (!isFirstPoint)
                            {
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            else
                            {
                                isFirstPoint = false;
                                // On the first sample, two points at the same current draw the
                                // vertical pickup line from the time-axis maximum down to the
                                // curve.
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            current += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2);
                            // valid2 takes priority: when it is set, only the short-time pickup
                            // ends the loop, and the instantaneous and axis-maximum checks below
                            // are skipped.
                            if (breakerData.data1.valid2)
                            {
                                if (current >= ratedCurrent * breakerData.data1.I2[breakerData.data1.I2_DI] / 100f)
                                {
                                    // Clamping to the exact pickup and recomputing the delay there
                                    // makes the trace end exactly on the threshold. Without it,
                                    // the last point would overshoot by up to one step.
                                    // DrawShortTimePartType1SubType14_15 starts its vertical
                                    // segment at this same current and delay.
                                    current = ratedCurrent * breakerData.data1.I2[breakerData.data1.I2_DI] / 100f;
                                    delayValue = this.GetDelayValue(idx, current, 0, 0);
                                    this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                    break;
                                }
                            }
                            else
                            {
                                if (breakerData.data1.valid3)
                                {
                                    // Used only without a short-time stage; the curve then runs up
                                    // to the instantaneous pickup, clamped the same way.
                                    if (current >= instCurrent)
                                    {
                                        current = instCurrent;
                                        delayValue = this.GetDelayValue(idx, current, 0, 0);
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                        break;
                                    }
                                }
                                // The axis-maximum cap guarantees the loop ends when neither the
                                // short-time nor the instantaneous stage is enabled.
                                if (current >= Coordinate.Current.maxValue)
                                {
                                    current = Coordinate.Current.maxValue;
                                    delayValue = this.GetDelayValue(idx, current, 0, 0);
                                    this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                    break;
                                }
                            }
                        }
                    }
                }
                // Lower band trace. It starts at Ir rather than at the I1 pickup and takes its
                // delays from GetDelayValue with fourth argument 1.
                if (breakerData.bandType && (breakerData.showType & 2) == 2)
                {
                    current = ratedCurrent;
                    isFirstPoint = true;
                    while (true)
                    {
                        delayValue = this.GetDelayValue(idx, current, 0, 1);
                        if (!isFirstPoint)
                        {
                            this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                        }
                        else
                        {
                            isFirstPoint = false;
                            this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                        }
                        current += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2);
                        if (breakerData.data1.valid2)
                        {
                            // With lampvalid2, Imin2 is applied as a fraction; otherwise, Ilmin2
                            // is applied as a percentage. For example, with Ir = 400 and I2 = 600,
                            // Imin2 = 0.1 and Ilmin2 = 10 both give 400 * 6 * 0.9 = 2160 as the
                            // end current.
                            if ((breakerData.data1.lampvalid2 && current >= ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f - breakerData.data1.Imin2)) || (!breakerData.data1.lampvalid2 && current >= ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f - breakerData.data1.Ilmin2 / 100f)))
                            {
                                if (breakerData.data1.lampvalid2)
                                {
                                    // The same tolerance rule as the test above is repeated so the
                                    // clamped end point lands exactly on the lowered pickup.
                                    current = ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f - breakerData.data1.Imin2);
                                }
                                else
                                {
                                    current = ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f - breakerData.data1.Ilmin2 / 100f);
                                }
                                delayValue = this.GetDelayValue(idx, current, 0, 1);
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                break;
                            }
                        }
                        else
                        {
                            if (breakerData.data1.valid3)
                            {
                                // The instantaneous bound is lowered by the Imin3 percentage. For
                                // example, instCurrent 8000 with Imin3 = 10 ends the lower trace
                                // at 7200.
                                if (current >= instCurrent * (1f - breakerData.data1.Imin3 / 100f))
                                {
                                    current = instCurrent * (1f - breakerData.data1.Imin3 / 100f);
                                    delayValue = this.GetDelayValue(idx, current, 0, 1);
                                    this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                    break;
                                }
                            }
                            if (current >= Coordinate.Current.maxValue)
                            {
                                current = Coordinate.Current.maxValue;
                                delayValue = this.GetDelayValue(idx, current, 0, 1);
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                break;
                            }
                        }
                    }
                }
                // Upper band trace, appended with true. Its end thresholds are raised by Imax2 (a
                // fraction) or Ilmax2 (a percentage), and by the Imax3 percentage for the
                // instantaneous bound.
                if (breakerData.bandType && (breakerData.showType & 1) == 1)
                {
                    current = ratedCurrent;
                    isFirstPoint = true;
                    while (true)
                    {
                        delayValue = this.GetDelayValue(idx, current, 0, 2);
                        if (!isFirstPoint)
                        {
                            this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                        }
                        else
                        {
                            isFirstPoint = false;
                            this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                        }
                        current += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2);
                        if (breakerData.data1.valid2)
                        {
                            // For example, with Ir = 400, I2 = 600 and Ilmax2 = 10, the upper
                            // trace ends at 400 * 6 * 1.1 = 2640. With lampvalid2, Imax2 = 0.1
                            // gives the same value.
                            if ((breakerData.data1.lampvalid2 && current >= ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f + breakerData.data1.Imax2)) || (!breakerData.data1.lampvalid2 && current >= ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f + breakerData.data1.Ilmax2 / 100f)))
                            {
                                if (breakerData.data1.lampvalid2)
                                {
                                    current = ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f + breakerData.data1.Imax2);
                                }
                                else
                                {
                                    current = ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f + breakerData.data1.Ilmax2 / 100f);
                                }
                                delayValue = this.GetDelayValue(idx, current, 0, 2);
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                break;
                            }
                        }
                        else
                        {
                            if (breakerData.data1.valid3)
                            {
                                // With instCurrent 8000 and Imax3 = 10, the upper trace ends at
                                // 8800.
                                if (current >= instCurrent * (1f + breakerData.data1.Imax3 / 100f))
                                {
                                    current = instCurrent * (1f + breakerData.data1.Imax3 / 100f);
                                    delayValue = this.GetDelayValue(idx, current, 0, 2);
                                    this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                    break;
                                }
                            }
                            if (current >= Coordinate.Current.maxValue)
                            {
                                current = Coordinate.Current.maxValue;
                                delayValue = this.GetDelayValue(idx, current, 0, 2);
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Points appended before the exception remain in the list, so a partial trace can
                // be left behind.
                LogUtils.Error(ex);
            }
        }

        /// <summary>
        /// Traces the long-time part for subtypes 16 and 17 with the same loop and stop structure
        /// as the 14_15 method above. Here the short-time thresholds come from GetBaseCurrentValue
        /// with argument 1 instead of Ir. All three traces start at the long-time pickup, and the
        /// nominal trace is never held flat at T2. Drawing also requires non-negative I1_DI and
        /// T1_DI indexes.
        /// </summary>
        private void DrawLongTimePartType1SubType16_17(int idx)
        {
            bool isFirstPoint = true;
            float baseCurrent = 0f;
            float shortTimeBaseCurrent = 0f;
            float current;
            float instCurrent = 0f;
            try
            {
                BreakerData breakerData = this.m_arrDatas[idx];
                float delayValue;
                if (!breakerData.data1.valid1)
                {
                    return;
                }
                baseCurrent = GetBaseCurrentValue(breakerData, 0);
                // Reference current for the short-time pickup that ends every trace when valid2 is
                // set.
                shortTimeBaseCurrent = GetBaseCurrentValue(breakerData, 1);
                instCurrent = getRealI3Current(breakerData, breakerData.data1.I3_DI);
                delayValue = 0f;
                // Negative indexes skip all drawing, which keeps the I1 lookups below within
                // range.
                if (breakerData.data1.valid1 && breakerData.data1.I1_DI >= 0 && breakerData.data1.T1_DI >= 0)
                {
                    if (!breakerData.bandType)
                    {
                        // For example, baseCurrent 200 with I1 = 80 starts the trace at 160.
                        current = baseCurrent * breakerData.data1.I1[breakerData.data1.I1_DI] / 100f;
                        isFirstPoint = true;
                        while (true)
                        {
                            delayValue = this.GetDelayValue(idx, current, 0, 0);
                            if (!isFirstPoint)
                            {
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            else
                            {
                                isFirstPoint = false;
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            current += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2);
                            if (breakerData.data1.valid2)
                            {
                                // For example, shortTimeBaseCurrent 500 with I2 = 400 ends the
                                // nominal trace at 2000, clamped exactly there.
                                if (current >= shortTimeBaseCurrent * breakerData.data1.I2[breakerData.data1.I2_DI] / 100f)
                                {
                                    current = shortTimeBaseCurrent * breakerData.data1.I2[breakerData.data1.I2_DI] / 100f;
                                    delayValue = this.GetDelayValue(idx, current, 0, 0);
                                    this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                    break;
                                }
                            }
                            else
                            {
                                // Without a short-time stage, the instantaneous threshold and then
                                // the axis maximum end the curve, as in the 14_15 method.
                                if (breakerData.data1.valid3)
                                {
                                    if (current >= instCurrent)
                                    {
                                        current = instCurrent;
                                        delayValue = this.GetDelayValue(idx, current, 0, 0);
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                        break;
                                    }
                                }
                                if (current >= Coordinate.Current.maxValue)
                                {
                                    current = Coordinate.Current.maxValue;
                                    delayValue = this.GetDelayValue(idx, current, 0, 0);
                                    this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                    break;
                                }
                            }
                        }
                    }
                    if (breakerData.bandType && (breakerData.showType & 2) == 2)
                    {
                        // Unlike the 14_15 method, the lower band starts at the long-time pickup,
                        // the same current as the nominal trace.
                        current = baseCurrent * (breakerData.data1.I1[breakerData.data1.I1_DI] / 100f);
                        isFirstPoint = true;
                        while (true)
                        {
                            delayValue = this.GetDelayValue(idx, current, 0, 1);
                            if (!isFirstPoint)
                            {
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            else
                            {
                                isFirstPoint = false;
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            current += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2);
                            if (breakerData.data1.valid2)
                            {
                                // Same tolerance rule as the 14_15 lower band, applied to
                                // shortTimeBaseCurrent. For example, 500 * 4 * (1 - 10 / 100) =
                                // 1800 with Ilmin2 = 10.
                                if ((breakerData.data1.lampvalid2 && current >= shortTimeBaseCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f - breakerData.data1.Imin2)) || (!breakerData.data1.lampvalid2 && current >= shortTimeBaseCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f - breakerData.data1.Ilmin2 / 100f)))
                                {
                                    if (breakerData.data1.lampvalid2)
                                    {
                                        current = shortTimeBaseCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f - breakerData.data1.Imin2);
                                    }
                                    else
                                    {
                                        current = shortTimeBaseCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f - breakerData.data1.Ilmin2 / 100f);
                                    }
                                    delayValue = this.GetDelayValue(idx, current, 0, 1);
                                    this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                    break;
                                }
                            }
                            else
                            {
                                if (breakerData.data1.valid3)
                                {
                                    if (current >= instCurrent * (1f - breakerData.data1.Imin3 / 100f))
                                    {
                                        current = instCurrent * (1f - breakerData.data1.Imin3 / 100f);
                                        delayValue = this.GetDelayValue(idx, current, 0, 1);
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                        break;
                                    }
                                }
                                if (current >= Coordinate.Current.maxValue)
                                {
                                    current = Coordinate.Current.maxValue;
                                    delayValue = this.GetDelayValue(idx, current, 0, 1);
                                    this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                    break;
                                }
                            }
                        }
                    }
                    if (breakerData.bandType && (breakerData.showType & 1) == 1)
                    {
                        // The upper band also starts at the long-time pickup. Its points are
                        // appended with true.
                        current = baseCurrent * (breakerData.data1.I1[breakerData.data1.I1_DI] / 100f);
                        isFirstPoint = true;
                        while (true)
                        {
                            delayValue = this.GetDelayValue(idx, current, 0, 2);
                            if (!isFirstPoint)
                            {
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            else
                            {
                                isFirstPoint = false;
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            current += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2);
                            if (breakerData.data1.valid2)
                            {
                                // For example, shortTimeBaseCurrent 500, I2 = 400 and Ilmax2 = 10
                                // end the upper trace at 2200.
                                if ((breakerData.data1.lampvalid2 && current >= shortTimeBaseCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f + breakerData.data1.Imax2)) || (!breakerData.data1.lampvalid2 && current >= shortTimeBaseCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f + breakerData.data1.Ilmax2 / 100f)))
                                {
                                    if (breakerData.data1.lampvalid2)
                                    {
                                        current = shortTimeBaseCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f + breakerData.data1.Imax2);
                                    }
                                    else
                                    {
                                        current = shortTimeBaseCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f + breakerData.data1.Ilmax2 / 100f);
                                    }
                                    delayValue = this.GetDelayValue(idx, current, 0, 2);
                                    this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                    break;
                                }
                            }
                            else
                            {
                                if (breakerData.data1.valid3)
                                {
                                    if (current >= instCurrent * (1f + breakerData.data1.Imax3 / 100f))
                                    {
                                        current = instCurrent * (1f + breakerData.data1.Imax3 / 100f);
                                        delayValue = this.GetDelayValue(idx, current, 0, 2);
                                        this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                        break;
                                    }
                                }
                                if (current >= Coordinate.Current.maxValue)
                                {
                                    current = Coordinate.Current.maxValue;
                                    delayValue = this.GetDelayValue(idx, current, 0, 2);
                                    this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other methods, points appended before the failure are kept.
                LogUtils.Error(ex);
            }
        }

        /// <summary>
        /// Draws the short-time part for subtypes 14 and 15. With lampvalid2 false it is a
        /// definite-time step: a vertical line at the I2 pickup down to the T2 time, then a
        /// horizontal line at that time. With lampvalid2 true it follows the curve from
        /// GetDelayValue with third argument 1 until that delay reaches the T2 time
        /// (band-adjusted), then runs flat. The flat part ends at the instantaneous pickup when
        /// valid3 is set, otherwise at the axis maximum. Nothing is drawn unless valid2 is set and
        /// both I2_DI and T2_DI are non-negative.
        /// </summary>
        private void DrawShortTimePartType1SubType14_15(int idx)
        {
            float current;
            float delayValue;
            float ratedCurrent = 0f;
            float instCurrent = 0f;
            try
            {
                BreakerData breakerData = this.m_arrDatas[idx];
                ratedCurrent = GetBaseCurrentValue(breakerData, 1);
                // The pickup reference is Ir, as in DrawLongTimePartType1SubType14_15. This makes
                // the vertical segment start at the same current where that method's long-time
                // trace ends.
                ratedCurrent = breakerData.data1.Ir;
                instCurrent = getRealI3Current(breakerData, breakerData.data1.I3_DI);
                if (breakerData.data1.valid2 && breakerData.data1.I2_DI >= 0 && breakerData.data1.T2_DI >= 0)
                {
                    if (!breakerData.data1.lampvalid2)
                    {
                        if (!breakerData.bandType)
                        {
                            current = ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f);
                            // With the long-time stage on, the vertical line starts at the
                            // long-time delay at the pickup, joining the long-time trace.
                            // Otherwise, it starts at the top of the time axis.
                            if (breakerData.data1.valid1)
                            {
                                delayValue = this.GetDelayValue(idx, current, 0, 0);
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(breakerData.data1.T2[breakerData.data1.T2_DI], false));
                            }
                            else
                            {
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(breakerData.data1.T2[breakerData.data1.T2_DI], false));
                            }
                        }
                        if (breakerData.bandType && (breakerData.showType & 2) == 2)
                        {
                            // The lower band pickup is reduced by the Ilmin2 percentage. For
                            // example, Ir 400, I2 600 and Ilmin2 10 give 2160.
                            current = ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f - breakerData.data1.Ilmin2 / 100f);
                            if (breakerData.data1.valid1)
                            {
                                delayValue = this.GetDelayValue(idx, current, 0, 1);
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                // The lower band time is T2 minus Tlmins2 / 1000. For example, T2
                                // = 0.3 and Tlmins2 = 50 give 0.25.
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(breakerData.data1.T2[breakerData.data1.T2_DI] - breakerData.data1.Tlmins2 / 1000f, false));
                            }
                            else
                            {
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(breakerData.data1.T2[breakerData.data1.T2_DI] - breakerData.data1.Tlmins2 / 1000f, false));
                            }
                        }
                        if (breakerData.bandType && (breakerData.showType & 1) == 1)
                        {
                            // The upper band uses the Ilmax2-raised pickup. Its time is T2 plus
                            // Tlmaxs2 / 1000.
                            current = ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f + breakerData.data1.Ilmax2 / 100f);
                            if (breakerData.data1.valid1)
                            {
                                delayValue = this.GetDelayValue(idx, current, 0, 2);
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(breakerData.data1.T2[breakerData.data1.T2_DI] + breakerData.data1.Tlmaxs2 / 1000f, false));
                            }
                            else
                            {
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(breakerData.data1.T2[breakerData.data1.T2_DI] + breakerData.data1.Tlmaxs2 / 1000f, false));
                            }
                        }
                        // Only one point is added per trace here. Together with the preceding
                        // point at the same band time, it forms the horizontal segment, which ends
                        // at the instantaneous pickup adjusted by the Imin3 or Imax3 percentage.
                        if (this.m_arrDatas[idx].data1.valid3)
                        {
                            if (!breakerData.bandType)
                            {
                                delayValue = breakerData.data1.T2[breakerData.data1.T2_DI];
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(instCurrent, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            if (breakerData.bandType && (breakerData.showType & 2) == 2)
                            {
                                delayValue = breakerData.data1.T2[breakerData.data1.T2_DI] - breakerData.data1.Tlmins2 / 1000f;
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(instCurrent * (1f - breakerData.data1.Imin3 / 100f), true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            if (breakerData.bandType && (breakerData.showType & 1) == 1)
                            {
                                delayValue = breakerData.data1.T2[breakerData.data1.T2_DI] + breakerData.data1.Tlmaxs2 / 1000f;
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(instCurrent * (1f + breakerData.data1.Imax3 / 100f), true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                        }
                        else
                        {
                            // Without an instantaneous stage, the nominal horizontal line runs to
                            // the current-axis maximum.
                            if (!breakerData.bandType)
                            {
                                delayValue = breakerData.data1.T2[breakerData.data1.T2_DI];
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            if (breakerData.bandType && (breakerData.showType & 2) == 2)
                            {
                                // This computed current is not used by the points below, which are
                                // placed at the Ilmax2-raised pickup.
                                current = ratedCurrent * breakerData.data1.I2[breakerData.data1.I2_DI] / 100f * (1f - breakerData.data1.Ilmin2 / 100f);
                                delayValue = breakerData.data1.T2[breakerData.data1.T2_DI] - breakerData.data1.Tlmins2 / 1000f;
                                // Both points use the T2 - Tlmins2 / 1000 time. The second point
                                // adds Coordinate.Current.decade to the screen x position, so the
                                // horizontal segment ends one decade to the right on screen rather
                                // than at Coordinate.Current.maxValue.
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(ratedCurrent * breakerData.data1.I2[breakerData.data1.I2_DI] / 100f * (1f + breakerData.data1.Ilmax2 / 100f), true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(ratedCurrent * breakerData.data1.I2[breakerData.data1.I2_DI] / 100f * (1f + breakerData.data1.Ilmax2 / 100f), true) + Coordinate.Current.decade, Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                            if (breakerData.bandType && (breakerData.showType & 1) == 1)
                            {
                                current = ratedCurrent * breakerData.data1.I2[breakerData.data1.I2_DI] / 100f * (1f + breakerData.data1.Ilmax2 / 100f);
                                delayValue = breakerData.data1.T2[breakerData.data1.T2_DI] + breakerData.data1.Tlmaxs2 / 1000f;
                                // For the upper band, a single point at the shifted screen
                                // position closes the horizontal line at T2 + Tlmaxs2 / 1000.
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(ratedCurrent * breakerData.data1.I2[breakerData.data1.I2_DI] / 100f * (1f + breakerData.data1.Ilmax2 / 100f), true) + Coordinate.Current.decade, Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                        }
                    }
                    else
                    {
                        // Inverse-time short-time stage, nominal trace. GetDelayValue is called
                        // with third argument 1 for the curve and 0 for the long-time delay at the
                        // pickup.
                        if (!breakerData.bandType)
                        {
                            current = ratedCurrent * breakerData.data1.I2[breakerData.data1.I2_DI] / 100f;
                            if (breakerData.data1.valid1)
                            {
                                // The long-time delay at the pickup matches the last point of the
                                // long-time trace, so the two parts join.
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(this.GetDelayValue(idx, current, 0, 0), false));
                            }
                            else
                            {
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            }
                            // The vertical drop ends at the inverse-curve delay at the pickup
                            // current.
                            this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(this.GetDelayValue(idx, current, 1, 0), false));
                            while (true)
                            {
                                // The current is stepped before evaluating, so the pickup sample
                                // added above is not repeated. The step rule is the same
                                // 10^(floor(log10) - 2) used in the long-time loops.
                                current += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2);
                                delayValue = this.GetDelayValue(idx, current, 1, 0);
                                if (!breakerData.data1.valid3)
                                {
                                    // Once the inverse delay reaches T2, the trace turns flat. One
                                    // point at the T2 time at this current and one at the axis
                                    // maximum draw the horizontal line.
                                    if (delayValue <= breakerData.data1.T2[breakerData.data1.T2_DI])
                                    {
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(breakerData.data1.T2[breakerData.data1.T2_DI], false));
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(breakerData.data1.T2[breakerData.data1.T2_DI], false));
                                        break;
                                    }
                                }
                                else
                                {
                                    // With an instantaneous stage, the flat segment ends at
                                    // instCurrent instead of the axis maximum.
                                    if (delayValue <= breakerData.data1.T2[breakerData.data1.T2_DI])
                                    {
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(breakerData.data1.T2[breakerData.data1.T2_DI], false));
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(instCurrent, true), Coordinate.ConvertValueToScreenPos(breakerData.data1.T2[breakerData.data1.T2_DI], false));
                                        break;
                                    }
                                    // If instCurrent is reached before the delay falls to T2, the
                                    // trace ends there. The delay used was computed at the stepped
                                    // current, which can lie up to one step above instCurrent.
                                    if (current >= instCurrent)
                                    {
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(instCurrent, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                        break;
                                    }
                                }
                                // A curve point is appended only when no stop condition applied to
                                // this sample.
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                        }
                        if (breakerData.bandType && (breakerData.showType & 2) == 2)
                        {
                            // Lower band floor time. For example, T2 = 0.4 and Tmins2 = 0.05 give
                            // minDelay = 0.35. Tmins2 is used unscaled here, while Tlmins2 in the
                            // definite-time branch is divided by 1000.
                            float minDelay = breakerData.data1.T2[breakerData.data1.T2_DI] - breakerData.data1.Tmins2;
                            // Imin2 acts as a fraction of the pickup. For example, Ir 400, I2 600
                            // and Imin2 0.1 give 2160.
                            current = ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f - breakerData.data1.Imin2);
                            if (breakerData.data1.valid1)
                            {
                                delayValue = this.GetDelayValue(idx, current, 0, 1);
                                // The start point takes the larger of the long-time delay and
                                // minDelay. For example, a long-time delay of 0.3 against minDelay
                                // 0.35 is plotted at 0.35.
                                if (delayValue >= minDelay)
                                {
                                    this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                }
                                else
                                {
                                    this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(minDelay, false));
                                }
                            }
                            else
                            {
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            }
                            delayValue = this.GetDelayValue(idx, current, 1, 1);
                            this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            // The loop samples the lower inverse curve with fourth argument 1 and
                            // stops when the delay drops to minDelay or the lowered instantaneous
                            // pickup is reached.
                            while (true)
                            {
                                current += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2);
                                delayValue = this.GetDelayValue(idx, current, 1, 1);
                                if (!breakerData.data1.valid3)
                                {
                                    if (delayValue <= minDelay)
                                    {
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(minDelay, false));
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(minDelay, false));
                                        break;
                                    }
                                }
                                else
                                {
                                    if (delayValue <= minDelay)
                                    {
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(minDelay, false));
                                        // The flat segment at minDelay ends at the instantaneous
                                        // pickup reduced by the Imin3 percentage.
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(instCurrent * (1f - breakerData.data1.Imin3 / 100f), true), Coordinate.ConvertValueToScreenPos(minDelay, false));
                                        break;
                                    }
                                    if (current >= instCurrent * (1f - breakerData.data1.Imin3 / 100f))
                                    {
                                        // Here the current is clamped to the lowered instantaneous
                                        // pickup and the delay recomputed, so the last point lies
                                        // exactly on that current.
                                        current = instCurrent * (1f - breakerData.data1.Imin3 / 100f);
                                        delayValue = this.GetDelayValue(idx, current, 1, 1);
                                        this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                        break;
                                    }
                                }
                                this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                        }
                        if (breakerData.bandType && (breakerData.showType & 1) == 1)
                        {
                            // Upper band ceiling time. For example, T2 = 0.4 and Tmaxs2 = 0.05
                            // give maxDelay = 0.45.
                            float maxDelay = breakerData.data1.T2[breakerData.data1.T2_DI] + breakerData.data1.Tmaxs2;
                            current = ratedCurrent * (breakerData.data1.I2[breakerData.data1.I2_DI] / 100f) * (1f + breakerData.data1.Imax2);
                            if (breakerData.data1.valid1)
                            {
                                delayValue = this.GetDelayValue(idx, current, 0, 2);
                                // As in the lower band, the start point takes the larger of the
                                // long-time delay and maxDelay.
                                if (delayValue >= maxDelay)
                                {
                                    this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                }
                                else
                                {
                                    this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(maxDelay, false));
                                }
                            }
                            else
                            {
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            }
                            delayValue = this.GetDelayValue(idx, current, 1, 2);
                            this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            while (true)
                            {
                                current += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(current) / Math.Log(10.0)) - 2);
                                delayValue = this.GetDelayValue(idx, current, 1, 2);
                                if (!breakerData.data1.valid3)
                                {
                                    // The upper inverse curve turns flat once its delay falls to
                                    // maxDelay, then runs to the axis maximum.
                                    if (delayValue <= maxDelay)
                                    {
                                        this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(maxDelay, false));
                                        this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(maxDelay, false));
                                        break;
                                    }
                                }
                                else
                                {
                                    if (delayValue <= maxDelay)
                                    {
                                        this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(maxDelay, false));
                                        this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(instCurrent * (1f + breakerData.data1.Imax3 / 100f), true), Coordinate.ConvertValueToScreenPos(maxDelay, false));
                                        break;
                                    }
                                    // The upper trace ends at the instantaneous pickup raised by
                                    // the Imax3 percentage, with the delay recomputed at that
                                    // clamped current.
                                    if (current >= instCurrent * (1f + breakerData.data1.Imax3 / 100f))
                                    {
                                        current = instCurrent * (1f + breakerData.data1.Imax3 / 100f);
                                        delayValue = this.GetDelayValue(idx, current, 1, 2);
                                        this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                                        break;
                                    }
                                }
                                this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; any short-time points appended so far remain.
                LogUtils.Error(ex);
            }
        }
    }
}
