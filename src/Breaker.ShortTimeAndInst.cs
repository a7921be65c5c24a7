/*
 * Builds the screen-space point lists for a breaker trip curve: the short-time segment for type 1,
 * subtypes 11 to 13, and the instantaneous segment. Each method reads the BreakerData at idx in
 * m_arrDatas and works out currents and delays with GetDelayValue. It maps the current axis with
 * ConvertValueToScreenPos(..., true) and the time axis with ConvertValueToScreenPos(..., false),
 * then appends each point through AddPointToList. That first argument is false for the plain curve
 * and the bit-2 band, and true for the bit-1 band. DrawInstPart picks the instantaneous routine by
 * type and subtype. The short-time routine sets the band time offsets Tmins2 and Tmaxs2 on d.data1
 * before reading them. Any exception is logged and swallowed, so points added before a failure
 * stay in the list.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Temcurve
{
	public partial class Breaker
	{
		/// <summary>
		/// Draws the short-time part of the curve. The definite-time case (lampvalid2 false) drops
		/// from the long-time curve to the T2 plateau and runs across to the instantaneous pickup
		/// or the axis edge. The inverse-time case (lampvalid2 true) sweeps the current upward in
		/// small steps from the I2 pickup until the delay meets T2 or the instantaneous pickup. In
		/// every GetDelayValue call, the third argument is 0 for the long-time delay and 1 for the
		/// short-time delay. The fourth is 0, 1 or 2 for the plain curve, the bit-2 band and the
		/// bit-1 band.
		/// </summary>
		private void DrawShortTimePartType1SubType11_13(int idx)
		{
			try
			{
				BreakerData d = this.m_arrDatas[idx];
				float baseCurrent = (float)GetBaseCurrentValue(d, 1);
				// Every I2 percentage below is applied to Ir: with Ir = 100 and I2 = 300, the
				// short-time pickup x is 300.
				baseCurrent = d.data1.Ir;
				// The instantaneous pickup current is the right-hand end of the short-time curve
				// whenever an instantaneous or long-time setting is active.
				float realI3Current = getRealI3Current(d, d.data1.I3_DI);
				// Sets the band time offsets from the selected T2. A T2 of exactly 0.05f gives a
				// band of ±0.03. Any other T2, or no T2 selection, gives 0.02 below and 0.05
				// above: T2 = 0.1 yields a lower band at 0.08 and an upper band at 0.15. The T2_DI
				// >= 0 test comes first so the array is not indexed with -1.
				if (d.data1.T2_DI >= 0 && d.data1.T2[d.data1.T2_DI] == 0.05f)
				{
					d.data1.Tmins2 = 0.03f;
					d.data1.Tmaxs2 = 0.03f;
				}
				else
				{
					d.data1.Tmins2 = 0.02f;
					d.data1.Tmaxs2 = 0.05f;
				}
				// Short-time must be enabled and both the I2 and T2 selections must exist;
				// otherwise no short-time points are added.
				if (d.data1.valid2 && d.data1.I2_DI >= 0 && d.data1.T2_DI >= 0)
				{
					// Definite-time branch: the delay is the fixed T2, with no current dependence.
					if (!d.data1.lampvalid2)
					{
						if (!d.bandType)
						{
							// With long-time enabled, the curve comes down the long-time
							// characteristic at x. The point at the long-time delay is kept only
							// when it lies above T2, so the next point forms a vertical drop to
							// the T2 plateau. Without long-time, the drop starts from the top of
							// the time axis.
							float x = baseCurrent * (d.data1.I2[d.data1.I2_DI] / 100f);
							if (d.data1.valid1)
							{
								float delay = this.GetDelayValue(idx, x, 0, 0);
								if (delay > d.data1.T2[d.data1.T2_DI])
								{
									this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(delay, false));
								}
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(d.data1.T2[d.data1.T2_DI], false));
							}
							else
							{
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(d.data1.T2[d.data1.T2_DI], false));
							}
						}
						if (d.bandType && (d.showType & 2) == 2)
						{
							// The bit-2 band lowers the pickup by Ilmin2 percent and the time by
							// Tmins2. With x = 300 and Ilmin2 = 10, the band starts at 270 and at
							// T2 − Tmins2.
							float x = baseCurrent * (d.data1.I2[d.data1.I2_DI] / 100f) * (1f - d.data1.Ilmin2 / 100f);
							float delay = this.GetDelayValue(idx, x, 0, 1);
							if (d.data1.valid1)
							{
								if (delay > d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2)
								{
									this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(delay, false));
								}
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2, false));
							}
							else
							{
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2, false));
							}
						}
						if (d.bandType && (d.showType & 1) == 1)
						{
							// The bit-1 band raises the pickup by Ilmax2 percent and the time by
							// Tmaxs2, and these points are appended with the first argument true.
							float x = baseCurrent * (d.data1.I2[d.data1.I2_DI] / 100f) * (1f + d.data1.Ilmax2 / 100f);
							if (d.data1.valid1)
							{
								float delay = this.GetDelayValue(idx, x, 0, 2);
								if (delay > d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2)
								{
									this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(delay, false));
								}
								else
								{
									// When the long-time delay is not above the upper plateau, the
									// first upper point is placed at the lower-band pickup
									// current. Together with the next point, this makes a
									// horizontal run at T2 + Tmaxs2 out to x.
									this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(baseCurrent * (d.data1.I2[d.data1.I2_DI] / 100f) * (1f - d.data1.Ilmin2 / 100f), true), Coordinate.ConvertValueToScreenPos(d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2, false));
								}
								this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2, false));
							}
							else
							{
								this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
								this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2, false));
							}
						}
						// Ends the plateau. With instantaneous enabled, it stops at the I3 pickup,
						// reduced by Imin3 percent or raised by Imax3 percent for the bands, where
						// DrawInstPart continues the curve downward.
						if (this.m_arrDatas[idx].data1.valid3)
						{
							if (!d.bandType)
							{
								float delay = d.data1.T2[d.data1.T2_DI];
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(realI3Current, true), Coordinate.ConvertValueToScreenPos(delay, false));
							}
							if (d.bandType && (d.showType & 2) == 2)
							{
								float delay = d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2;
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(realI3Current * (1f - d.data1.Imin3 / 100f), true), Coordinate.ConvertValueToScreenPos(delay, false));
							}
							if (d.bandType && (d.showType & 1) == 1)
							{
								float delay = d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2;
								this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(realI3Current * (1f + d.data1.Imax3 / 100f), true), Coordinate.ConvertValueToScreenPos(delay, false));
							}
						}
						else
						{
							// Without instantaneous, the plain plateau runs to the right edge of
							// the current axis.
							if (!d.bandType)
							{
								float delay = d.data1.T2[d.data1.T2_DI];
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(delay, false));
							}
							if (d.bandType && (d.showType & 2) == 2)
							{
								float delay = d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2;
								// Both band plateaus run to the bit-1 band pickup current.
								// Coordinate.Current.decade is then added to the screen position,
								// not to the current, so the line extends one decade further on
								// screen.
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(baseCurrent * d.data1.I2[d.data1.I2_DI] / 100f * (1f + d.data1.Ilmax2 / 100f), true), Coordinate.ConvertValueToScreenPos(delay, false));
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(baseCurrent * d.data1.I2[d.data1.I2_DI] / 100f * (1f + d.data1.Ilmax2 / 100f), true) + Coordinate.Current.decade, Coordinate.ConvertValueToScreenPos(delay, false));
							}
							if (d.bandType && (d.showType & 1) == 1)
							{
								float delay = d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2;
								this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(baseCurrent * d.data1.I2[d.data1.I2_DI] / 100f * (1f + d.data1.Ilmax2 / 100f), true) + Coordinate.Current.decade, Coordinate.ConvertValueToScreenPos(delay, false));
							}
						}
					}
					else
					{
						// Inverse-time branch: the plain curve is traced point by point. At each
						// current, the delay comes from the short-time characteristic and is
						// bounded by the long-time delay and by T2.
						if (!d.bandType)
						{
							float x = baseCurrent * d.data1.I2[d.data1.I2_DI] / 100f;
							if (d.data1.valid1)
							{
								float longDelay = this.GetDelayValue(idx, x, 0, 0);
								// Both alternatives reduce to longDelay <= T2, so the long-time
								// point at the pickup is added only when it lies above T2.
								if (!((!d.data1.lampvalid2 && longDelay <= d.data1.T2[d.data1.T2_DI]) || (d.data1.lampvalid2 && longDelay <= d.data1.T2[d.data1.T2_DI])))
								{
									this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(longDelay, false));
								}
							}
							else
							{
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
							}
							// The delay is the smaller of the short-time and long-time delays, but
							// never below T2 when long-time wins. With T2 = 0.2: short 0.8 and
							// long 0.5 give 0.5; short 0.8 and long 0.1 give 0.2; short 0.3 and
							// long 0.5 give 0.3, which is not clamped.
							float shortDelay = this.GetDelayValue(idx, x, 1, 0);
							float delay = shortDelay;
							if (d.data1.valid1)
							{
								float longDelay = this.GetDelayValue(idx, x, 0, 0);
								if (shortDelay > longDelay && longDelay >= d.data1.T2[d.data1.T2_DI])
								{
									delay = longDelay;
								}
								else if (shortDelay > longDelay && longDelay < d.data1.T2[d.data1.T2_DI])
								{
									delay = d.data1.T2[d.data1.T2_DI];
								}
								else
								{
									delay = shortDelay;
								}
							}
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(delay, false));
							// This loop ends only through a break: an infinite current, the delay
							// reaching T2, or x passing the instantaneous pickup.
							while (true)
							{
								// The step is 1% of the current decade of x. For x = 250,
								// floor(log10 250) = 2 gives a step of 1; for x = 1000 the step is
								// 10. This gives roughly 90 to 900 samples per decade for a
								// positive x.
								x += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(x) / Math.Log(10.0)) - 2);
								// Guards against x growing without limit when none of the later
								// stop conditions is met.
								if (float.IsInfinity(x))
								{
									break;
								}
								shortDelay = this.GetDelayValue(idx, x, 1, 0);
								delay = shortDelay;
								if (d.data1.valid1)
								{
									float longDelay = this.GetDelayValue(idx, x, 0, 0);
									if (shortDelay > longDelay && longDelay >= d.data1.T2[d.data1.T2_DI])
									{
										delay = longDelay;
									}
									else if (shortDelay > longDelay && longDelay < d.data1.T2[d.data1.T2_DI])
									{
										delay = d.data1.T2[d.data1.T2_DI];
									}
									else
									{
										delay = shortDelay;
									}
								}
								// With long-time enabled, the sweep stops at the first x at or
								// past the instantaneous pickup. The last point is pinned to
								// realI3Current but uses the delay computed at that overshooting
								// x.
								if (d.data1.valid1)
								{
									if (x >= realI3Current)
									{
										this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(realI3Current, true), Coordinate.ConvertValueToScreenPos(delay, false));
										break;
									}
								}
								else
								{
									// Without long-time or instantaneous, the sweep stops once the
									// delay falls to T2. The curve then runs flat at T2 to the
									// right edge of the axis.
									if (!d.data1.valid3)
									{
										if (delay <= d.data1.T2[d.data1.T2_DI])
										{
											this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(d.data1.T2[d.data1.T2_DI], false));
											this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(d.data1.T2[d.data1.T2_DI], false));
											break;
										}
									}
									else
									{
										// Without long-time but with instantaneous, the curve
										// either flattens at T2 up to the I3 pickup or, if the
										// pickup comes first, ends there with the current delay.
										if (delay <= d.data1.T2[d.data1.T2_DI])
										{
											this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(d.data1.T2[d.data1.T2_DI], false));
											this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(realI3Current, true), Coordinate.ConvertValueToScreenPos(d.data1.T2[d.data1.T2_DI], false));
											break;
										}
										if (x >= realI3Current)
										{
											this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(realI3Current, true), Coordinate.ConvertValueToScreenPos(delay, false));
											break;
										}
									}
								}
								// Regular sample point for this step; it is reached only when no
								// stop condition fired.
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(delay, false));
							}
						}
						// Inverse-time trace for the bit-2 band. It follows the plain trace but
						// uses band index 1, the floor T2 − Tmins2, and the lowered I3 pickup as
						// the end point.
						if (d.bandType && (d.showType & 2) == 2)
						{
							float minBandTime = d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2;
							// Imin2 multiplies the pickup as a fraction, not as a percentage: 0.1
							// gives 90% of the I2 pickup.
							float x = baseCurrent * (d.data1.I2[d.data1.I2_DI] / 100f) * (1f - d.data1.Imin2);
							if (d.data1.valid1)
							{
								float delay = this.GetDelayValue(idx, x, 0, 1);
								// The starting point sits on the long-time band delay if that is
								// at or above the floor; otherwise it sits on the floor itself.
								if (delay >= minBandTime)
								{
									this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(delay, false));
								}
								else
								{
									this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(minBandTime, false));
								}
							}
							else
							{
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
							}
							float shortDelay = this.GetDelayValue(idx, x, 1, 1);
							float bandDelay = shortDelay;
							if (d.data1.valid1)
							{
								float longDelay = this.GetDelayValue(idx, x, 0, 1);
								// Same choice as in the plain trace, with the band floor: a
								// long-time delay below T2 − Tmins2 is raised to the floor when it
								// is smaller than the short-time delay.
								if (shortDelay > longDelay && longDelay >= d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2)
								{
									bandDelay = longDelay;
								}
								else if (shortDelay > longDelay && longDelay < d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2)
								{
									bandDelay = d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2;
								}
								else
								{
									bandDelay = shortDelay;
								}
							}
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(bandDelay, false));
							// Unlike the plain trace, this loop has no infinity check. It relies
							// on the band floor or the lowered I3 pickup being reached.
							while (true)
							{
								x += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(x) / Math.Log(10.0)) - 2);
								shortDelay = this.GetDelayValue(idx, x, 1, 1);
								bandDelay = shortDelay;
								if (d.data1.valid1)
								{
									float longDelay = this.GetDelayValue(idx, x, 0, 1);
									if (shortDelay > longDelay && longDelay >= d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2)
									{
										bandDelay = longDelay;
									}
									else if (shortDelay > longDelay && longDelay < d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2)
									{
										bandDelay = d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2;
									}
									else
									{
										bandDelay = shortDelay;
									}
								}
								if (d.data1.valid1)
								{
									// On passing the lowered I3 pickup, x is snapped back to that
									// current and the delay is recomputed there. The band
									// therefore ends exactly at the pickup with a matching delay.
									if (x >= realI3Current * (1f - d.data1.Imin3 / 100f))
									{
										x = realI3Current * (1f - d.data1.Imin3 / 100f);
										shortDelay = this.GetDelayValue(idx, x, 1, 1);
										bandDelay = shortDelay;
										if (d.data1.valid1)
										{
											float longDelay = this.GetDelayValue(idx, x, 0, 1);
											if (shortDelay > longDelay && longDelay >= d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2)
											{
												bandDelay = longDelay;
											}
											else if (shortDelay > longDelay && longDelay < d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2)
											{
												bandDelay = d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2;
											}
											else
											{
												bandDelay = shortDelay;
											}
										}
										this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(bandDelay, false));
										break;
									}
								}
								else
								{
									// Without long-time, the band flattens at the floor either to
									// the axis edge (no instantaneous) or to the lowered I3
									// pickup.
									if (!d.data1.valid3)
									{
										if (bandDelay <= minBandTime)
										{
											this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(minBandTime, false));
											this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(minBandTime, false));
											break;
										}
									}
									else
									{
										if (bandDelay <= minBandTime)
										{
											this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(minBandTime, false));
											this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(realI3Current * (1f - d.data1.Imin3 / 100f), true), Coordinate.ConvertValueToScreenPos(minBandTime, false));
											break;
										}
										// Snaps to the lowered I3 pickup as in the long-time case
										// when the sweep passes it before reaching the floor.
										if (x >= realI3Current * (1f - d.data1.Imin3 / 100f))
										{
											x = realI3Current * (1f - d.data1.Imin3 / 100f);
											shortDelay = this.GetDelayValue(idx, x, 1, 1);
											bandDelay = shortDelay;
											if (d.data1.valid1)
											{
												float longDelay = this.GetDelayValue(idx, x, 0, 1);
												if (shortDelay > longDelay && longDelay >= d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2)
												{
													bandDelay = longDelay;
												}
												else if (shortDelay > longDelay && longDelay < d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2)
												{
													bandDelay = d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2;
												}
												else
												{
													bandDelay = shortDelay;
												}
											}
											this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(bandDelay, false));
											break;
										}
									}
								}
								this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(bandDelay, false));
							}
						}
						// Inverse-time trace for the bit-1 band. It mirrors the bit-2 trace with
						// band index 2, the level T2 + Tmaxs2, the raised I3 pickup, and points
						// appended with the first argument true.
						if (d.bandType && (d.showType & 1) == 1)
						{
							float maxBandTime = d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2;
							// Imax2 is applied as a fraction: 0.2 starts the band at 120% of the
							// I2 pickup.
							float x = baseCurrent * (d.data1.I2[d.data1.I2_DI] / 100f) * (1f + d.data1.Imax2);
							if (d.data1.valid1)
							{
								float delay = this.GetDelayValue(idx, x, 0, 2);
								if (delay >= maxBandTime)
								{
									this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(delay, false));
								}
								else
								{
									this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(maxBandTime, false));
								}
							}
							else
							{
								this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
							}
							float shortDelay = this.GetDelayValue(idx, x, 1, 2);
							float bandDelay = shortDelay;
							if (d.data1.valid1)
							{
								float longDelay = this.GetDelayValue(idx, x, 0, 2);
								// A long-time delay below T2 + Tmaxs2 is raised to that level when
								// it is smaller than the short-time delay; otherwise the smaller
								// delay is used.
								if (shortDelay > longDelay && longDelay >= d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2)
								{
									bandDelay = longDelay;
								}
								else if (shortDelay > longDelay && longDelay < d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2)
								{
									bandDelay = d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2;
								}
								else
								{
									bandDelay = shortDelay;
								}
							}
							this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(bandDelay, false));
							while (true)
							{
								x += (float)Math.Pow(10.0, (int)Math.Floor(Math.Log(x) / Math.Log(10.0)) - 2);
								shortDelay = this.GetDelayValue(idx, x, 1, 2);
								bandDelay = shortDelay;
								if (d.data1.valid1)
								{
									float longDelay = this.GetDelayValue(idx, x, 0, 2);
									if (shortDelay > longDelay && longDelay >= d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2)
									{
										bandDelay = longDelay;
									}
									else if (shortDelay > longDelay && longDelay < d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2)
									{
										bandDelay = d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2;
									}
									else
									{
										bandDelay = shortDelay;
									}
								}
								if (d.data1.valid1)
								{
									// On passing the raised I3 pickup, x is snapped to it and the
									// delay recomputed, so the upper band ends exactly at that
									// current.
									if (x >= realI3Current * (1f + d.data1.Imax3 / 100f))
									{
										x = realI3Current * (1f + d.data1.Imax3 / 100f);
										shortDelay = this.GetDelayValue(idx, x, 1, 2);
										bandDelay = shortDelay;
										if (d.data1.valid1)
										{
											float longDelay = this.GetDelayValue(idx, x, 0, 2);
											if (shortDelay > longDelay && longDelay >= d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2)
											{
												bandDelay = longDelay;
											}
											else if (shortDelay > longDelay && longDelay < d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2)
											{
												bandDelay = d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2;
											}
											else
											{
												bandDelay = shortDelay;
											}
										}
										this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(bandDelay, false));
										break;
									}
								}
								else
								{
									// Without long-time, the upper band flattens at T2 + Tmaxs2 to
									// the axis edge, or to the raised I3 pickup when instantaneous
									// is enabled.
									if (!d.data1.valid3)
									{
										if (bandDelay <= maxBandTime)
										{
											this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(maxBandTime, false));
											this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(Coordinate.Current.maxValue, true), Coordinate.ConvertValueToScreenPos(maxBandTime, false));
											break;
										}
									}
									else
									{
										if (bandDelay <= maxBandTime)
										{
											this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(maxBandTime, false));
											this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(realI3Current * (1f + d.data1.Imax3 / 100f), true), Coordinate.ConvertValueToScreenPos(maxBandTime, false));
											break;
										}
										if (x >= realI3Current * (1f + d.data1.Imax3 / 100f))
										{
											x = realI3Current * (1f + d.data1.Imax3 / 100f);
											shortDelay = this.GetDelayValue(idx, x, 1, 2);
											bandDelay = shortDelay;
											if (d.data1.valid1)
											{
												float longDelay = this.GetDelayValue(idx, x, 0, 2);
												if (shortDelay > longDelay && longDelay >= d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2)
												{
													bandDelay = longDelay;
												}
												else if (shortDelay > longDelay && longDelay < d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2)
												{
													bandDelay = d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2;
												}
												else
												{
													bandDelay = shortDelay;
												}
											}
											this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(bandDelay, false));
											break;
										}
									}
								}
								this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(bandDelay, false));
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				// Errors are logged and not rethrown; any points already appended stay in the
				// point lists.
				LogUtils.Error(exception);
			}
		}
		/// <summary>
		/// Draws the instantaneous part as vertical lines at the I3 pickup, one for the plain curve
		/// and one for each band. Each line runs from the delay where the upper curve meets that
		/// current down to the bottom of the time axis. Type 1, subtypes 11 to 17, are handed to
		/// their own routines.
		/// </summary>
		private void DrawInstPart(int idx)
		{
			try
			{
				BreakerData d = this.m_arrDatas[idx];
				// The subtype ranges are checked before the generic case, so those breakers never
				// use the generic drawing below.
				if (d.type == 1 && d.subtype >= 11 && d.subtype <= 13)
				{
					this.DrawInstPartType1SubType11_13(idx);
				}
				else if (d.type == 1 && d.subtype >= 14 && d.subtype <= 17)
				{
					this.DrawInstPartType1SubType14_17(idx);
				}
				else if (d.data1.valid3 && d.data1.I3_DI >= 0)
				{
					if (!d.bandType)
					{
						float current = getRealI3Current(d, d.data1.I3_DI);
						// The top of the vertical line comes from the curve to its left. If
						// short-time is enabled, it is T2, or the short-time inverse delay when
						// lampvalid2 is true. Otherwise it is the long-time delay, or the top of
						// the time axis when neither applies.
						if (d.data1.valid2)
						{
							float delay;
							if (d.data1.lampvalid2)
							{
								delay = this.GetDelayValue(idx, current, 1, 0);
							}
							else
							{
								delay = d.data1.T2[d.data1.T2_DI];
							}
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
						else if (d.data1.valid1)
						{
							float delay = this.GetDelayValue(idx, current, 0, 0);
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
						else
						{
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
					}
					if (d.bandType && (d.showType & 2) == 2)
					{
						// The bit-2 band line is at the I3 pickup lowered by Imin3 percent, topped
						// at the lower band level T2 − Tmins2 as currently set on d.data1.
						float current = getRealI3Current(d, d.data1.I3_DI) * (1f - d.data1.Imin3 / 100f);
						if (d.data1.valid2)
						{
							float delay;
							if (d.data1.lampvalid2)
							{
								delay = this.GetDelayValue(idx, current, 1, 1);
							}
							else
							{
								delay = d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2;
							}
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
						else if (d.data1.valid1)
						{
							float delay = this.GetDelayValue(idx, current, 0, 1);
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
						else
						{
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
					}
					if (d.bandType && (d.showType & 1) == 1)
					{
						// The bit-1 band line is at the I3 pickup raised by Imax3 percent, topped
						// at T2 + Tmaxs2 or the matching band delay.
						float x = getRealI3Current(d, d.data1.I3_DI) * (1f + d.data1.Imax3 / 100f);
						if (d.data1.valid2)
						{
							float delay;
							if (d.data1.lampvalid2)
							{
								delay = this.GetDelayValue(idx, x, 1, 2);
							}
							else
							{
								delay = d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2;
							}
							this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
							return;
						}
						if (d.data1.valid1)
						{
							float delay = this.GetDelayValue(idx, x, 0, 2);
							this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
							return;
						}
						this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
						this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
					}
				}
			}
			catch (Exception exception)
			{
				LogUtils.Error(exception);
			}
		}
		/// <summary>
		/// Instantaneous drawing for type 1, subtypes 11 to 13. It differs from the generic case in
		/// two ways. In inverse-time mode, the top of each line is the smaller of the short-time
		/// and long-time delays. Before the band lines are drawn, it sets Tmins2 and Tmaxs2 from T2
		/// with the same rule the short-time routine uses. The lines then meet the band plateaus
		/// drawn there.
		/// </summary>
		private void DrawInstPartType1SubType11_13(int idx)
		{
			try
			{
				BreakerData d = this.m_arrDatas[idx];
				if (d.data1.valid3 && d.data1.I3_DI >= 0)
				{
					if (!d.bandType)
					{
						float current = getRealI3Current(d, d.data1.I3_DI);
						if (d.data1.valid2)
						{
							float delay;
							if (d.data1.lampvalid2)
							{
								delay = this.GetDelayValue(idx, current, 1, 0);
								if (d.data1.valid1)
								{
									float longDelay = this.GetDelayValue(idx, current, 0, 0);
									// Takes the smaller delay with no T2 floor: short 0.4 and long
									// 0.25 give 0.25.
									if (delay > longDelay)
									{
										delay = longDelay;
									}
								}
							}
							else
							{
								delay = d.data1.T2[d.data1.T2_DI];
							}
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
						else if (d.data1.valid1)
						{
							float delay = this.GetDelayValue(idx, current, 0, 0);
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
						else
						{
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
					}
					if (d.bandType && (d.showType & 2) == 2)
					{
						float current = getRealI3Current(d, d.data1.I3_DI) * (1f - d.data1.Imin3 / 100f);
						if (d.data1.valid2)
						{
							// T2 = 0.05 gives a lower offset of 0.03 and any other T2 gives 0.02,
							// so the band line starts at the same level as the lower short-time
							// plateau.
							if (d.data1.T2[d.data1.T2_DI] == 0.05f)
							{
								d.data1.Tmins2 = 0.03f;
							}
							else
							{
								d.data1.Tmins2 = 0.02f;
							}
							float delay;
							if (d.data1.lampvalid2)
							{
								delay = this.GetDelayValue(idx, current, 1, 1);
								if (d.data1.valid1)
								{
									float longDelay = this.GetDelayValue(idx, current, 0, 1);
									if (delay > longDelay)
									{
										delay = longDelay;
									}
								}
							}
							else
							{
								delay = d.data1.T2[d.data1.T2_DI] - d.data1.Tmins2;
							}
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
						else if (d.data1.valid1)
						{
							float delay = this.GetDelayValue(idx, current, 0, 1);
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
						else
						{
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
							this.AddPointToList(false, Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
						}
					}
					if (d.bandType && (d.showType & 1) == 1)
					{
						float x = getRealI3Current(d, d.data1.I3_DI) * (1f + d.data1.Imax3 / 100f);
						if (d.data1.valid2)
						{
							// T2 = 0.05 gives an upper offset of 0.03 and any other T2 gives 0.05,
							// matching the upper short-time plateau.
							if (d.data1.T2[d.data1.T2_DI] == 0.05f)
							{
								d.data1.Tmaxs2 = 0.03f;
							}
							else
							{
								d.data1.Tmaxs2 = 0.05f;
							}
							float delay;
							if (d.data1.lampvalid2)
							{
								delay = this.GetDelayValue(idx, x, 1, 2);
								if (d.data1.valid1)
								{
									float longDelay = this.GetDelayValue(idx, x, 0, 2);
									if (delay > longDelay)
									{
										delay = longDelay;
									}
								}
							}
							else
							{
								delay = d.data1.T2[d.data1.T2_DI] + d.data1.Tmaxs2;
							}
							this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
							return;
						}
						// Without short-time, the top of the upper band line is the long-time band
						// delay at the raised pickup. Without long-time either, it is the top of
						// the time axis.
						if (d.data1.valid1)
						{
							float delay = this.GetDelayValue(idx, x, 0, 2);
							this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(delay, false));
							this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
							return;
						}
						this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.maxValue, false));
						this.AddPointToList(true, Coordinate.ConvertValueToScreenPos(x, true), Coordinate.ConvertValueToScreenPos(Coordinate.Time.minValue, false));
					}
				}
			}
			catch (Exception exception)
			{
				// Errors are logged and not rethrown, so the band lines already added for this
				// breaker remain.
				LogUtils.Error(exception);
			}
		}
	}
}
