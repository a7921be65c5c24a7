/*
 * Builds screen-point lists for three breaker curve types: the GF part, curves read from stored
 * point tables, and relay curves. Each Draw method reads m_arrDatas[idx] and converts currents and
 * times to screen positions with Coordinate.ConvertValueToScreenPos, passing true for the current
 * axis and false for the time axis. It appends each point with AddPointToList, whose first
 * argument is true only for max-band edge points. Formula curves raise the current in small steps
 * tied to its decade and ask GetDelayValue for the delay at each step; GetDelayValue chooses
 * setting indices from prop. With bandType set, showType bit 2 draws the min edge and bit 1 the
 * max edge; otherwise one line is drawn.
 */
using System;

namespace Temcurve
{
    #region Breaker
    public partial class Breaker
    {
        #region GFPart
        /// <summary>
        /// Draws the GF curve for breaker idx from group-4 settings (I4, T4 and their tolerances).
        /// With lampvalid4 set, the curve follows GetDelayValue from the pickup current until the
        /// delay falls below the T4 setting, then runs flat. Without it, the curve is a plain step
        /// at the pickup current. Each curve ends with a flat segment at its T4-based time, drawn
        /// one Coordinate.Current.decade further right on screen. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        private void DrawGFPart(int idx)
        {
            float bCur = 0;
            try
            {
                float tmpCur;
                float tmpDelay;
                float tmpDelayTo;

                BreakerData data = m_arrDatas[idx];

                //2015-09-06 - draw proper curves of subtype 11, 12, 13 of Type1 Breakers
                if (data.type == 1 && (data.subtype == 11 || data.subtype == 12 || data.subtype == 13))
                {
                    // Type 1 breakers of subtypes 11 to 13 use the variant whose flat part ends at
                    // In[In_DI]. The return keeps a second curve from being drawn here.
                    DrawGFPartType1SubType11_13(idx);
                    return;
                }

                // Pickup currents below are percentages of this base. For example, I4[I4_DI] of 50
                // with a base of 400 gives a pickup of 200.
                bCur = GetBaseCurrentValue(data, 3);

                tmpCur = 0;
                tmpDelay = 0;
                tmpDelayTo = 0;

                // prop 3 makes GetDelayValue read the I4_DI and T4_DI setting indices.
                int prop = 3;

                //2015-09-30 - check DM checkbox for drawing the pick up curve
                if (data.data1.valid4 && data.data1.I4_DI >= 0 && data.data1.T4_DI >= 0)
                {
                    // Nothing is drawn unless valid4 is set and both the I4 and T4 indices are
                    // chosen. lampvalid4 selects a curve that follows GetDelayValue; otherwise
                    // only the flat pickup step is drawn.
                    if (data.data1.lampvalid4)
                    {
                        if (!data.bandType)
                        {
                            // The first point is at the pickup current and the top of the time
                            // axis, so the curve opens with a vertical line down to the delay
                            // curve.
                            tmpCur = bCur * data.data1.I4[data.data1.I4_DI] / 100;
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));

                            // Raises the current from pickup and adds a (current, delay) point
                            // while the delay stays at or above T4. The first current whose delay
                            // is below T4 is kept in tmpDelayTo and ends the loop; the flat T4
                            // segment starts there.
                            while (true)
                            {
                                tmpDelay = GetDelayValue(idx, tmpCur, prop, 0);

                                if (tmpDelay < data.data1.T4[data.data1.T4_DI])
                                {
                                    tmpDelayTo = tmpCur;
                                    break;
                                }

                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                    Coordinate.ConvertValueToScreenPos(tmpDelay, false));

                                tmpDelayTo = tmpCur;

                                // The step is 1% of the lower bound of the current's decade. For
                                // 250, floor(log10 250) is 2, so the step is 10^0 = 1. For 2500
                                // the step is 10. Each decade therefore gets about 900 points.
                                tmpCur += (float)Math.Pow(10, Math.Floor(Math.Log(tmpCur) / Math.Log(10)) - 2);
                            }

                            // make vertical line from 4phase graphic to 7phase graphic
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpDelayTo, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI], false));

