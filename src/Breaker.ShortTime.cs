/*
 * Adds the short-time section of one breaker's trip curve to the point lists through
 * AddPointToList. Every current and delay goes through Coordinate.ConvertValueToScreenPos, with
 * true for the current axis and false for the time axis. Type 1 breakers with subtypes 11 to 15 go
 * to their own drawers; every other breaker is drawn from data1's pickup index I2_DI and delay
 * index T2_DI. When lampvalid2 is false the section is a step at the pickup current; when it is
 * true the section is a slope traced in small current steps. Nominal, lower and upper lines are
 * drawn according to bandType and showType.
 */
using System;

namespace Temcurve
{
    public partial class Breaker
    {
        /// <summary>
        /// Draws entry idx of m_arrDatas. Any exception is only logged, and points already added
        /// before it stay in the lists.
        /// </summary>
        private void DrawShortTimePart(int idx)
        {
			float currentValue;
			float delayValue;
			float i;//baseCurrentValue
			float realI3CurrentValue = 0;
			try
			{
				BreakerData data = m_arrDatas[idx];
				
				// These subtypes return early, so none of the generic drawing below applies to
				// them.
				if (data.type == 1 && data.subtype >= 11 && data.subtype <= 13)
				{
					DrawShortTimePartType1SubType11_13(idx);
					return;
				}
				if (data.type == 1 && data.subtype >= 14 && data.subtype <= 15)
				{
					DrawShortTimePartType1SubType14_15(idx);
					return;
				}
				//获取基准值
				i = GetBaseCurrentValue(data, 1);
				// The effective I3 pickup current ends the short-time section whenever valid3 is
				// set.
				realI3CurrentValue = getRealI3Current(data, data.data1.I3_DI);
				// Nothing is drawn unless stage 2 is enabled and both indices are non-negative,
				// because a negative index would be out of range for I2 and T2.
				if (data.data1.valid2 && data.data1.I2_DI >= 0 && data.data1.T2_DI >= 0)
				{
					// Step form: each line gets two points at the same pickup current, a vertical
					// drop from the curve above down to the short-time delay.
					if (!data.data1.lampvalid2)
					{
						if (!data.bandType)
						{
							// I2 holds percentages of the base value, e.g. i = 100 and I2 = 800
							// give a pickup of 800.
							currentValue = i * (data.data1.I2[data.data1.I2_DI] / 100f);
							// With valid1 the drop starts where GetDelayValue in mode 0 crosses
							// this current; otherwise it starts at the top of the time axis.
							if (data.data1.valid1)
							{
								delayValue = GetDelayValue(idx, currentValue, 0, 0);
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(data.data1.T2[data.data1.T2_DI], false));
							}
							else
							{
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(data.data1.T2[data.data1.T2_DI], false));
							}
						}
						// Bit 2 of showType selects the lower tolerance line. Its pickup is cut by
						// Ilmin2 percent (800 with Ilmin2 = 10 gives 720), and its delay is cut by
						// Tlmins2 divided by 1000.
						if (data.bandType && (data.showType & 2) == 2)
						{
							currentValue = i * (data.data1.I2[data.data1.I2_DI] / 100f) * (1 - data.data1.Ilmin2 / 100f);
							if (data.data1.valid1)
							{
								delayValue = GetDelayValue(idx, currentValue, 0, 1);
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(data.data1.T2[data.data1.T2_DI] - data.data1.Tlmins2 / 1000f, false));
							}
							else
							{
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(data.data1.T2[data.data1.T2_DI] - data.data1.Tlmins2 / 1000f, false));
							}
						}
						// Bit 1 selects the upper tolerance line, raised by Ilmax2 percent and
						// Tlmaxs2 / 1000. Its points are passed with true as the first argument,
						// while nominal and lower points use false.
						if (data.bandType && (data.showType & 1) == 1)
						{
							currentValue = i * (data.data1.I2[data.data1.I2_DI] / 100f) * (1 + data.data1.Ilmax2 / 100f);
							if (data.data1.valid1)
							{
								delayValue = GetDelayValue(idx, currentValue, 0, 2);
								AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
								AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(data.data1.T2[data.data1.T2_DI] + data.data1.Tlmaxs2 / 1000f, false));
							}
							else
							{
								AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
								AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(data.data1.T2[data.data1.T2_DI] + data.data1.Tlmaxs2 / 1000f, false));
							}
						}
						// With stage 3 enabled, the flat run ends at the I3 pickup, which is
						// widened by Imin3 or Imax3 percent on the band lines.
						if (m_arrDatas[idx].data1.valid3)
						{
							if (!data.bandType)
							{
								delayValue = data.data1.T2[data.data1.T2_DI];
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(realI3CurrentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
							}
							if (data.bandType && (data.showType & 2) == 2)
							{
								delayValue = data.data1.T2[data.data1.T2_DI] - data.data1.Tlmins2 / 1000f;
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(realI3CurrentValue * (1 - data.data1.Imin3 / 100f), true), Coordinate.ConvertValueToScreenPos(delayValue, false));
							}
							if (data.bandType && (data.showType & 1) == 1)
							{
								delayValue = data.data1.T2[data.data1.T2_DI] + data.data1.Tlmaxs2 / 1000f;
								AddPointToList(true, Coordinate.ConvertValueToScreenPos(realI3CurrentValue * (1 + data.data1.Imax3 / 100f), true), Coordinate.ConvertValueToScreenPos(delayValue, false));
							}
						}
						else
						{
							// Without stage 3, the nominal line runs flat to the right end of the
							// current axis.
							if (!data.bandType)
							{
								currentValue = i * data.data1.I2[data.data1.I2_DI] / 100f;
								delayValue = data.data1.T2[data.data1.T2_DI];
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
							}
							if (data.bandType && (data.showType & 2) == 2)
							{
								currentValue = i * data.data1.I2[data.data1.I2_DI] / 100f * (1 - data.data1.Ilmin2 / 100f);
								delayValue = data.data1.T2[data.data1.T2_DI] - data.data1.Tlmins2 / 1000f;
								// The lower line gets two flat points: one at the upper-band
								// pickup current and one a further Current.decade screen units to
								// the right.
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(i * data.data1.I2[data.data1.I2_DI] / 100f * (1 + data.data1.Ilmax2 / 100f), true), Coordinate.ConvertValueToScreenPos(delayValue, false));
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(i * data.data1.I2[data.data1.I2_DI] / 100f * (1 + data.data1.Ilmax2 / 100f), true) + Coordinate.Current.decade, Coordinate.ConvertValueToScreenPos(delayValue, false));
							}
							if (data.bandType && (data.showType & 1) == 1)
							{
								currentValue = i * data.data1.I2[data.data1.I2_DI] / 100f * (1 + data.data1.Ilmax2 / 100f);
								delayValue = data.data1.T2[data.data1.T2_DI] + data.data1.Tlmaxs2 / 1000f;
								// The upper line ends one Current.decade in screen units past its
								// own pickup.
								AddPointToList(true, Coordinate.ConvertValueToScreenPos(i * data.data1.I2[data.data1.I2_DI] / 100f * (1 + data.data1.Ilmax2 / 100f), true) + Coordinate.Current.decade, Coordinate.ConvertValueToScreenPos(delayValue, false));
							}
						}
					}
					else
					{
						// Sloped form: the first point again comes from mode 0 or the top of the
						// axis, and later points follow GetDelayValue in mode 1.
						if (!data.bandType)
						{
							currentValue = i * data.data1.I2[data.data1.I2_DI] / 100f;

							if (data.data1.valid1)
							{
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(GetDelayValue(idx, currentValue, 0, 0), false));
							}
							else
							{
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
							}
							// This second point at the same current forms the vertical drop onto
							// the sloped curve.
							AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(GetDelayValue(idx, currentValue, 1, 0), false));

							// The loop has no count limit. It stops only at a break, so either the
							// delay has to fall to T2 or, with valid3, the current has to reach
							// the I3 pickup.
							while (true)
							{
								// The step is one hundredth of the current decade, which keeps
								// point spacing even on a log axis. For example, 350 gives
								// floor(log10 350) = 2 and a step of 10^0 = 1; from 1000 on, the
								// step is 10.
								currentValue += (float)Math.Pow(10, Math.Floor(Math.Log(currentValue) / Math.Log(10)) - 2);
								delayValue = GetDelayValue(idx, currentValue, 1, 0);
								if (!data.data1.valid3)
								{
									// Once the slope meets T2, the curve turns flat at T2 out to
									// the axis end.
									if (delayValue <= data.data1.T2[data.data1.T2_DI])
									{
										AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(data.data1.T2[data.data1.T2_DI], false));
										AddPointToList(false, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(data.data1.T2[data.data1.T2_DI], false));
										break;
									}
								}
								else if (delayValue <= data.data1.T2[data.data1.T2_DI])
								{
									AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(data.data1.T2[data.data1.T2_DI], false));
									AddPointToList(false, Coordinate.ConvertValueToScreenPos(realI3CurrentValue, true), Coordinate.ConvertValueToScreenPos(data.data1.T2[data.data1.T2_DI], false));
									break;
								}
								else if (currentValue >= realI3CurrentValue)
								{
									AddPointToList(false, Coordinate.ConvertValueToScreenPos(realI3CurrentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
									break;
								}
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
							}
						}
						// Floor for the sloped band lines: their delay is not plotted below this
						// value.
						float limitDelayValue;
						if (data.bandType && (data.showType & 2) == 2)
						{
							// The lower floor is T2 less Tmins2, and the lower pickup is scaled by
							// (1 - Imin2).
							limitDelayValue = data.data1.T2[data.data1.T2_DI] - data.data1.Tmins2;
							currentValue = i * (data.data1.I2[data.data1.I2_DI] / 100f) * (1 - data.data1.Imin2);
							if (data.data1.valid1)
							{
								delayValue = GetDelayValue(idx, currentValue, 0, 1);
								// Keeps the start point at or above the floor, e.g. a delay of
								// 0.05 with a floor of 0.08 is plotted at 0.08.
								if (delayValue >= limitDelayValue)
									AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
								else AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(limitDelayValue, false));
							}
							else
							{
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
							}
							// The first sloped point for the lower line uses band index 1 in
							// GetDelayValue, matching the 1 in the mode 0 call above.
							delayValue = GetDelayValue(idx, currentValue, 1, 1);
							AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
							while (true)
							{
								currentValue += (float)Math.Pow(10, Math.Floor(Math.Log(currentValue) / Math.Log(10)) - 2);
								delayValue = GetDelayValue(idx, currentValue, 1, 1);
								// These are the same three exits as the nominal loop, measured
								// against the floor and the lower I3 pickup.
								if (!data.data1.valid3)
								{
									if (delayValue <= limitDelayValue)
									{
										AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(limitDelayValue, false));
										AddPointToList(false, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(limitDelayValue, false));
										break;
									}
								}
								else if (delayValue <= limitDelayValue)
								{
									AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(limitDelayValue, false));
									AddPointToList(false, Coordinate.ConvertValueToScreenPos(realI3CurrentValue * (1 - data.data1.Imin3 / 100f), true), Coordinate.ConvertValueToScreenPos(limitDelayValue, false));
									break;
								}
								else if (currentValue >= realI3CurrentValue * (1 - data.data1.Imin3 / 100f))
								{
									currentValue = realI3CurrentValue * (1 - data.data1.Imin3 / 100f);
									delayValue = GetDelayValue(idx, currentValue, 1, 1);
									AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
									break;
								}
								AddPointToList(false, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
							}
						}
						// The upper line mirrors the lower one, using band index 2, floor T2 plus
						// Tmaxs2, pickup scale (1 + Imax2), and true as the first argument of
						// every point.
						if (data.bandType && (data.showType & 1) == 1)
						{
							limitDelayValue = data.data1.T2[data.data1.T2_DI] + data.data1.Tmaxs2;
							currentValue = i * (data.data1.I2[data.data1.I2_DI] / 100f) * (1 + data.data1.Imax2);
							if (data.data1.valid1)
							{
								delayValue = GetDelayValue(idx, currentValue, 0, 2);
								if (delayValue >= limitDelayValue)
									AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
								else AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(limitDelayValue, false));
							}
							else
							{
								AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
							}
							delayValue = GetDelayValue(idx, currentValue, 1, 2);
							AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
							while (true)
							{
								currentValue += (float)Math.Pow(10, Math.Floor(Math.Log(currentValue) / Math.Log(10)) - 2);
								delayValue = GetDelayValue(idx, currentValue, 1, 2);
								// The same exits apply, against the upper floor and the I3 pickup
								// raised by Imax3 percent.
								if (!data.data1.valid3)
								{
									if (delayValue <= limitDelayValue)
									{
										AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(limitDelayValue, false));
										AddPointToList(true, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(limitDelayValue, false));
										break;
									}
								}
								else if (delayValue <= limitDelayValue)
								{
									AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(limitDelayValue, false));
									AddPointToList(true, Coordinate.ConvertValueToScreenPos(realI3CurrentValue * (1 + data.data1.Imax3 / 100f), true), Coordinate.ConvertValueToScreenPos(limitDelayValue, false));
									break;
								}
								else if (currentValue >= realI3CurrentValue * (1 + data.data1.Imax3 / 100f))
								{
									currentValue = realI3CurrentValue * (1 + data.data1.Imax3 / 100f);
									delayValue = GetDelayValue(idx, currentValue, 1, 2);
									AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
									break;
								}
								AddPointToList(true, Coordinate.ConvertValueToScreenPos(currentValue, true), Coordinate.ConvertValueToScreenPos(delayValue, false));
							}
						}
					}
				}
			}
			catch (Exception e) { LogUtils.Error(e); };
		}
	}
}
