/*
 * Turns breaker protection settings into screen points for a time-current chart, and keeps the
 * point buffers those curves are drawn from. GetMinPropValue and GetMaxPropValue take a screen
 * position and walk the inverse-time, definite-time and instantaneous stages in that order. They
 * return the screen x where the lowered or raised tolerance outline crosses that row, with the
 * stage number in Y. AddPointToList, AddMaxPointArrayToList and ClearList fill the shared
 * m_arrPoints and m_arrTempPoints buffers, and ReformPointArray then moves unplottable points just
 * past the chart bounds. The static helpers build a middle curve from the stored minimum and
 * maximum point tables and look up breaker type and subtype indexes.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

namespace Temcurve
{
    /// <summary>
    /// Breaker 信息结构
    /// </summary>
    public partial class Breaker
    {
        #region 函数

        #region 计算点的坐标值

        // 获取最小动作值
        private PointF GetMinPropValue(int index, float x, float y)
        {
            float fX = 0, fBaseCurrent = 0;
            float fTempValue, fTempValue2, fDelay, fMinDelay, fMinValue, fValue, fY, fY2, fY3;
            BreakerData dataTemp;
            // A Y of -1 is the no-match result; each successful branch overwrites X with a screen
            // x and Y with 1, 2 or 3 for the inverse-time, definite-time or instantaneous stage.
            PointF pointTemp = new PointF(0, -1);
            try
            {
                dataTemp = m_arrDatas[index];
                float fTemp;
                // A zero rFrom would divide by zero, so the ratio falls back to 1; otherwise
                // rTo/rFrom scales every current. Example: rTo 5 and rFrom 1 give 5.
                if (dataTemp.rFrom == 0)
                    fTemp = 1;
                else
                    fTemp = dataTemp.rTo / dataTemp.rFrom;
                // Throughout this file the true flag is paired with x and current values and false
                // with y and time values, so fX is the clicked x read as a current.
                fX = Coordinate.ConvertScreenPosToValue(x, true);
                // fBaseCurrent is the base current that every pickup setting scales, as Ict at the
                // dial index times the base current at Ibc times the rTo/rFrom ratio. Example: Ict
                // 2, base current 100 and ratio 1 give 200.
                fBaseCurrent = dataTemp.Ict[dataTemp.Ict_DI] * Breaker.BaseCurrents[dataTemp.Ibc] * fTemp;
                // The enabled stages are tested in turn below; a stage whose outline the row does
                // not cross lets control fall through to the next one.
                if (dataTemp.data1.valid1)	// 反时限有效
                {
                    // The inverse-time pickup is the I1 percentage of the base current, then
                    // lowered by the Imin1 entry that the dial's Fm_ID selects, applied as a
                    // fraction. Example: base 200, I1 120 and Imin1 0.1 give 240, then 216.
                    fTempValue = fBaseCurrent * dataTemp.data1.I1[dataTemp.data1.I1_DI] / 100;
                    fTempValue -= fTempValue * dataTemp.data1.Imin1[dataTemp.data1.Fm_ID[dataTemp.data1.Dial_DI]];	// 动作电流最小值, 百分比
                    // fTempValue2 is where the inverse-time stage hands over: the lowered start of
                    // the definite-time stage, else of the instantaneous stage, else the current
                    // axis maximum.
                    if (dataTemp.data1.valid2)	// 定时限有效
                    {
                        // With lampvalid2 set, Imin2 is applied as a fraction; otherwise Ilmin2 is
                        // a percentage divided by 100.
                        if (dataTemp.data1.lampvalid2)
                        {
                            fTempValue2 = fBaseCurrent * dataTemp.data1.I2[dataTemp.data1.I2_DI] / 100;
                            fTempValue2 -= fTempValue2 * dataTemp.data1.Imin2;
                        }
                        else
                        {
                            fTempValue2 = fBaseCurrent * dataTemp.data1.I2[dataTemp.data1.I2_DI] / 100;
                            fTempValue2 -= fTempValue2 * dataTemp.data1.Ilmin2 / 100;
                        }
                    }
                    else if (dataTemp.data1.valid3)	// 速断有效
                    {
                        fTempValue2 = fBaseCurrent * dataTemp.data1.I3[dataTemp.data1.I3_DI] / 100;
                        fTempValue2 -= fTempValue2 * dataTemp.data1.Imin3 / 100;
                    }
                    else
                    {
                        // With neither later stage enabled, the inverse curve is followed all the
                        // way to the right end of the current axis.
                        fTempValue2 = Coordinate.Current.maxValue;
                    }
                    // GetDelayValue gets 0 as its third argument in this inverse-time block and 1
                    // in the lampvalid2 definite-time block; its last argument is 1 throughout
                    // this method and 2 throughout GetMaxPropValue.
                    fDelay = GetDelayValue(index, fTempValue2, 0, 1);
                    fMinValue = fTempValue;

                    // fValue is the clicked row read back as a time.
                    fValue = Coordinate.ConvertScreenPosToValue(y, false);
                    fMinDelay = GetDelayValue(index, fTempValue, 0, 1);
                    // At or above the delay at the pickup current, the row crosses the vertical
                    // start of the outline, so X is the pickup itself. Between that delay and the
                    // handover delay fDelay, the row hits the sloping inverse curve, and
                    // GetCurrentValue turns the time back into a current. Each delay must also
                    // pass Coordinate.IsValidTime to match.
                    if (fValue >= fMinDelay && Coordinate.IsValidTime(fMinDelay))
                    {
                        pointTemp.X = Coordinate.ConvertValueToScreenPos(fTempValue, true);
                        pointTemp.Y = 1;
                        return pointTemp;
                    }
                    else if (fValue >= fDelay && Coordinate.IsValidTime(fDelay))
                    {
                        pointTemp.X = Coordinate.ConvertValueToScreenPos(GetCurrentValue(index, fValue, 0, 1), true);
                        pointTemp.Y = 1;
                        return pointTemp;
                    }
                }
                // Without lampvalid2 the definite-time stage is a flat line at T2 lowered by
                // Tlmins2/1000, joined to the inverse curve by a vertical edge at the lowered
                // pickup. Example: T2 0.5 and Tlmins2 20 give 0.48.
                if (dataTemp.data1.valid2)	// 定时限有效
                {
                    if (!dataTemp.data1.lampvalid2)
                    {
                        fTempValue = fBaseCurrent * dataTemp.data1.I2[dataTemp.data1.I2_DI] / 100;
                        fMinValue = fTempValue - fTempValue * dataTemp.data1.Ilmin2 / 100;
                        fTempValue2 = dataTemp.data1.T2[dataTemp.data1.T2_DI] - dataTemp.data1.Tlmins2 / 1000;
                        fY = Coordinate.ConvertValueToScreenPos(fTempValue2, false);

                        // The vertical edge runs from the flat line up to the inverse curve's
                        // delay at that pickup, or to the top of the time axis when there is no
                        // inverse stage.
                        if (dataTemp.data1.valid1)
                            fTempValue2 = GetDelayValue(index, fMinValue, 0, 1);
                        else
                            fTempValue2 = Coordinate.Time.maxValue;

                        fY2 = Coordinate.ConvertValueToScreenPos(fTempValue2, false);
                        // Requiring both ends to exceed MIN_ERROR_VALUE drops rows whose
                        // conversion gave that value, the same value ReformPointArray treats as an
                        // unplaceable point.
                        if (IsBetween(fY, fY2, y) && fY > Breaker.MIN_ERROR_VALUE && fY2 > Breaker.MIN_ERROR_VALUE)
                        {
                            pointTemp.X = Coordinate.ConvertValueToScreenPos(fMinValue, true);
                            pointTemp.Y = 2;
                            return pointTemp;
                        }

                        // fY is recomputed because fTempValue2 was overwritten by the edge's upper
                        // end above.
                        fTempValue2 = dataTemp.data1.T2[dataTemp.data1.T2_DI] - dataTemp.data1.Tlmins2 / 1000;
                        fY = Coordinate.ConvertValueToScreenPos(fTempValue2, false);
                        if (dataTemp.data1.valid3)
                        {
                            fTempValue2 = fBaseCurrent * dataTemp.data1.I3[dataTemp.data1.I3_DI] / 100;
                            fTempValue2 -= fTempValue2 * dataTemp.data1.Imin3 / 100;
                            // On the flat line itself, the row must equal fY exactly and the
                            // clicked current must lie between the pickup and the lowered
                            // instantaneous start; X is then the clicked x unchanged.
                            if (IsBetween(fMinValue, fTempValue2, fX) && y == fY)
                            {
                                pointTemp.X = x;
                                pointTemp.Y = 2;
                                return pointTemp;
                            }
                        }
                        else
                        {
                            // With no instantaneous stage, the flat line is taken to end
                            // Coordinate.Current.decade screen units right of the pickup's screen
                            // x.
                            if (fX >= fMinValue && x <= (Coordinate.ConvertValueToScreenPos(fMinValue, true) + Coordinate.Current.decade) && y == fY)
                            {
                                pointTemp.X = x;
                                pointTemp.Y = 2;
                                return pointTemp;
                            }
                        }
                    }
                    else
                    {
                        // With lampvalid2 the definite-time stage is a curve of its own.
                        // GetDelayValue with 1 gives its delay at the lowered pickup, and the
                        // vertical edge above that point is matched as in the other branch.
                        fTempValue = fBaseCurrent * dataTemp.data1.I2[dataTemp.data1.I2_DI] / 100;
                        fMinValue = fTempValue - fTempValue * dataTemp.data1.Imin2;
                        fMinDelay = GetDelayValue(index, fMinValue, 1, 1);
                        fY = Coordinate.ConvertValueToScreenPos(fMinDelay, false);
                        if (dataTemp.data1.valid1)
                            fTempValue2 = GetDelayValue(index, fMinValue, 0, 1);
                        else
                            fTempValue2 = Coordinate.Time.maxValue;
                        fY2 = Coordinate.ConvertValueToScreenPos(fTempValue2, false);
                        if (IsBetween(fY, fY2, y) && fY > Breaker.MIN_ERROR_VALUE && fY2 > Breaker.MIN_ERROR_VALUE)
                        {
                            pointTemp.X = Coordinate.ConvertValueToScreenPos(fMinValue, true);
                            pointTemp.Y = 2;
                            return pointTemp;
                        }

                        // fY3 is where this curve meets the instantaneous stage: its delay at the
                        // lowered instantaneous start, but never below T2 minus Tmins2. Example: a
                        // curve delay of 0.2 with T2 0.5 and Tmins2 0.05 is raised to 0.45.
                        fTempValue2 = GetDelayValue(index, fBaseCurrent * dataTemp.data1.I3[dataTemp.data1.I3_DI] / 100 * (1 - dataTemp.data1.Imin3 / 100), 1, 1);
                        if (fTempValue2 < dataTemp.data1.T2[dataTemp.data1.T2_DI] - dataTemp.data1.Tmins2)
                            fTempValue2 = dataTemp.data1.T2[dataTemp.data1.T2_DI] - dataTemp.data1.Tmins2;
                        fY3 = Coordinate.ConvertValueToScreenPos(fTempValue2, false);
                        if (IsBetween(fY, fY3, y) && fY > Breaker.MIN_ERROR_VALUE && fY3 > Breaker.MIN_ERROR_VALUE)
                        {
                            // Between fY and fY3 the row crosses the sloping part, so the row is
                            // read back as a time and turned into a current on this curve.
                            pointTemp.X = Coordinate.ConvertValueToScreenPos(GetCurrentValue(index, Coordinate.ConvertScreenPosToValue(y, false), 1, 1), true);
                            pointTemp.Y = 2;
                            return pointTemp;
                        }

                        // Past fY3, X is the lowered instantaneous start, or the current axis
                        // maximum when there is no instantaneous stage.
                        if (dataTemp.data1.valid3)
                        {
                            fTempValue2 = fBaseCurrent * dataTemp.data1.I3[dataTemp.data1.I3_DI] / 100;
                            fMinValue = fTempValue2 - fTempValue2 * dataTemp.data1.Imin3 / 100;
                        }
                        else
                        {
                            fMinValue = Coordinate.Current.maxValue;
                        }
                        if (y >= fY3 && fY3 > Breaker.MIN_ERROR_VALUE)
                        {
                            pointTemp.X = Coordinate.ConvertValueToScreenPos(fMinValue, true);
                            pointTemp.Y = 2;
                            return pointTemp;
                        }
                    }
                }
                // The instantaneous stage is a vertical line at its lowered start current. It
                // reaches from the delay where the preceding stage ends (or the top of the time
                // axis) down to the time axis minimum. Tmins2 is subtracted directly here, while
                // Tlmins2 is divided by 1000 first.
                if (dataTemp.data1.valid3)	// 速断有效
                {
                    fTempValue = fBaseCurrent * dataTemp.data1.I3[dataTemp.data1.I3_DI] / 100;
                    fMinValue = fTempValue - fTempValue * dataTemp.data1.Imin3 / 100;
                    if (dataTemp.data1.valid2)
                    {
                        if (dataTemp.data1.lampvalid2)
                            fMinDelay = dataTemp.data1.T2[dataTemp.data1.T2_DI] - dataTemp.data1.Tmins2;
                        else
                            fMinDelay = dataTemp.data1.T2[dataTemp.data1.T2_DI] - dataTemp.data1.Tlmins2 / 1000;
                    }
                    else if (dataTemp.data1.valid1)
                        fMinDelay = GetDelayValue(index, fMinValue, 0, 1);
                    else
                        fMinDelay = Coordinate.Time.maxValue;
                    fY = Coordinate.ConvertValueToScreenPos(fMinDelay, false);

                    // Using the time axis minimum as the lower end means any row from the
                    // preceding stage's delay down to the bottom of the axis matches this line.
                    fTempValue2 = Coordinate.Time.minValue;
                    fY2 = Coordinate.ConvertValueToScreenPos(fTempValue2, false);

                    if (IsBetween(fY, fY2, y) && fY > Breaker.MIN_ERROR_VALUE && fY2 > Breaker.MIN_ERROR_VALUE)
                    {
                        pointTemp.X = Coordinate.ConvertValueToScreenPos(fMinValue, true);
                        pointTemp.Y = 3;
                        return pointTemp;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an index outside m_arrDatas, is logged, and the method
                // returns whatever pointTemp holds, which is the (0, -1) no-match point unless a
                // branch had begun filling it.
                LogUtils.Error(ex);
            }
            return pointTemp;
        }
        // 获取最大动作值
        private PointF GetMaxPropValue(int index, float x, float y)
        {
            // Mirror of GetMinPropValue for the upper outline: each tolerance (Imax1, Imax2,
            // Ilmax2, Imax3, Tmaxs2, Tlmaxs2) is added instead of subtracted, and every
            // GetDelayValue and GetCurrentValue call passes 2 as its last argument. The returned X
            // and stage codes follow the same rules.
            float fX = 0, fBaseCurrent = 0;
            float fTempValue, fTempValue2, fDelay, fMaxDelay, fMaxValue, fValue, fY, fY2, fY3;
            BreakerData dataTemp;
            PointF pointTemp = new PointF(0, -1);
            try
            {
                dataTemp = m_arrDatas[index];
                float fTemp;
                if (dataTemp.rFrom == 0)
                    fTemp = 1;
                else
                    fTemp = dataTemp.rTo / dataTemp.rFrom;
                fX = Coordinate.ConvertScreenPosToValue(x, true);
                fBaseCurrent = dataTemp.Ict[dataTemp.Ict_DI] * Breaker.BaseCurrents[dataTemp.Ibc] * fTemp;
                if (dataTemp.data1.valid1)	// 反时限有效
                {
                    fTempValue = fBaseCurrent * dataTemp.data1.I1[dataTemp.data1.I1_DI] / 100;
                    // Example: base 200, I1 120 and Imax1 0.1 give 240, raised to 264.
                    fTempValue += fTempValue * dataTemp.data1.Imax1[dataTemp.data1.Fm_ID[dataTemp.data1.Dial_DI]];	// 动作电流最大值, 百分比
                    if (dataTemp.data1.valid2)	// 定时限有效
                    {
                        if (dataTemp.data1.lampvalid2)
                        {
                            fTempValue2 = fBaseCurrent * dataTemp.data1.I2[dataTemp.data1.I2_DI] / 100;
                            fTempValue2 += fTempValue2 * dataTemp.data1.Imax2;
                        }
                        else
                        {
                            fTempValue2 = fBaseCurrent * dataTemp.data1.I2[dataTemp.data1.I2_DI] / 100;
                            fTempValue2 += fTempValue2 * dataTemp.data1.Ilmax2 / 100;
                        }
                    }
                    else if (dataTemp.data1.valid3)	// 速断有效
                    {
                        fTempValue2 = fBaseCurrent * dataTemp.data1.I3[dataTemp.data1.I3_DI] / 100;
                        fTempValue2 += fTempValue2 * dataTemp.data1.Imax3 / 100;
                    }
                    else
                    {
                        fTempValue2 = Coordinate.Current.maxValue;
                    }
                    fDelay = GetDelayValue(index, fTempValue2, 0, 2);
                    fMaxValue = fTempValue;

                    fValue = Coordinate.ConvertScreenPosToValue(y, false);
                    fMaxDelay = GetDelayValue(index, fTempValue, 0, 2);
                    if (fValue >= fMaxDelay && Coordinate.IsValidTime(fMaxDelay))
                    {
                        pointTemp.X = Coordinate.ConvertValueToScreenPos(fTempValue, true);
                        pointTemp.Y = 1;
                        return pointTemp;
                    }
                    else if (fValue >= fDelay && Coordinate.IsValidTime(fDelay))
                    {
                        pointTemp.X = Coordinate.ConvertValueToScreenPos(GetCurrentValue(index, fValue, 0, 2), true);
                        pointTemp.Y = 1;
                        return pointTemp;
                    }
                }
                if (dataTemp.data1.valid2)	// 定时限有效
                {
                    if (!dataTemp.data1.lampvalid2)
                    {
                        fTempValue = fBaseCurrent * dataTemp.data1.I2[dataTemp.data1.I2_DI] / 100;
                        fMaxValue = fTempValue + fTempValue * dataTemp.data1.Ilmax2 / 100;
                        // On this outline the flat definite-time line sits at T2 plus
                        // Tlmaxs2/1000. Example: T2 0.5 and Tlmaxs2 20 give 0.52.
                        fTempValue2 = dataTemp.data1.T2[dataTemp.data1.T2_DI] + dataTemp.data1.Tlmaxs2 / 1000;
                        fY = Coordinate.ConvertValueToScreenPos(fTempValue2, false);

                        if (dataTemp.data1.valid1)
                            fTempValue2 = GetDelayValue(index, fMaxValue, 0, 2);
                        else
                            fTempValue2 = Coordinate.Time.maxValue;

                        fY2 = Coordinate.ConvertValueToScreenPos(fTempValue2, false);
                        if (IsBetween(fY, fY2, y) && fY > Breaker.MIN_ERROR_VALUE && fY2 > Breaker.MIN_ERROR_VALUE)
                        {
                            pointTemp.X = Coordinate.ConvertValueToScreenPos(fMaxValue, true);
                            pointTemp.Y = 2;
                            return pointTemp;
                        }

                        fTempValue2 = dataTemp.data1.T2[dataTemp.data1.T2_DI] + dataTemp.data1.Tlmaxs2 / 1000;
                        fY = Coordinate.ConvertValueToScreenPos(fTempValue2, false);
                        if (dataTemp.data1.valid3)
                        {
                            fTempValue2 = fBaseCurrent * dataTemp.data1.I3[dataTemp.data1.I3_DI] / 100;
                            fTempValue2 += fTempValue2 * dataTemp.data1.Imax3 / 100;
                            if (IsBetween(fMaxValue, fTempValue2, fX) && y == fY)
                            {
                                pointTemp.X = x;
                                pointTemp.Y = 2;
                                return pointTemp;
                            }
                        }
                        else
                        {
                            if (fX >= fMaxValue && x <= (Coordinate.ConvertValueToScreenPos(fMaxValue, true) + Coordinate.Current.decade) && y == fY)
                            {
                                pointTemp.X = x;
                                pointTemp.Y = 2;
                                return pointTemp;
                            }
                        }
                    }
                    else
                    {
                        fTempValue = fBaseCurrent * dataTemp.data1.I2[dataTemp.data1.I2_DI] / 100;
                        fMaxValue = fTempValue + fTempValue * dataTemp.data1.Imax2;
                        fMaxDelay = GetDelayValue(index, fMaxValue, 1, 2);
                        fY = Coordinate.ConvertValueToScreenPos(fMaxDelay, false);
                        if (dataTemp.data1.valid1)
                            fTempValue2 = GetDelayValue(index, fMaxValue, 0, 2);
                        else
                            fTempValue2 = Coordinate.Time.maxValue;
                        fY2 = Coordinate.ConvertValueToScreenPos(fTempValue2, false);
                        if (IsBetween(fY, fY2, y) && fY > Breaker.MIN_ERROR_VALUE && fY2 > Breaker.MIN_ERROR_VALUE)
                        {
                            pointTemp.X = Coordinate.ConvertValueToScreenPos(fMaxValue, true);
                            pointTemp.Y = 2;
                            return pointTemp;
                        }

                        // Here T2 plus Tmaxs2 is the lower limit for fY3, and the instantaneous
                        // start given to GetDelayValue is raised by Imax3 percent.
                        fTempValue2 = GetDelayValue(index, fBaseCurrent * dataTemp.data1.I3[dataTemp.data1.I3_DI] / 100 * (1 + dataTemp.data1.Imax3 / 100), 1, 2);
                        if (fTempValue2 < dataTemp.data1.T2[dataTemp.data1.T2_DI] + dataTemp.data1.Tmaxs2)
                            fTempValue2 = dataTemp.data1.T2[dataTemp.data1.T2_DI] + dataTemp.data1.Tmaxs2;
                        fY3 = Coordinate.ConvertValueToScreenPos(fTempValue2, false);

                        if (IsBetween(fY, fY3, y) && fY > Breaker.MIN_ERROR_VALUE && fY3 > Breaker.MIN_ERROR_VALUE)
                        {
                            pointTemp.X = Coordinate.ConvertValueToScreenPos(GetCurrentValue(index, Coordinate.ConvertScreenPosToValue(y, false), 1, 2), true);
                            pointTemp.Y = 2;
                            return pointTemp;
                        }

                        if (dataTemp.data1.valid3)
                        {
                            fTempValue2 = fBaseCurrent * dataTemp.data1.I3[dataTemp.data1.I3_DI] / 100;
                            fMaxValue = fTempValue2 + fTempValue2 * dataTemp.data1.Imax3 / 100;
                        }
                        else
                        {
                            fMaxValue = Coordinate.Current.maxValue;
                        }
                        if (y >= fY3 && fY3 > Breaker.MIN_ERROR_VALUE)
                        {
                            pointTemp.X = Coordinate.ConvertValueToScreenPos(fMaxValue, true);
                            pointTemp.Y = 2;
                            return pointTemp;
                        }
                    }
                }
                // The instantaneous line uses the raised start current and the raised delay of
                // whichever stage precedes it.
                if (dataTemp.data1.valid3)	// 速断有效
                {
                    fTempValue = fBaseCurrent * dataTemp.data1.I3[dataTemp.data1.I3_DI] / 100;
                    fMaxValue = fTempValue + fTempValue * dataTemp.data1.Imax3 / 100;
                    if (dataTemp.data1.valid2)
                    {
                        if (dataTemp.data1.lampvalid2)
                            fMaxDelay = dataTemp.data1.T2[dataTemp.data1.T2_DI] + dataTemp.data1.Tmaxs2;
                        else
                            fMaxDelay = dataTemp.data1.T2[dataTemp.data1.T2_DI] + dataTemp.data1.Tlmaxs2 / 1000;
                    }
                    else if (dataTemp.data1.valid1)
                        fMaxDelay = GetDelayValue(index, fMaxValue, 0, 2);
                    else
                        fMaxDelay = Coordinate.Time.maxValue;
                    fY = Coordinate.ConvertValueToScreenPos(fMaxDelay, false);

                    fTempValue2 = Coordinate.Time.minValue;
                    fY2 = Coordinate.ConvertValueToScreenPos(fTempValue2, false);

                    if (IsBetween(fY, fY2, y) && fY > Breaker.MIN_ERROR_VALUE && fY2 > Breaker.MIN_ERROR_VALUE)
                    {
                        pointTemp.X = Coordinate.ConvertValueToScreenPos(fMaxValue, true);
                        pointTemp.Y = 3;
                        return pointTemp;
                    }
                }
            }
            catch (Exception ex)
            {
                // As in GetMinPropValue, a failure is logged and pointTemp is returned as it
                // stands.
                LogUtils.Error(ex);
            }
            return pointTemp;
        }

        /// <summary>
        /// 插入一个点
        /// </summary>
        /// <param name="bIsTemporary">是否是暂时点</param>
        /// <param name="x">x值</param>
        /// <param name="y">y值</param>
        private void AddPointToList(bool bIsTemporary, float x, float y)
        {
            // Permanent points go to m_arrPoints and temporary ones to m_arrTempPoints, each with
            // its own counter.
            if (bIsTemporary == false)
            {
                // Both buffers stop one short of MAX_POINT_COUNT, and points beyond that are
                // dropped without notice. Example: with a limit of 100, at most 99 are stored.
                if (m_nPointCount >= Breaker.MAX_POINT_COUNT - 1)	// 为系统增加的点预留一个位置
                    return;
                m_arrPoints[m_nPointCount++] = new PointF(x, y);
            }
            else
            {
                if (m_nTempPointCount >= Breaker.MAX_POINT_COUNT - 1)	// 为系统增加的点预留一个位置
                    return;
                m_arrTempPoints[m_nTempPointCount++] = new PointF(x, y);
            }
        }

        /// <summary>
        /// 将临时数组倒序插入列表
        /// </summary>
        private void AddMaxPointArrayToList()
        {
            // Temporary points are appended to the main buffer last-first, so the final temporary
            // point directly follows the current end of m_arrPoints. The same one-short limit can
            // cut the copy off, and m_nTempPointCount is left unchanged.
            for (int i = m_nTempPointCount - 1; i >= 0; i--)
            {
                if (m_nPointCount >= Breaker.MAX_POINT_COUNT - 1)	// 为系统增加的点预留一个位置
                    return;
                m_arrPoints[m_nPointCount++] = new PointF(m_arrTempPoints[i].X, m_arrTempPoints[i].Y);
            }
        }

        /// <summary>
        /// 清空数组
        /// </summary>
        private void ClearList()
        {
            // Only the counters are reset; the old PointF values stay in both arrays until later
            // adds overwrite them.
            m_nPointCount = 0;
            m_nTempPointCount = 0;
        }

        /// <summary>
        /// 重新计算点上下限的坐标值，使曲线不会扩展很大
        /// </summary>
        /// <param name="points"></param>
        /// <param name="count"></param>
        private void ReformPointArray(PointF[] points, int count)
        {
            // nLastType records whether the latest valid point is nearer the bound Height minus
            // ClientRect.Y (0) or the bound WindowRect.Y (1); -1 means no valid point has been
            // seen yet.
            int nLastType = -1;
            bool bDelayInvalid = false;
            for (int i = 0; i < count; i++)
            {
                // A Y equal to MIN_ERROR_VALUE marks a point that could not be placed. It is moved
                // 10 units beyond whichever bound the previous valid point was nearer. Example:
                // WindowRect.Y 20, Height minus ClientRect.Y 400 and a previous point at 380 give
                // type 0 and a new Y of 410.
                if (points[i].Y == Breaker.MIN_ERROR_VALUE)
                {
                    if (nLastType == 0)
                        points[i].Y = Coordinate.WindowRect.Height - Coordinate.ClientRect.Y + 10;
                    else if (nLastType == 1)
                        points[i].Y = Coordinate.WindowRect.Y - 10;
                    else
                        bDelayInvalid = true;
                }
                else
                {
                    if (Math.Abs(points[i].Y - Coordinate.WindowRect.Y) > Math.Abs(points[i].Y - (Coordinate.WindowRect.Height - Coordinate.ClientRect.Y)))	// 属于上限值
                        nLastType = 0;
                    else
                        nLastType = 1;

                    // Marker points met before any valid point cannot be placed yet, so when the
                    // first valid point appears, every earlier marker point takes that point's
                    // side. The flag can only be set before the first valid point, so this
                    // back-fill runs at most once. If no point is valid, the markers stay as they
                    // are.
                    if (bDelayInvalid)	// 修改以前的几个无效点
                    {
                        bDelayInvalid = false;
                        for (int j = 0; j < i; j++)
                        {
                            if (points[j].Y == Breaker.MIN_ERROR_VALUE)
                            {
                                if (nLastType == 0)
                                    points[j].Y = Coordinate.WindowRect.Height - Coordinate.ClientRect.Y + 10;
                                else if (nLastType == 1)
                                    points[j].Y = Coordinate.WindowRect.Y - 10;
                            }
                        }
                    }
                }
                // During DXF report output, every point is clamped into the client's horizontal
                // range and the window's vertical range, including points just pushed 10 units
                // past a bound.
                if (frmReport.IsDXFPrinting)
                {
                    if (points[i].X < Coordinate.ClientRect.Left)
                        points[i].X = Coordinate.ClientRect.Left;
                    if (points[i].X > Coordinate.ClientRect.Right)
                        points[i].X = Coordinate.ClientRect.Right;
                    if (points[i].Y < Coordinate.WindowRect.Y)
                        points[i].Y = Coordinate.WindowRect.Y;
                    if (points[i].Y > Coordinate.WindowRect.Height - Coordinate.ClientRect.Y)
                        points[i].Y = Coordinate.WindowRect.Height - Coordinate.ClientRect.Y;
                }
            }
        }
        #endregion

        /// <summary>
        /// 将字符串转换为float 型
        /// </summary>
        /// <param name="strValue">初始值</param>
        /// <returns>结果值</returns>
        public static float ConvertStringToFloat(string strValue)
        {
            // Convert.ToSingle parses with the current culture and returns 0 for null. A malformed
            // string throws; the exception is logged and the starting 0 is returned, so a failed
            // parse cannot be told apart from a real zero.
            float fValue = 0;
            try
            {
                fValue = Convert.ToSingle(strValue);
            }
            catch (Exception ex)
            {
                LogUtils.Error(ex);
            }
            return fValue;
        }

        /// <summary>
        /// 通过已知的最小值和最大值点计算平均值点
        /// </summary>
        /// <param name="brkData">断路器</param>
        public static void MakeMiddlePointArray(ref BreakerData brkData)
        {
            try
            {
                int i;
                // A data2.I1_DI of -1 leaves the middle curve untouched, including its old count.
                int nIndex = brkData.data2.I1_DI;
                if (nIndex == -1)
                    return;

                // The middle curve gets one point per distinct time found in row 0 of either the
                // minimum or the maximum table; X is a placeholder until the loop below.
                brkData.data2.midcount[0] = 0;
                for (i = 0; i < brkData.data2.mincount[0]; i++)
                {
                    AddPointToMiddleArray(ref brkData, brkData.data2.minpoints[0, i].Y);
                }
                for (i = 0; i < brkData.data2.maxcount[0]; i++)
                {
                    AddPointToMiddleArray(ref brkData, brkData.data2.maxpoints[0, i].Y);
                }
                // Sorting by time, largest first, gives the same order GetCurrentValue relies on
                // when it treats the first row as the largest time and the last as the smallest.
                SortPointArray(ref brkData, 2);

                for (i = 0; i < brkData.data2.midcount[0]; i++)
                {
                    // Each middle X is the mean of the two curves' values at that time. Example:
                    // 110 on the minimum curve and 130 on the maximum give 120. If either table is
                    // empty, that side contributes 0.
                    brkData.data2.midpoints[0, i].X = (GetCurrentValue(brkData, 0, brkData.data2.midpoints[0, i].Y) + GetCurrentValue(brkData, 1, brkData.data2.midpoints[0, i].Y)) / 2;
                }
            }
            catch (Exception ex)
            {
                // A failure part-way through leaves midcount and midpoints partly rebuilt.
                LogUtils.Error(ex);
            }
        }
        /// <summary>
        /// Exchange sort of row 0 of the table chosen by type (0 minimum, 1 maximum, 2 middle) into
        /// descending Y; any other type does nothing. Each slot is compared with every later one,
        /// so the cost grows with the square of the count.
        /// </summary>
        public static void SortPointArray(ref BreakerData brkData, int type)
        {
            int i, j;
            PointF pointTemp;
            if (type == 0)
            {
                for (i = 0; i < brkData.data2.mincount[0] - 1; i++)
                {
                    for (j = i + 1; j < brkData.data2.mincount[0]; j++)
                    {
                        if (brkData.data2.minpoints[0, i].Y < brkData.data2.minpoints[0, j].Y)
                        {
                            pointTemp = new PointF(brkData.data2.minpoints[0, i].X, brkData.data2.minpoints[0, i].Y);
                            brkData.data2.minpoints[0, i] = new PointF(brkData.data2.minpoints[0, j].X, brkData.data2.minpoints[0, j].Y);
                            brkData.data2.minpoints[0, j] = new PointF(pointTemp.X, pointTemp.Y);
                        }
                    }
                }
            }
            else if (type == 1)
            {
                for (i = 0; i < brkData.data2.maxcount[0] - 1; i++)
                {
                    for (j = i + 1; j < brkData.data2.maxcount[0]; j++)
                    {
                        if (brkData.data2.maxpoints[0, i].Y < brkData.data2.maxpoints[0, j].Y)
                        {
                            pointTemp = new PointF(brkData.data2.maxpoints[0, i].X, brkData.data2.maxpoints[0, i].Y);
                            brkData.data2.maxpoints[0, i] = new PointF(brkData.data2.maxpoints[0, j].X, brkData.data2.maxpoints[0, j].Y);
                            brkData.data2.maxpoints[0, j] = new PointF(pointTemp.X, pointTemp.Y);
                        }
                    }
                }
            }
            else if (type == 2)
            {
                for (i = 0; i < brkData.data2.midcount[0] - 1; i++)
                {
                    for (j = i + 1; j < brkData.data2.midcount[0]; j++)
                    {
                        if (brkData.data2.midpoints[0, i].Y < brkData.data2.midpoints[0, j].Y)
                        {
                            pointTemp = new PointF(brkData.data2.midpoints[0, i].X, brkData.data2.midpoints[0, i].Y);
                            brkData.data2.midpoints[0, i] = new PointF(brkData.data2.midpoints[0, j].X, brkData.data2.midpoints[0, j].Y);
                            brkData.data2.midpoints[0, j] = new PointF(pointTemp.X, pointTemp.Y);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 将平均点的坐标插入数组
        /// </summary>
        /// <param name="brkData">Breaker 数据</param>
        /// <param name="y">点的y坐标</param>
        private static void AddPointToMiddleArray(ref BreakerData brkData, float y)
        {
            // The duplicate test uses exact float equality, so times that differ only by rounding
            // each get their own entry.
            int i;
            for (i = 0; i < brkData.data2.midcount[0]; i++)
            {
                if (brkData.data2.midpoints[0, i].Y == y)
                {
                    return;
                }
            }
            // Reached only when no equal time returned early; the point is appended with X 0 and
            // midcount advances.
            if (i >= brkData.data2.midcount[0])
            {
                brkData.data2.midpoints[0, brkData.data2.midcount[0]++] = new PointF(0, y);
            }
		}

        /// <summary>
        /// 计算实际值不处理无效点
        /// </summary>
        /// <param name="brkData">断路器</param>
        /// <param name="type">0 最小值, 1 最大值</param>
        /// <param name="y">运行时间</param>
        /// <returns>需要返回的电流值</returns>
        private static float GetCurrentValue(BreakerData brkData, int type, float y)
        {
            // Returns a value in the same units as the table's X entries, a percentage of fA, for
            // the time y on the minimum (type 0) or maximum (type 1) curve. Any other type, an
            // empty table or a time that no segment contains gives 0. The tables must already be
            // sorted by descending time.
            int i, count;
            float x1, x2, y1, y2, fA, fTemp;
            if (brkData.rFrom == 0)
                fTemp = 1;
            else
                fTemp = brkData.rTo / brkData.rFrom;
            // fA is the rated current at In_DI times the I1 percentage times the ratio. Example:
            // In 100, I1 120 and ratio 1 give 120.
            fA = brkData.In[brkData.In_DI] * brkData.data2.I1[brkData.data2.I1_DI] / 100 * fTemp;

            // fValue stays -1 when there is no instantaneous setting; otherwise it becomes a cap
            // on the returned current.
            float fValue = -1, fValue2 = -1;
            if (brkData.data2.I3 != null && brkData.data2.I3_DI >= 0)
            {
                // I3_Type 0 reads I3 as an absolute current scaled by the ratio; any other type
                // reads it as a multiple of fA. Example: I3 10 with fA 120 gives 1200.
                if (brkData.data2.I3_Type == 0)
                {
                    fValue = brkData.data2.I3[brkData.data2.I3_DI] * fTemp;
                }
                else
                {
                    fValue = fA * brkData.data2.I3[brkData.data2.I3_DI];
                }
            }
            if (type == 0)	// 最小值
            {
                if (brkData.data2.I3 != null && brkData.data2.I3_DI >= 0)
                {
                    // On the minimum curve the cap is lowered by I3_mins percent, and fValue2
                    // holds the cap's screen x, used both for the segment test and to convert the
                    // cap back to a current.
                    fValue = fValue - fValue * brkData.data2.I3_mins[brkData.data2.I3_DI] / 100;
                    fValue2 = Coordinate.ConvertValueToScreenPos(fValue, true);
                }
                count = brkData.data2.mincount[0];
                if (count == 0)
                    return 0;

                // Times at or above the first (largest) time return the first point's X, and times
                // at or below the last return the last X. Either is replaced by the cap, expressed
                // as a percentage of fA, when that point's current exceeds the cap.
                if(y >= brkData.data2.minpoints[0, 0].Y)
                {
                    if (fValue != -1)
                    {
                        if ((fA * brkData.data2.minpoints[0, 0].X / 100) > fValue)
                            return Coordinate.ConvertScreenPosToValue(fValue2, true) * 100 / fA;
                        else
                            return brkData.data2.minpoints[0, 0].X;
                    }
                    return brkData.data2.minpoints[0, 0].X;
                }
                if (y <= brkData.data2.minpoints[0, count - 1].Y)
                {
                    if (fValue != -1)
                    {
                        if ((fA * brkData.data2.minpoints[0, count - 1].X / 100) > fValue)
                            return Coordinate.ConvertScreenPosToValue(fValue2, true) * 100 / fA;
                        else
                            return brkData.data2.minpoints[0, count - 1].X;
                    }
                    return brkData.data2.minpoints[0, count - 1].X;
                }

                // Between the ends, the time is located between two neighbouring rows and
                // interpolated linearly in screen coordinates, so the result follows the curve as
                // drawn. Example: screen x 100 and 200 at screen y 50 and 150 give x 150 for y
                // 100.
                y2 = Coordinate.ConvertValueToScreenPos(y, false);
                for (i = 0; i < count - 1; i++)
                {
                    x1 = Coordinate.ConvertValueToScreenPos(fA * (brkData.data2.minpoints[0, i].X / 100), true);
                    x2 = Coordinate.ConvertValueToScreenPos(fA * (brkData.data2.minpoints[0, i + 1].X / 100), true);
                    y1 = Coordinate.ConvertValueToScreenPos(brkData.data2.minpoints[0, i].Y, false);
                    // From here on fTemp is reused as the next row's screen y, no longer the
                    // ratio.
                    fTemp = Coordinate.ConvertValueToScreenPos(brkData.data2.minpoints[0, i + 1].Y, false);
                    if (IsBetween(y1, fTemp, y2))
                    {
                        fTemp = x1 + (x2 - x1) * (y2 - y1) / (fTemp - y1);
                        // When an instantaneous cap is in force and the segment's right end lies
                        // past the cap's screen x, the cap's screen x replaces the interpolated
                        // one.
                        if (brkData.data2.I3_Count > 0 && brkData.data2.I3_DI >= 0 && x2 > fValue2 && fValue != -1)
                            fTemp = fValue2;
                        return Coordinate.ConvertScreenPosToValue(fTemp, true) * 100 / fA;
                    }
                }
            }
            else if (type == 1)      // 最大值
            {
                // On the maximum curve the cap is raised by I3_maxs percent, and the same steps
                // then run on maxpoints.
                if (brkData.data2.I3 != null && brkData.data2.I3_DI >= 0)
                {
                    fValue = fValue + fValue * brkData.data2.I3_maxs[brkData.data2.I3_DI] / 100;
                    fValue2 = Coordinate.ConvertValueToScreenPos(fValue, true);
                }
                count = brkData.data2.maxcount[0];
                if (count == 0)
                    return 0;

                if (y >= brkData.data2.maxpoints[0, 0].Y)
                {
                    if (fValue != -1)
                    {
                        if ((fA * brkData.data2.maxpoints[0, 0].X / 100) > fValue)
                            return Coordinate.ConvertScreenPosToValue(fValue2, true) * 100 / fA;
                        else
                            return brkData.data2.maxpoints[0, 0].X;
                    }
                    return brkData.data2.maxpoints[0, 0].X;
                }
                if (y <= brkData.data2.maxpoints[0, count - 1].Y)
                {
                    if (fValue != -1)
                    {
                        if ((fA * brkData.data2.maxpoints[0, count - 1].X / 100) > fValue)
                            return Coordinate.ConvertScreenPosToValue(fValue2, true) * 100 / fA;
                        else
                            return brkData.data2.maxpoints[0, count - 1].X;
                    }
                    return brkData.data2.maxpoints[0, count - 1].X;
                }

                y2 = Coordinate.ConvertValueToScreenPos(y, false);
                for (i = 0; i < count - 1; i++)
                {
                    x1 = Coordinate.ConvertValueToScreenPos(fA * (brkData.data2.maxpoints[0, i].X / 100), true);
                    x2 = Coordinate.ConvertValueToScreenPos(fA * (brkData.data2.maxpoints[0, i + 1].X / 100), true);
                    y1 = Coordinate.ConvertValueToScreenPos(brkData.data2.maxpoints[0, i].Y, false);
                    fTemp = Coordinate.ConvertValueToScreenPos(brkData.data2.maxpoints[0, i + 1].Y, false);
                    if (IsBetween(y1, fTemp, y2))
                    {
                        fTemp = x1 + (x2 - x1) * (y2 - y1) / (fTemp - y1);
                        if (brkData.data2.I3_Count > 0 && brkData.data2.I3_DI >= 0 && x2 > fValue2 && fValue != -1)
                            fTemp = fValue2;
                        return Coordinate.ConvertScreenPosToValue(fTemp, true) * 100 / fA;
                    }
                }
            }

            // Reached for a type other than 0 or 1, or when no segment contains y.
            return 0;
        }

        public static int GetTypeIndex(string type)
        {
            // Exact, case-sensitive match against Breaker.Types; the first equal entry wins, and
            // -1 means not found.
            for (int i = 0; i < Breaker.Types.Length; i++)
            {
                if (type == Breaker.Types[i])
                {
                    return i;
                }
            }
            return -1;
        }
        public static int GetSubTypeIndex(int type, string stype)
        {
            // An out-of-range type index returns -1 before SubTypes is read.
            if (type < 0 || type >= Breaker.Types.Length)
                return -1;
            for (int i = 0; i < Breaker.MAX_SUBTYPE_COUNT; i++)
            {
                // An empty string ends the subtype row, so entries after the first blank are never
                // searched.
                if (Breaker.SubTypes[type, i] == "")
                    break;
                if (stype == Breaker.SubTypes[type, i])
                    return i;
            }
            return -1;
        }
        #endregion
    }
}