                            // The flat segment ends at the end current's screen x plus
                            // Coordinate.Current.decade in screen units, not at a current value.
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpDelayTo, true) + Coordinate.Current.decade,
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI], false));
                        }

                        // In this branch the min edge treats Imin4 as a fraction. With base 400,
                        // I4 at 50% and Imin4 of 0.1, the start is 400 × 0.5 × 0.9 = 180. The stop
                        // threshold is T4 minus Tmins4.
                        if (data.bandType && (data.showType & 2) == 2)
                        {
                            tmpCur = bCur * (data.data1.I4[data.data1.I4_DI] / 100.0f) * (1 - data.data1.Imin4);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            while (true)
                            {
                                // ttype 1 asks GetDelayValue for the minimum delay curve.
                                tmpDelay = GetDelayValue(idx, tmpCur, prop, 1);
                                if (tmpDelay < data.data1.T4[data.data1.T4_DI] - data.data1.Tmins4)
                                {
                                    tmpDelayTo = tmpCur;
                                    break;
                                }

                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                    Coordinate.ConvertValueToScreenPos(tmpDelay, false));
                                tmpDelayTo = tmpCur;
                                tmpCur += (float)Math.Pow(10, Math.Floor(Math.Log(tmpCur) / Math.Log(10)) - 2);
                            }

                            // make vertical line from 4phase graphic to 7phase graphic
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpDelayTo, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] - data.data1.Tmins4, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpDelayTo, true) + Coordinate.Current.decade,
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] - data.data1.Tmins4, false));
                        }

                        // The max edge mirrors the min edge. It raises the pickup by the fraction
                        // Imax4, asks for ttype 2 delays, stops below T4 plus Tmaxs4, and passes
                        // true to AddPointToList.
                        if (data.bandType && (data.showType & 1) == 1)
                        {
                            tmpCur = bCur * data.data1.I4[data.data1.I4_DI] / 100 * (1 + data.data1.Imax4);
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));

                            while (true)
                            {
                                tmpDelay = GetDelayValue(idx, tmpCur, prop, 2);

                                if (tmpDelay < data.data1.T4[data.data1.T4_DI] + data.data1.Tmaxs4)
                                {
                                    tmpDelayTo = tmpCur;
                                    break;
                                }

                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpCur, true), Coordinate.ConvertValueToScreenPos(tmpDelay, false));
                                tmpDelayTo = tmpCur;

                                tmpCur += (float)Math.Pow(10, Math.Floor(Math.Log(tmpCur) / Math.Log(10)) - 2);
                            }

                            // make vertical line from 4phase graphic to 7phase graphic
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpDelayTo, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] + data.data1.Tmaxs4, false));

                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpDelayTo, true) + Coordinate.Current.decade,
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] + data.data1.Tmaxs4, false));
                        }
                    }
                    else
                    {
                        //2015-09-10 - draw every pick up curve.
                        if (!data.bandType)
                        {
                            // Without lampvalid4 the curve is a step. It falls vertically at the
                            // pickup from the top of the time axis to T4, then runs flat one
                            // decade offset to the right.
                            tmpCur = bCur * (data.data1.I4[data.data1.I4_DI] / 100.0f);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI], false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true) + Coordinate.Current.decade,
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI], false));
                        }

                        if (data.bandType && (data.showType & 2) == 2)
                        {
                            // Here the tolerances are percentages and Tlmins4 is divided by 1000.
                            // The min edge drops at the low pickup (1 − Ilmin4/100) and then runs
                            // flat past the high pickup (1 + Ilmax4/100). With base 400, I4 at 50%
                            // and both tolerances at 10, the drop is at 180 and the flat segment
                            // passes 220.
                            tmpCur = bCur * (data.data1.I4[data.data1.I4_DI] / 100.0f) * (1 - data.data1.Ilmin4 / 100.0f);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] - data.data1.Tlmins4 / 1000.0f, false));
                            tmpCur = bCur * (data.data1.I4[data.data1.I4_DI] / 100.0f) * (1 + data.data1.Ilmax4 / 100.0f);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] - data.data1.Tlmins4 / 1000.0f, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true) + Coordinate.Current.decade,
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] - data.data1.Tlmins4 / 1000.0f, false));
                        }

                        if (data.bandType && (data.showType & 1) == 1)
                        {
                            // The max edge drops at the high pickup to T4 plus Tlmaxs4/1000, then
                            // runs one decade offset right.
                            tmpCur = bCur * (data.data1.I4[data.data1.I4_DI] / 100.0f) * (1 + data.data1.Ilmax4 / 100.0f);
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] + data.data1.Tlmaxs4 / 1000.0f, false));
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpCur, true) + Coordinate.Current.decade,
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] + data.data1.Tlmaxs4 / 1000.0f, false));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is only logged, so the caller sees a normal return.
                LogUtils.Error(e);
            }
        }

        /// <summary>
        /// Same structure as DrawGFPart, used for type 1 subtypes 11 to 13. The delay loops here
        /// also stop once the current exceeds twice In[In_DI]. The flat part is drawn to In[In_DI]
        /// instead of a decade offset. In the lampvalid4 band edges, the tolerances are percentages
        /// with Tlmins4 or Tlmaxs4 divided by 1000. In DrawGFPart the same edges use Imin4 and
        /// Tmins4 directly.
        /// </summary>
        private void DrawGFPartType1SubType11_13(int idx)
        {
            float bCur = 0;
            try
            {
                float tmpCur;
                float tmpCur2;
                float tmpDelay;

                BreakerData data = m_arrDatas[idx];

                bCur = GetBaseCurrentValue(data, 3);

                tmpCur = 0;
                tmpCur2 = 0;
                tmpDelay = 0;

                // prop 3 selects the group-4 indices in GetDelayValue.
                int prop = 3;

                // The guard is the same as in DrawGFPart: nothing is drawn without valid4 and
                // chosen I4 and T4 indices.
                if (data.data1.valid4 && data.data1.I4_DI >= 0 && data.data1.T4_DI >= 0)
                {
                    if (data.data1.lampvalid4)
                    {
                        if (!data.bandType)
                        {
                            // The pickup is I4[I4_DI] percent of the group-3 base. The first point
                            // is at the top of the time axis.
                            tmpCur = bCur * data.data1.I4[data.data1.I4_DI] / 100;
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));

                            while (true)
                            {
                                // The loop stops on whichever comes first: a delay below T4, or a
                                // current past twice In. Either way tmpCur2 holds the current
                                // where the flat part begins. With In 100, the loop cannot go past
                                // about 200.
                                tmpDelay = GetDelayValue(idx, tmpCur, prop, 0);

                                if (tmpDelay < data.data1.T4[data.data1.T4_DI])
                                {
                                    tmpCur2 = tmpCur;
                                    break;
                                }

                                // stop once the current exceeds twice In
                                if (tmpCur > data.In[data.In_DI] * 2)
                                {
                                    tmpCur2 = tmpCur;
                                    break;
                                }

                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                    Coordinate.ConvertValueToScreenPos(tmpDelay, false));

                                tmpCur2 = tmpCur;
                                // The step is 1% of the current's decade lower bound, as in
                                // DrawGFPart.
                                tmpCur += (float)Math.Pow(10, Math.Floor(Math.Log(tmpCur) / Math.Log(10)) - 2);
                            }

                            // make vertical line from 4phase graphic to 7phase graphic		
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur2, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI], false));

                            // The flat segment at T4 runs from the loop's end current to
                            // In[In_DI].
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(data.In[data.In_DI], true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI], false));
                        }

                        if (data.bandType && (data.showType & 2) == 2)
                        {
                            tmpCur = bCur * (data.data1.I4[data.data1.I4_DI] / 100.0f) * (1 - data.data1.Ilmin4 / 100.0f);
                            // Threshold for the min edge: T4 lowered by Tlmins4/1000.
                            float TmpDelayForEndPoint = data.data1.T4[data.data1.T4_DI] - data.data1.Tlmins4 / 1000.0F;
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            while (true)
                            {
                                // ttype 1 gives the minimum delay for each step.
                                tmpDelay = GetDelayValue(idx, tmpCur, prop, 1);

                                if (tmpDelay < TmpDelayForEndPoint)
                                {
                                    tmpCur2 = tmpCur;
                                    break;
                                }

                                // stop once the current exceeds twice In
                                if (tmpCur > data.In[data.In_DI] * 2)
                                {
                                    tmpCur2 = tmpCur;
                                    break;
                                }

                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                    Coordinate.ConvertValueToScreenPos(tmpDelay, false));
                                tmpCur2 = tmpCur;
                                // The next current is 1% of the decade lower bound higher.
                                tmpCur += (float)Math.Pow(10, Math.Floor(Math.Log(tmpCur) / Math.Log(10)) - 2);
                            }

                            // make vertical line from 4phase graphic to 7phase graphic		
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(data.In[data.In_DI], true),
                                Coordinate.ConvertValueToScreenPos(tmpDelay, false));

                            // This point and the one before it both use tmpDelay, the last delay
                            // computed in the loop, not TmpDelayForEndPoint. The earlier point is
                            // at In[In_DI]; this one is at the loop's end current.
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur2, true),
                                Coordinate.ConvertValueToScreenPos(tmpDelay, false));
                        }

                        if (data.bandType && (data.showType & 1) == 1)
                        {
                            tmpCur = bCur * data.data1.I4[data.data1.I4_DI] / 100 * (1 + data.data1.Ilmax4 / 100.0f);
                            // Threshold for the max edge: T4 raised by Tlmaxs4/1000. The start
                            // current is raised by Ilmax4 percent.
                            float TmpDelayForEndPoint = data.data1.T4[data.data1.T4_DI] + data.data1.Tlmaxs4 / 1000.0f;
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            while (true)
                            {
                                // ttype 2 gives the maximum delay for each step.
                                tmpDelay = GetDelayValue(idx, tmpCur, prop, 2);

                                if (tmpDelay < TmpDelayForEndPoint)
                                {
                                    tmpCur2 = tmpCur;
                                    break;
                                }

                                // stop once the current exceeds twice In
                                if (tmpCur > data.In[data.In_DI] * 2)
                                {
                                    tmpCur2 = tmpCur;
                                    break;
                                }

                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                    Coordinate.ConvertValueToScreenPos(tmpDelay, false));

                                tmpCur2 = tmpCur;
                                tmpCur += (float)Math.Pow(10, Math.Floor(Math.Log(tmpCur) / Math.Log(10)) - 2);
                            }

                            // make vertical line from 4phase graphic to 7phase graphic		
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(data.In[data.In_DI], true),
                                Coordinate.ConvertValueToScreenPos(tmpDelay, false));

                            // As with the min edge, both closing points use the last loop delay,
                            // ending at the end current after In[In_DI].
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpCur2, true),
                                Coordinate.ConvertValueToScreenPos(tmpDelay, false));
                        }
                    }
                    else
                    {
                        //2015-09-10 - draw every pick up curve.
                        if (!data.bandType)
                        {
                            // The step without lampvalid4 drops at the pickup from the top of the
                            // time axis to T4, then runs flat to In[In_DI].
                            tmpCur = bCur * (data.data1.I4[data.data1.I4_DI] / 100.0f);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI], false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(data.In[data.In_DI], true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI], false));
                        }

                        if (data.bandType && (data.showType & 2) == 2)
                        {
                            // The min edge drops at the low pickup to T4 − Tlmins4/1000, steps
                            // across to the high pickup, then continues at that time to In[In_DI].
                            tmpCur = bCur * (data.data1.I4[data.data1.I4_DI] / 100.0f) * (1 - data.data1.Ilmin4 / 100.0f);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] - data.data1.Tlmins4 / 1000.0f, false));
                            tmpCur = bCur * (data.data1.I4[data.data1.I4_DI] / 100.0f) * (1 + data.data1.Ilmax4 / 100.0f);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] - data.data1.Tlmins4 / 1000.0f, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(data.In[data.In_DI], true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] - data.data1.Tlmins4 / 1000.0f, false));
                        }

                        if (data.bandType && (data.showType & 1) == 1)
                        {
                            // The max edge drops at the high pickup to T4 + Tlmaxs4/1000, then
                            // runs flat to In[In_DI].
                            tmpCur = bCur * (data.data1.I4[data.data1.I4_DI] / 100.0f) * (1 + data.data1.Ilmax4 / 100.0f);
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(tmpCur, true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] + data.data1.Tlmaxs4 / 1000.0f, false));
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(data.In[data.In_DI], true),
                                Coordinate.ConvertValueToScreenPos(data.data1.T4[data.data1.T4_DI] + data.data1.Tlmaxs4 / 1000.0f, false));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logged only; the exception does not reach the caller.
                LogUtils.Error(e);
            }
        }
        #endregion

        #region NonFormulated
        /// <summary>
        /// Draws a curve from stored point tables instead of a formula. Each table point's X is a
        /// percentage of the setting I1[row], which is itself a percentage of baseCur; its Y is
        /// used directly as the time. For example, baseCur 100, I1[row] 80 and X 300 give 100 × 0.8
        /// × 3 = 240. An optional cutoff CT3 clips the curve and drops it to the bottom of the time
        /// axis.
        /// </summary>
        private void DrawNonFormulated(int idx)
        {
            try
            {
                int n;
                int row;
                row = m_arrDatas[idx].data2.I1_DI;
                // A row of -1 means no I1 setting is chosen, and nothing is drawn.
                if (row == -1) return;

                float x, y;

                BreakerData data = m_arrDatas[idx];

                float ratio, baseCur, CT3;

                // rFrom of 0 falls back to a ratio of 1, so the division below never divides by
                // zero. For example, rTo 200 and rFrom 100 give a ratio of 2; with In 50, baseCur
                // becomes 100.
                if (data.rFrom == 0)
                    ratio = 1;
                else
                    ratio = data.rTo / data.rFrom;

                baseCur = data.In[data.In_DI] * ratio;

                // -1 means no cutoff. Each clipping test below checks CT3 > 0 first.
                CT3 = -1;

                if (data.data2.I3 != null && data.data2.I3_DI >= 0)
                {
                    // I3_Type 0 stores an absolute current, scaled by ratio. Any other type stores
                    // a multiple of baseCur, so I3 of 10 with baseCur 100 gives 1000.
                    if (data.data2.I3_Type == 0)
                        CT3 = data.data2.I3[data.data2.I3_DI] * ratio;
                    else
                        CT3 = baseCur * data.data2.I3[data.data2.I3_DI];
                }

                if (data.bandType)
                {
                    if ((data.showType & 2) == 2)//only min part
                    {
                        x = baseCur * (data.data2.I1[row] / 100) * (data.data2.minpoints[0, data.data2.mincount[0] - 1].X / 100);

                        // Draw Minimum Band
                        for (n = 0; n < data.data2.mincount[0]; n++)
                        {
                            // Each min-table X is a percentage applied on top of the I1[row]
                            // percentage.
                            x = baseCur * (data.data2.I1[row] / 100) * (data.data2.minpoints[0, n].X / 100);

                            // Once a point reaches the cutoff lowered by I3_mins percent (CT3 1000
                            // with I3_mins 10 gives 900), x is clipped there. The time there comes
                            // from GetCTValue_NonFormulated with n − 1. That call's last argument
                            // is 0 for min, 1 for max and 2 for mid, which differs from
                            // GetDelayValue's ttype. The curve then drops to
                            // Coordinate.Time.minValue and the loop ends.
                            if (CT3 > 0 && x >= CT3 * (1 - data.data2.I3_mins[data.data2.I3_DI] / 100))
                            {
                                x = CT3 * (1 - data.data2.I3_mins[data.data2.I3_DI] / 100);

                                y = GetCTValue_NonFormulated(idx, n - 1, x, true, 0);

                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(y, false));
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                                break; ;
                            }

                            y = data.data2.minpoints[0, n].Y;

                            // Later points join the curve directly. The first point is handled in
                            // the else branch.
                            if (n > 0)
                            {
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(y, false));
                                // The last table point drops to the bottom of the time axis,
                                // except for types 5 and 3 and for type 4 subtype 2.
                                if (n == data.data2.mincount[0] - 1 && data.type != 5 &&
                                    data.type != 3 && !(data.type == 4 && data.subtype == 2))
                                    AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                            }
                            else
                            {
                                // The first point starts with a vertical line from the top of the
                                // time axis, except for types 5 and 3. Type 4 subtype 2 still gets
                                // this line.
                                if (data.type != 5 && data.type != 3)
                                    AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(y, false));
                            }
                        }
                    }

                    if ((data.showType & 1) == 1)	// only max part
                    {
                        // Draw Maximum band
                        for (n = 0; n < data.data2.maxcount[0]; n++)
                        {
                            x = baseCur * (data.data2.I1[row] / 100) * (data.data2.maxpoints[0, n].X / 100);

                            // The max edge is clipped at CT3 raised by I3_maxs percent. It uses
                            // the max table, and its points pass true to AddPointToList.
                            if (CT3 > 0 && x >= CT3 * (1 + data.data2.I3_maxs[data.data2.I3_DI] / 100))
                            {
                                x = CT3 * (1 + data.data2.I3_maxs[data.data2.I3_DI] / 100);

                                // The last argument 1 selects the max table in
                                // GetCTValue_NonFormulated.
                                y = GetCTValue_NonFormulated(idx, n - 1, x, true, 1);

                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(y, false));
                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                                break; ;
                            }

                            y = data.data2.maxpoints[0, n].Y;

                            if (n > 0)
                            {
                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(y, false));
                                if (n == data.data2.maxcount[0] - 1 && data.type != 5 &&
                                    data.type != 3 && !(data.type == 4 && data.subtype == 2))
                                    AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                            }
                            else
                            {
                                if (data.type != 5 && data.type != 3)
                                    AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(y, false));
                            }
                        }
                    }
                }
                else	// Single line
                {
                    // Runs before the loop, which reads data.data2.midpoints and midcount from the
                    // same data passed by ref.
                    MakeMiddlePointArray(ref data);

                    for (n = 0; n < data.data2.midcount[0]; n++)
                    {
                        x = baseCur * (data.data2.I1[row] / 100) * (data.data2.midpoints[0, n].X / 100);

                        // The single line is clipped strictly above CT3 itself, with no tolerance.
                        // Its interpolation uses argument 2.
                        if (CT3 > 0 && x > CT3)
                        {
                            x = CT3;

                            y = GetCTValue_NonFormulated(idx, n - 1, x, true, 2);

                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(y, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                            break;
                        }

                        y = data.data2.midpoints[0, n].Y;

                        if (n > 0)
                        {
                            // The same first-point and last-point rules as the band edges apply to
                            // the single line.
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(y, false));
                            if (n == data.data2.midcount[0] - 1 && data.type != 5 &&
                                data.type != 3 && !(data.type == 4 && data.subtype == 2))
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
                        }
                        else
                        {
                            if (data.type != 5 && data.type != 3)
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(y, false));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logged only; any points added before the exception are not removed here.
                LogUtils.Error(e);
            }
        }
        #endregion

        #region Relay
        /// <summary>
        /// Draws the relay curve as a single line or as min/max band edges. Each is a delay curve
        /// from the start current CT2 to CT4, and for subtype 0 with valid1 it adds a flat part up
        /// to 100 x the start current. Errors are logged.
        /// </summary>
        private void DrawRelay(int idx)
        {
            try
            {
                bool bFirst;
                float X;
                float CT2;
                float CT4;
                float CTFlatEnd = 0.0f;
                float Y;
                float BaseCur;

                BreakerData data = m_arrDatas[idx];

                Y = 0;

                // Group 0 base current. Both the start current CT2 and CT4 scale with it.
                BaseCur = GetBaseCurrentValue(data, 0);

                /* Calculate CT points */
                /////////////////////////////////////////////////////////////////////

                if (data.subtype == 0)
                    CT2 = BaseCur * data.data1.I1[data.data1.I1_DI];
                else
                    CT2 = BaseCur * data.data1.I2[0];

                // For subtype 0, CT2 is BaseCur × I1[I1_DI] and CT4 is CT2 × T2[0]; for other
                // subtypes, CT2 is BaseCur × I2[0] and CT4 is BaseCur × T2[0]. For example,
                // BaseCur 100, I1 1.2 and T2[0] 20 give CT2 120, CT4 2400 and CTFlatEnd 12000.
                if (data.subtype == 0)
                    CT4 = BaseCur * data.data1.I1[data.data1.I1_DI] * data.data1.T2[0];
                else
                    CT4 = BaseCur * data.data1.T2[0];

                // CTFlatEnd, 100 x the start current, is the end of the flat part that follows CT4.
                if (data.subtype == 0)
                    CTFlatEnd = BaseCur * data.data1.I1[data.data1.I1_DI] * 100;
                /////////////////////////////////////////////////////////////////////

                /////////////////////////////////////////////////////////////////////
                // DM
                if (!data.bandType)
                {
                    // Single line: the loop starts at the start current CT2 with no tolerance.
                    X = CT2;

                    bFirst = true;
                    do
                    {
                        // prop 0 makes GetDelayValue use I1_DI and T1_DI. ttype 0 is the default
                        // curve.
                        Y = GetDelayValue(idx, X, 0, 0);

                        if (!bFirst)
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                        else
                        {
                            bFirst = false;
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                        }

                        // The step is 1% of the current decade's lower bound. From 120 the step is
                        // 1, and from 2400 it is 10.
                        X += (float)Math.Pow(10, Math.Floor(Math.Log(X) / Math.Log(10)) - 2);

                        // This is tested before the axis limit, so the last point sits exactly on
                        // CT4 when CT4 is reached. The point at CT2 is always added first, even
                        // when CT2 is already at or past CT4.
                        if (X >= CT4)
                        {
                            X = CT4;
                            Y = GetDelayValue(idx, X, 0, 0);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                            break;
                        }

                        // Clamps the curve at the right edge of the current axis when CT4 lies
                        // beyond it.
                        if (X >= Coordinate.Current.maxValue)
                        {
                            X = Coordinate.Current.maxValue;
                            Y = GetDelayValue(idx, X, 0, 0);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                            break;
                        }
                    } while (true);

                    // For IEC, from the point of (T2,Tx) to (I'max,Tx)
                    if (data.subtype == 0 && data.data1.valid1)
                    {
                        // The flat extension keeps the last Y and runs on to CTFlatEnd or the axis
                        // edge. Its final X may pass CTFlatEnd by up to one step.
                        do
                        {
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                            X += (float)Math.Pow(10, Math.Floor(Math.Log(X) / Math.Log(10)) - 2);

                            // The last point may lie up to one step past CTFlatEnd, since X is not
                            // clamped here.
                            if (X >= CTFlatEnd)
                            {
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                                break;
                            }

                            // The flat part also stops at the right edge of the current axis, and
                            // there X is clamped.
                            if (X >= Coordinate.Current.maxValue)
                            {
                                X = Coordinate.Current.maxValue;
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                                break;
                            }
                        } while (true);
                    }
                }
                /////////////////////////////////////////////////////////////////////

                // DMMIN
                /////////////////////////////////////////////////////////////////////
                if (data.bandType && (data.showType & 2) == 2)
                {
                    // Band edges scale the start current by the fraction f12[0] in both
                    // directions. CT4 and CTFlatEnd get no such scaling.
                    X = CT2 * (1 - data.data1.f12[0]);

                    // The min edge starts below CT2 but still ends at the unscaled CT4. Delays use
                    // ttype 1.
                    bFirst = true;
                    do
                    {
                        Y = GetDelayValue(idx, X, 0, 1);

                        if (!bFirst)
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                        else
                        {
                            bFirst = false;
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                        }

                        X += (float)Math.Pow(10, Math.Floor(Math.Log(X) / Math.Log(10)) - 2);

                        if (X >= CT4)
                        {
                            X = CT4;
                            Y = GetDelayValue(idx, X, 0, 1);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                            break;
                        }

                        if (X >= Coordinate.Current.maxValue)
                        {
                            X = Coordinate.Current.maxValue;
                            Y = GetDelayValue(idx, X, 0, 1);
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                            break;
                        }
                    } while (true);

                    // For IEC, from the point of (T2,Tx) to (I'max,Tx)
                    if (data.subtype == 0 && data.data1.valid1)
                    {
                        // Same flat extension as the single line, using the last min-edge delay
                        // and the unscaled CTFlatEnd.
                        do
                        {
                            AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                            X += (float)Math.Pow(10, Math.Floor(Math.Log(X) / Math.Log(10)) - 2);

                            if (X >= CTFlatEnd)
                            {
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                                break;
                            }

                            if (X >= Coordinate.Current.maxValue)
                            {
                                X = Coordinate.Current.maxValue;
                                AddPointToList(false, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                                break;
                            }
                        } while (true);
                    }
                }
                /////////////////////////////////////////////////////////////////////

                // DMMAX
                /////////////////////////////////////////////////////////////////////
                if (data.bandType && (data.showType & 1) == 1)
                {
                    // For example, CT2 120 with f12[0] 0.1 starts the max edge at 132; the min
                    // edge starts at 108.
                    X = CT2 * (1 + data.data1.f12[0]);

                    bFirst = true;
                    do
                    {
                        // ttype 2 gives the maximum delay. Every max-edge point passes true to
                        // AddPointToList.
                        Y = GetDelayValue(idx, X, 0, 2);

                        if (!bFirst)
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                        else
                        {
                            bFirst = false;
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                        }

                        X += (float)Math.Pow(10, Math.Floor(Math.Log(X) / Math.Log(10)) - 2);

                        if (X >= CT4)
                        {
                            X = CT4;
                            Y = GetDelayValue(idx, X, 0, 2);
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                            break;
                        }

                        if (X >= Coordinate.Current.maxValue)
                        {
                            X = Coordinate.Current.maxValue;
                            Y = GetDelayValue(idx, X, 0, 2);
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                            break;
                        }
                    } while (true);

                    // For IEC, from the point of (T2,Tx) to (I'max,Tx)
                    if (data.subtype == 0 && data.data1.valid1)
                    {
                        // Flat extension for the max edge, at the last max-edge delay.
                        do
                        {
                            AddPointToList(true, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                            X += (float)Math.Pow(10, Math.Floor(Math.Log(X) / Math.Log(10)) - 2);

                            if (X >= CTFlatEnd)
                            {
                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                                break;
                            }

                            if (X >= Coordinate.Current.maxValue)
                            {
                                X = Coordinate.Current.maxValue;
                                AddPointToList(true, Coordinate.ConvertValueToScreenPos(X, true), Coordinate.ConvertValueToScreenPos(Y, false));
                                break;
                            }
                        } while (true);
                    }
                }
                /////////////////////////////////////////////////////////////////////
            }
            catch (Exception e)
            {
                // Logged only; DrawRelay returns normally.
                LogUtils.Error(e);
            }
        }

        /// <summary>
        /// Maps prop to one group's setting-index pair and forwards to the six-argument overload.
        /// prop 0 uses I1_DI and T1_DI, 1 uses I2_DI and T2_DI, 2 uses I3_DI with time index 0, and
        /// 3 uses I4_DI and T4_DI. ttype is passed through unchanged.
        /// </summary>
        private float GetDelayValue(int index, float cur, int prop, int ttype)
        {
            try
            {
                switch (prop)
                {
                    case 0: return GetDelayValue(index, cur, prop, ttype,
                                                    m_arrDatas[index].data1.I1_DI, m_arrDatas[index].data1.T1_DI);

                    case 1: return GetDelayValue(index, cur, prop, ttype,
                                                    m_arrDatas[index].data1.I2_DI, m_arrDatas[index].data1.T2_DI);

                    case 2: return GetDelayValue(index, cur, prop, ttype,
                                                    m_arrDatas[index].data1.I3_DI, 0);

                    case 3: return GetDelayValue(index, cur, prop, ttype,
                                                    m_arrDatas[index].data1.I4_DI, m_arrDatas[index].data1.T4_DI);
                }
            }
            catch (Exception)
            { }

            // Any other prop, or an exception in the call, gives 0. In the GF loops a delay of 0
            // is below any positive threshold, so such a loop stops on its first pass.
            return 0;
        }

        //ttype : 0 is default, 1 is minimum, 2 is maximum
        #endregion
    }
    #endregion
}
