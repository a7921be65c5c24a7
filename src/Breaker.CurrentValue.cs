/*
 * Computes points on breaker time-current trip curves. One method gives the trip time at a given
 * current for the check curves; the other two give the current at which a zone trips after a given
 * time, by inverting each breaker family's time formula. All of them read settings from
 * m_arrDatas[index], where the *_DI fields pick the dialed entry of each setting table. ttype
 * selects the median curve (0), the lower band (1) or the upper band (2). The four-argument
 * GetCurrentValue chooses the dial indices for the zone and hands off to the six-argument
 * overload, which switches on breaker type, subtype and zone. Exceptions are caught inside each
 * method and never propagate to the caller.
 */
using System;
using System.Data.SqlClient;
using iTextSharp.text.pdf;
using System.Windows.Forms;


namespace Temcurve
{
	public partial class Breaker
	{
		/// <summary>
		/// Gets the trip time at the given current for the check curves of breaker type 1, subtypes 11 to 13.
		/// </summary>
		private float GetDelayValueForCheckType1SubType11_13(int index, float cur, int prop, int ttype, float check_cur, int timeidx)
		{
			float result;
			// tmps is the returned value. It stays 0 when prop is not 0, 1 or 3, or when ttype is
			// outside 0 to 2, because no branch then assigns it.
			float tmps = 0;
			float tmpu = 0;
			try
			{
				BreakerData data = m_arrDatas[index];
				// The three pairs feed the S1 formula t = k * T1 * ln(1 - (m * check_cur /
				// cur)^2). Pair 1 gives the median curve, pair 2 the lower limit and pair 3 the
				// higher limit. Each k is negative and the logarithm of a value below 1 is
				// negative, so their product is a positive time.
				float f1_1 = -25.146f;
				float f1_2 = 1.125f;

				float f2_1 = -26.008f;
				float f2_2 = 1.05f;

				float f3_1 = -25f;
				float f3_2 = 1.2f;

				switch (prop)
				{
					case 0: // S1
						GetBaseCurrentValue(data, 0);
						// formula = f1 * T1 * ln(1 - (1.125 * I1/I)^2 )
						float tmpi = 0;
						if (ttype == 0)
						{
							// median curve
							tmpi = (float)Math.Pow(f1_2 * check_cur / cur, 2);
							// Example: check_cur = 100 and cur = 250 give tmpi = (1.125 * 100 /
							// 250)^2 = 0.2025 and ln(0.7975) ≈ -0.226. With T1 = 10 the median
							// time is -25.146 * 10 * -0.226 ≈ 56.9 s. When cur is at or below
							// 1.125 * check_cur, tmpi reaches 1, the logarithm has no real value,
							// and MAX_ERROR_VALUE is returned instead.
							if (tmpi < 1)
							{
								tmps = (float)(f1_1 * data.data1.T1[timeidx] * Math.Log(1 - tmpi));
							}
							else
							{
								tmps = Breaker.MAX_ERROR_VALUE;
							}
						}
						else if (ttype == 1)
						{
							// lower limit
							tmpi = (float)Math.Pow(f2_2 * check_cur / cur, 2);
							// The lower limit uses the smaller multiplier 1.05, so the curve
							// starts at a lower current, and then subtracts 0.02 s.
							if (tmpi < 1)
							{
								tmps = (float)(f2_1 * data.data1.T1[timeidx] * Math.Log(1 - tmpi)) - 0.02f;
							}
							else
							{
								tmps = Breaker.MAX_ERROR_VALUE;
							}
						}
						else if (ttype == 2)
						{
							// higher limit
							tmpi = (float)Math.Pow(f3_2 * check_cur / cur, 2);
							// The higher limit uses the multiplier 1.2 and adds 0.03 s.
							if (tmpi < 1)
							{
								tmps = (float)(f3_1 * data.data1.T1[timeidx] * Math.Log(1 - tmpi)) + 0.03f;
							}
							else
							{
								tmps = Breaker.MAX_ERROR_VALUE;
							}
						}

						// When valid2 is false and the p160 or p250ps250 flag is set, the
						// logarithmic S1 time is overridden at high currents. If both flags are
						// set, cur_L ends up as 250.
						if (!data.data1.valid2)
						{
							if (data.data1.p160 || data.data1.p250ps250)
							{
								// 160L
								float cur_L = 160;
								if (data.data1.p250ps250) cur_L = 250;

								// At cur >= 8 * cur_L the time becomes k * (11 * cur_L / cur)^2,
								// with k = 2, 1.8 or 2.2 per band. Example: cur_L = 160 and cur =
								// 1280 give (1760 / 1280)^2 ≈ 1.89, so the median time is ≈ 3.78
								// s.
								if (!data.data1.valid2 && cur >= 8 * cur_L)
								{
									// current at or above 8*In: time follows (11*In/I)^2
									if (ttype == 0)
									{
										// median curve
										tmpu = (float)(2 * Math.Pow(11 * cur_L / cur, 2));
									}
									else if (ttype == 1)
									{
										// lower limit
										tmpu = (float)(1.8 * Math.Pow(11 * cur_L / cur, 2));
									}
									else if (ttype == 2)
									{
										// higher limit
										tmpu = (float)(2.2 * Math.Pow(11 * cur_L / cur, 2));
									}

									// tmpu stays 0 for a ttype outside 0 to 2, so such a call gets
									// 0 from this override.
									tmps = tmpu;
								}
							}
						}
						break;

					case 1: // S2
						GetBaseCurrentValue(data, 0);
						GetBaseCurrentValue(data, 1);

						// T1 = 16, I2 > 9*In and current at least 0.9 of the rating: use 9 times the check current
						if (data.data1.p160 && check_cur >= 160 * 0.9f && data.data1.T1[data.data1.T1_DI] == 16 && data.data1.I2[data.data1.I2_DI] > 900)
						{
							// The caller's cur is discarded here. Example: with p160, check_cur =
							// 150 (at least 144), dialed T1 = 16 and dialed I2 = 1000, cur becomes
							// 1350. The lamp formula below then uses 10 * check_cur / cur = 1500 /
							// 1350.
							cur = check_cur * 9;
						}
						if (data.data1.p250ps250 && check_cur >= 250 * 0.9f && data.data1.T1[data.data1.T1_DI] == 16 && data.data1.I2[data.data1.I2_DI] > 900)
						{
							cur = check_cur * 9;
						}

						// The S2 tolerances depend on the dialed T2, not the T2 at timeidx. A
						// dialed 0.05 s gives ±0.03 s; any other dial gives -0.02 s and +0.05 s.
						// Both values are written into data.data1 before the formulas below read
						// them.
						if (data.data1.T2[data.data1.T2_DI] == 0.05f)
						{
							data.data1.Tmins2 = 0.03f;
							data.data1.Tmaxs2 = 0.03f;
						}
						else
						{
							data.data1.Tmins2 = 0.02f;
							data.data1.Tmaxs2 = 0.05f;
						}

						// Without lampvalid2 the S2 time is definite: T2 at timeidx, shifted by
						// the band tolerance, and independent of cur.
						if (!data.data1.lampvalid2)
						{
							if (ttype == 0)
							{
								tmps = data.data1.T2[timeidx];
							}
							else if (ttype == 1)
							{
								// lower limit
								tmps = (float)(data.data1.T2[timeidx] - data.data1.Tmins2);
							}
							else if (ttype == 2)
							{
								// higher limit
								tmps = (float)(data.data1.T2[timeidx] + data.data1.Tmaxs2);
							}
						}
						else
						{
							// With lampvalid2 the time falls with the square of the current: T2 *
							// (10 * check_cur / cur)^2. Example: T2 = 0.1, check_cur = 100 and cur
							// = 2000 give 0.1 * 0.25 = 0.025 s. At cur = 10 * check_cur the time
							// equals T2.
							if (ttype == 0)
							{
								// median curve
								tmps = (float)(data.data1.T2[timeidx] * Math.Pow(10 * check_cur / cur, 2));
							}
							else if (ttype == 1)
							{
								// lower limit
								tmps = (float)((data.data1.T2[timeidx] - data.data1.Tmins2) * Math.Pow(10 * check_cur / cur, 2));
							}
							else if (ttype == 2)
							{
								// higher limit
								tmps = (float)((data.data1.T2[timeidx] + data.data1.Tmaxs2) * Math.Pow(10 * check_cur / cur, 2));
							}
						}
						break;
					case 3:	// Thermal Memory 10,15,20,30,45,60,90,600,FLAT
						// Thermal memory uses t = T4 * (In / cur1)^2, where In is the base current
						// GetBaseCurrentValue returns for zone 3. The bands shift T4 by Tlmins4 or
						// Tlmaxs4 divided by 1000.
						float In = GetBaseCurrentValue(data, 3);
						float cur1 = cur;
						// When lampvalid4 is set, currents above the dialed data.In are clamped to
						// it, so the time stops falling past that point. Example: In = 100, cur1 =
						// 200 and T4 = 10 give 10 * 0.25 = 2.5 s.
						if (data.data1.lampvalid4 && cur > data.In[data.In_DI])
							cur1 = data.In[data.In_DI];
						if (ttype == 0)
						{
							// median curve
							tmps = (float)(data.data1.T4[timeidx] * Math.Pow(In / cur1, 2));
						}
						else if (ttype == 1)
						{
							// lower limit
							tmps = (float)((data.data1.T4[timeidx] - data.data1.Tlmins4 / 1000) * Math.Pow(In / cur1, 2));
						}
						else if (ttype == 2)
						{
							// higher limit
							tmps = (float)((data.data1.T4[timeidx] + data.data1.Tlmaxs4 / 1000) * Math.Pow(In / cur1, 2));
						}
						break;
				}
			}
			catch (System.Exception ex)
			{
				// After logging, tmps is returned as it stood: 0 if nothing had been assigned yet.
				LogUtils.Error(ex);
			}
			return tmps;
		}

		#region 不公式化计算

		/// <summary>
		/// 获取断路器某个脱扣区间某个时间下的电流,用于调用非公式化计算的断路器
		/// </summary>
		/// <param name="index"></param>
		/// <param name="time"></param>
		/// <param name="prop"></param>
		/// <param name="ttype"></param>
		/// <returns></returns>
		private float GetCurrentValue(int index, float time, int prop, int ttype)
		{
			try
			{
				// Each zone passes its own dial indices: the current index from I1_DI, I2_DI,
				// I3_DI or I4_DI, and the time index from T1_DI, T2_DI or T4_DI. S3 passes 0 as
				// its time index. A prop outside 0 to 3 returns 0, and so does any exception,
				// which is not logged here.
				switch (prop)
				{
					case 0: // S1
						return GetCurrentValue(index, time, prop, ttype, m_arrDatas[index].data1.I1_DI, m_arrDatas[index].data1.T1_DI);
					case 1: // S2
						return GetCurrentValue(index, time, prop, ttype, m_arrDatas[index].data1.I2_DI, m_arrDatas[index].data1.T2_DI);
					case 2:	// S3
						return GetCurrentValue(index, time, prop, ttype, m_arrDatas[index].data1.I3_DI, 0);
					case 3:	// Thermal Memory
						return GetCurrentValue(index, time, prop, ttype, m_arrDatas[index].data1.I4_DI, m_arrDatas[index].data1.T4_DI);
				}
			}
			catch (System.Exception ex)
			{
			}
			return 0;
		}

		/// <summary>
		/// 获取断路器某个脱扣区间某个时间下的电流
		/// </summary>
		/// <param name="index"></param>
		/// <param name="time"></param>
		/// <param name="prop"></param>
		/// <param name="ttype"></param>
		/// <returns></returns>
		private float GetCurrentValue(int index, float time, int prop, int ttype, int curidx, int timeidx)
		{
			// result is the current at which the chosen zone trips after time. It stays 0 for any
			// combination of type, subtype and zone that has no branch below.
			float result = 0;
			try
			{
				float r = 0;
				BreakerData data = m_arrDatas[index];
				// r scales every base current by rTo / rFrom. An rFrom of 0 gives r = 1 instead of
				// a division by zero.
				if (data.rFrom == 0)
				{
					r = 1;
				}
				else
				{
					r = data.rTo / data.rFrom;
				}

				float cur;
				// Each branch first sets cur, the family's base current (In, or Ict times
				// BaseCurrents[Ibc], always times r), then inverts that family's time formula. The
				// bands change the time through Tmin/Tmax or Tmins/Tmaxs. They then move the
				// current by the fraction Imin or Imax of the pickup.
				switch (data.type)
				{
					case 0:
						switch (data.subtype)
						{
							case 5:
							case 6:
								// SE:MASTERPACT NT/NW - Micrologic A/P/H, SE:MASTERPACT NT/NW - Micrologic E
								cur = data.In[data.In_DI] * r;
								switch (prop)
								{
									case 0: // S1
										// All S1 tables (f11, f12, Tmin1, Tmax1, Tmins1, Tmaxs1,
										// Imin1, Imax1) are indexed by Fm_ID[Dial_DI], so one dial
										// position selects one row across them. I1 is a percentage
										// of cur.
										if (ttype == 0)
										{
											// This inverts t = f11 * T1 * ln(1 - (Ip / I)^2), with
											// Ip = cur * I1 / 100, giving I = Ip / sqrt(1 - e^(t /
											// f11 / T1)). The result is real only when t / f11 /
											// T1 is negative; otherwise Math.Pow returns NaN.
											// Example: Ip = 1000, f11 = -25, T1 = 10 and t = 50
											// give e^-0.2 ≈ 0.819, sqrt(0.181) ≈ 0.426 and I ≈
											// 2348.
											result = 1 - (float)Math.Pow(Math.E, time / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx]);
											result = cur * data.data1.I1[curidx] / 100 / (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = 1 - (float)Math.Pow(Math.E, time / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx] / data.data1.Tmin1[data.data1.Fm_ID[data.data1.Dial_DI]]);
											// The lower band also divides the exponent by Tmin1,
											// then subtracts Imin1 * Ip from the current.
											result = cur * data.data1.I1[curidx] / 100 / (float)Math.Pow(result, 0.5) - cur * data.data1.I1[curidx] / 100 * data.data1.Imin1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = 1 - (float)Math.Pow(Math.E, time / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx] / data.data1.Tmax1[data.data1.Fm_ID[data.data1.Dial_DI]]);
											// The upper band divides the exponent by Tmax1 and
											// adds Imax1 * Ip.
											result = cur * data.data1.I1[curidx] / 100 / (float)Math.Pow(result, 0.5) + cur * data.data1.I1[curidx] / 100 * data.data1.Imax1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										break;
								}
								break;
							case 0:
							case 1:
								// SE:TRTU - ASTRO 32K/50K/64K/96K/128K Micrologic 6.0P or 6.0H, SE:TRTU - ASTRO 32K/50K/64K/96K/128K Micrologic 6.0X, 
								// SE:TRTU MOTO - ASTRO/PX/PXR/PXN/MASTERPACT NT/NW Micrologic 6.1 SD/SDU DIN Id=8~11In/Id=8~11,In=A
								switch (prop)
								{
									case 0: // S1
										// Same logarithmic inversion as subtypes 5 and 6, but the
										// base is Ict * BaseCurrents[Ibc] * r and f12 scales the
										// pickup.
										cur = data.Ict[data.Ict_DI] * Breaker.BaseCurrents[data.Ibc] * r;
										if (ttype == 0)
										{
											result = 1 - (float)Math.Pow(Math.E, time / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx]);
											result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) / (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = 1 - (float)Math.Pow(Math.E, (time + data.data1.Tmins1[data.data1.Fm_ID[data.data1.Dial_DI]]) / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx] / data.data1.Tmin1[data.data1.Fm_ID[data.data1.Dial_DI]]);
											// Before inverting, the lower band shifts time by
											// +Tmins1 and the upper band by -Tmaxs1.
											result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) / (float)Math.Pow(result, 0.5) - cur * data.data1.I1[curidx] / 100 * data.data1.Imin1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = 1 - (float)Math.Pow(Math.E, (time - data.data1.Tmaxs1[data.data1.Fm_ID[data.data1.Dial_DI]]) / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx] / data.data1.Tmax1[data.data1.Fm_ID[data.data1.Dial_DI]]);
											result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) / (float)Math.Pow(result, 0.5) + cur * data.data1.I1[curidx] / 100 * data.data1.Imax1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										break;
									case 1: // S2
										cur = data.Ict[data.Ict_DI] * Breaker.BaseCurrents[data.Ibc] * r;
										if (ttype == 0)
										{
											// This inverts t = f21 * T2 * (I1 / I2)^2 * (Ip2 /
											// I)^2, with Ip2 = cur * I2 / 100, which reduces to I
											// = (cur * I1 / 100) * sqrt(f21 * T2 / t). I1 is the
											// dialed S1 setting; I2 is taken at curidx. Example:
											// cur = 1000, I1 = 100, I2 = 600, f21 = 1, T2 = 0.4
											// and t = 0.1 give the divisor 0.4 / 36, result 9 and
											// I = 6000 / 3 = 2000.
											result = time / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = (time + data.data1.Tmins2) / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											// S2 offsets are single values (Tmins2, Tmaxs2, Imin2,
											// Imax2), not tables indexed by the dial.
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) - cur * data.data1.I2[curidx] / 100 * data.data1.Imin2;
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = (time - data.data1.Tmaxs2) / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) + cur * data.data1.I2[curidx] / 100 * data.data1.Imax2;
										}
										break;
									case 3:	// Thermal Memory
										// For thermal memory the base current is Ict alone, with
										// no BaseCurrents factor, and f21 is not applied: the
										// inverse of t = T4 * (Ict / I)^2.
										cur = data.Ict[data.Ict_DI] * r;
										if (ttype == 0)
										{
											// Example: cur = 100, T4 = 10 and t = 2.5 give 0.25,
											// whose square root is 0.5, so I = 200.
											result = time / data.data1.T4[timeidx];
											result = cur / (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = (time + data.data1.Tmins4) / data.data1.T4[timeidx];
											// The current offset is Imin4 or Imax4 times cur * I4
											// / 100, even though the base current carries no I4
											// factor.
											result = cur / (float)Math.Pow(result, 0.5) - cur * data.data1.I4[curidx] / 100 * data.data1.Imin4;
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = (time - data.data1.Tmaxs4) / data.data1.T4[timeidx];
											result = cur / (float)Math.Pow(result, 0.5) + cur * data.data1.I4[curidx] / 100 * data.data1.Imax4;
										}
										break;
								}
								break;
							case 2:
							case 3:
								// ASTRO 150K/200K/400K/800K/1250K/1600K/2000K Micrologic 7.0P or 7.0H, ASTRO 150K/200K/400K/800K/1250K/1600K/2000K Micrologic 7.0A
								switch (prop)
								{
									case 0: // S1
										// The exponent is set from the dial position in pairs: 2–3
										// → 0.02, 4–5 → 1, 6–7 → 2, 8–9 → 3 and 10–11 → 4. Any
										// other Dial_DI leaves it at 0, so 1 / exponent becomes
										// float infinity rather than throwing.
										float exponent = 0;
										switch (data.data1.Dial_DI)
										{
											case 2:
											case 3:
												exponent = 0.02f;
												break;
											case 4:
											case 5:
												exponent = 1f;
												break;
											case 6:
											case 7:
												exponent = 2f;
												break;
											case 8:
											case 9:
												exponent = 3f;
												break;
											case 10:
											case 11:
												exponent = 4f;
												break;
										}

										cur = data.Ict[data.Ict_DI] * Breaker.BaseCurrents[data.Ibc] * r;
										if (ttype == 0)
										{
											// This inverts t = f11 * T1 / ((I / Ip)^exponent - 1),
											// giving I = Ip * (f11 * T1 / t + 1)^(1 / exponent).
											// Example: exponent 2, f11 * T1 = 8 and t = 1 give
											// 9^0.5 = 3, so I = 3 * Ip. A smaller t yields a
											// larger I.
											result = data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] * data.data1.T1[timeidx] / time;
											result = cur * data.data1.I1[curidx] / 100 * (float)Math.Pow(result + 1, 1 / exponent);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] * data.data1.T1[timeidx] * data.data1.Tmin1[data.data1.Fm_ID[data.data1.Dial_DI]] / (time + data.data1.Tmins1[data.data1.Fm_ID[data.data1.Dial_DI]]);
											// The lower band multiplies the numerator by Tmin1 and
											// divides by t + Tmins1. The upper band uses Tmax1 and
											// t - Tmaxs1.
											result = cur * data.data1.I1[curidx] / 100 * (float)Math.Pow(result + 1, 1 / exponent) - cur * data.data1.I1[curidx] / 100 * data.data1.Imin1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] * data.data1.T1[timeidx] * data.data1.Tmax1[data.data1.Fm_ID[data.data1.Dial_DI]] / (time - data.data1.Tmaxs1[data.data1.Fm_ID[data.data1.Dial_DI]]);
											result = cur * data.data1.I1[curidx] / 100 * (float)Math.Pow(result + 1, 1 / exponent) + cur * data.data1.I1[curidx] / 100 * data.data1.Imax1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										break;
									case 1: // S2
										cur = data.Ict[data.Ict_DI] * Breaker.BaseCurrents[data.Ibc] * r;
										if (ttype == 0)
										{
											result = time / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = (time + data.data1.Tmins2) / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) - cur * data.data1.I2[curidx] / 100 * data.data1.Imin2;
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = (time - data.data1.Tmaxs2) / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) + cur * data.data1.I2[curidx] / 100 * data.data1.Imax2;
										}
										break;
									case 3:	// Thermal Memory
										// This thermal-memory branch reuses the S2 tables and
										// offsets (T2, I2, Tmins2, Imin2 and so on), with base Ict
										// * r and no f21 factor. T4 and I4 are not read.
										cur = data.Ict[data.Ict_DI] * r;
										if (ttype == 0)
										{
											result = time / (data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = (time + data.data1.Tmins2) / (data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) - cur * data.data1.I2[curidx] / 100 * data.data1.Imin2;
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = (time - data.data1.Tmaxs2) / (data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) + cur * data.data1.I2[curidx] / 100 * data.data1.Imax2;
										}
										break;
								}
								break;
							case 4:
								// SE:TRTU MOTO - Micrologic 2.0AM or 5.0AM
								switch (prop)
								{
									case 0: // S1
										// Subtype 4 S1 inverts t = f11 * T1 * (Ip / I)^2, giving I
										// = Ip / sqrt(t / f11 / T1). Example: f11 * T1 = 10 and t
										// = 2.5 give sqrt(0.25) = 0.5, so I = 2 * Ip.
										cur = data.In[data.In_DI] * r;
										if (ttype == 0)
										{
											result = cur * data.data1.I1[curidx] / 100 / (float)Math.Pow(time / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx], 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = cur * data.data1.I1[curidx] / 100 / (float)Math.Pow((time + data.data1.Tmins1[data.data1.Fm_ID[data.data1.Dial_DI]]) / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx] / data.data1.Tmin1[data.data1.Fm_ID[data.data1.Dial_DI]], 0.5) - cur * data.data1.I1[curidx] / 100 * data.data1.Imin1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = cur * data.data1.I1[curidx] / 100 / (float)Math.Pow((time - data.data1.Tmaxs1[data.data1.Fm_ID[data.data1.Dial_DI]]) / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx] / data.data1.Tmax1[data.data1.Fm_ID[data.data1.Dial_DI]], 0.5) + cur * data.data1.I1[curidx] / 100 * data.data1.Imax1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										break;
									case 1: // S2
										// S2 uses the same inversion as the other families, with
										// the base In * r.
										cur = data.In[data.In_DI] * r;
										if (ttype == 0)
										{
											result = time / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = (time + data.data1.Tmins2) / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) - cur * data.data1.I2[curidx] / 100 * data.data1.Imin2;
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = (time - data.data1.Tmaxs2) / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) + cur * data.data1.I2[curidx] / 100 * data.data1.Imax2;
										}
										break;
								}
								break;
						}
						break;
					case 1:
						switch (data.subtype)
						{
							case 6:
							case 7:
							case 8:
							case 9:
							case 11:
							case 12:
							case 13:
								// SE:MASTERPACT NT/NW - Micrologic A/P/H, SE:MASTERPACT NT/NW - Micrologic E
								if (data.subtype == 6 || data.subtype == 7)
									cur = data.In[data.In_DI] * r;
								else if (data.subtype == 11 || data.subtype == 12)
									cur = data.In[data.In_DI] * r;
								else
									cur = data.Ict[data.Ict_DI] * Breaker.BaseCurrents[data.Ibc] * r;
								// Subtypes 6, 7, 11 and 12 use In * r; subtypes 8, 9 and 13 use
								// Ict * BaseCurrents[Ibc] * r. S1 and S2 then follow the same
								// formulas as type 0 subtypes 0 and 1.
								switch (prop)
								{
									case 0: // S1
										if (ttype == 0)
										{
											result = 1 - (float)Math.Pow(Math.E, time / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx]);
											result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) / (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = 1 - (float)Math.Pow(Math.E, (time + data.data1.Tmins1[data.data1.Fm_ID[data.data1.Dial_DI]]) / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx] / data.data1.Tmin1[data.data1.Fm_ID[data.data1.Dial_DI]]);
											result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) / (float)Math.Pow(result, 0.5) - cur * data.data1.I1[curidx] / 100 * data.data1.Imin1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = 1 - (float)Math.Pow(Math.E, (time - data.data1.Tmaxs1[data.data1.Fm_ID[data.data1.Dial_DI]]) / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx] / data.data1.Tmax1[data.data1.Fm_ID[data.data1.Dial_DI]]);
											result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) / (float)Math.Pow(result, 0.5) + cur * data.data1.I1[curidx] / 100 * data.data1.Imax1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										break;
									case 1: // S2
										if (ttype == 0)
										{
											result = time / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = (time + data.data1.Tmins2) / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) - cur * data.data1.I2[curidx] / 100 * data.data1.Imin2;
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = (time - data.data1.Tmaxs2) / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) + cur * data.data1.I2[curidx] / 100 * data.data1.Imax2;
										}
										break;
									case 3: // Thermal Memory 10,15,20,30,45,60,90,600,FLAT
										// Thermal memory replaces cur with Ict * r and inverts t =
										// f41 * T4 * (cur * I3 / 100 / I)^2, giving I = (cur * I3
										// / 100) * sqrt(f41 * T4 / t). I3 is the dialed S3
										// setting. Example: cur = 100, I3 = 100, f41 = 1, T4 = 10
										// and t = 2.5 give I = 200.
										cur = data.Ict[data.Ict_DI] * r;
										if (ttype == 0)
										{
											result = time / (data.data1.T4[timeidx] / (float)Math.Pow(data.data1.I4[curidx] / data.data1.I3[data.data1.I3_DI], 2)) / data.data1.f41;
											result = cur * data.data1.I4[curidx] / 100 / (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = (time + data.data1.Tmins4) / (data.data1.T4[timeidx] / (float)Math.Pow(data.data1.I4[curidx] / data.data1.I3[data.data1.I3_DI], 2) * data.data1.Tmins4) / data.data1.f41;
											// Each band shifts t by Tmins4 or Tmaxs4 and also
											// multiplies the T4 term by that same value before
											// inverting.
											result = cur * data.data1.I4[curidx] / 100 / (float)Math.Pow(result, 0.5) - cur * data.data1.I4[curidx] / 100 * data.data1.Imin4;
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = (time - data.data1.Tmaxs4) / (data.data1.T4[timeidx] / (float)Math.Pow(data.data1.I4[curidx] / data.data1.I3[data.data1.I3_DI], 2) * data.data1.Tmaxs4) / data.data1.f41;
											result = cur * data.data1.I4[curidx] / 100 / (float)Math.Pow(result, 0.5) + cur * data.data1.I4[curidx] / 100 * data.data1.Imax4;
										}
										break;
								}
								break;
							case 2:
							case 3:
							case 4:
							case 5:
								//  SE:TRTU - 150K/200K/400K/800K/1250K/1600K/2000K (0.35~1.0)with Tlong=6 or 5p5 sec. @ 2.5Ir
								//  SE:TRTU - 150K/200K/400K/800K/1250K/1600K/2000K (0.35~1.0)with Tlong=12 or 11 sec. @ 2.5Ir
								//  SE:TRTU - 32K(0.35~1.0)with Tlong=0p5 sec. @ 2.5Ir
								//  SE:TRTU - 32K/50K/64K/96K/128K with Tlong=0p5 sec. @ 2.5Ir
								if (prop != 0) break;

								// Only S1 is computed for subtypes 2 to 5; other zones leave
								// result at 0. The bands here only divide the exponent by Tmin1 or
								// Tmax1, with no time shift and no current offset.
								cur = data.In[data.In_DI] * r;
								if (ttype == 0)
								{
									result = 1 - (float)Math.Pow(Math.E, time / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx]);
									result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) / (float)Math.Pow(result, 0.5);
								}
								else if (ttype == 1)
								{
									result = 1 - (float)Math.Pow(Math.E, time / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx] / data.data1.Tmin1[data.data1.Fm_ID[data.data1.Dial_DI]]);
									result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) / (float)Math.Pow(result, 0.5);
								}
								else if (ttype == 2)
								{
									result = 1 - (float)Math.Pow(Math.E, time / data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] / data.data1.T1[timeidx] / data.data1.Tmax1[data.data1.Fm_ID[data.data1.Dial_DI]]);
									result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) / (float)Math.Pow(result, 0.5);
								}
								break;
							case 0:
							case 1:
								//  TRTU - ASTRO 32K/50K/64K/96K/128K with Tlong=0p5 sec. @ 2.5Ir
								//  TRTU - ASTRO 150K/200K/400K/800K/1250K/1600K/2000K with Tlong=6 or 5p5 sec. @ 2.5Ir
								//  TRTU - ASTRO 150K/200K/400K/800K/1250K/1600K/2000K with Tlong=12 or 11 sec. @ 2.5Ir
								//  TRTU - ASTRO 150K/200K/400K/800K/1250K/1600K/2000K with Tlong=6 or 5p5 sec. @ 2.5Ir
								switch (prop)
								{
									case 0: // S1
										cur = data.In[data.In_DI] * r;
										if (ttype == 0)
										{
											// This inverts t = f11 * T1 / ((I / (f12 * Ip))^2 -
											// 1), giving I = f12 * Ip * sqrt(f11 * T1 / t + 1).
											// Example: f12 = 1, f11 * T1 = 8 and t = 1 give
											// sqrt(9) = 3, so I = 3 * Ip.
											result = data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] * data.data1.T1[timeidx] / time + 1;
											result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) * (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] * data.data1.T1[timeidx] * data.data1.Tmin1[data.data1.Fm_ID[data.data1.Dial_DI]] / time + 1;
											// The lower band scales the numerator by Tmin1 and
											// subtracts Imin1 * Ip. The upper band uses Tmax1 and
											// adds Imax1 * Ip. Time is not shifted.
											result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) * (float)Math.Pow(result, 0.5) - cur * data.data1.I1[curidx] / 100 * data.data1.Imin1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = data.data1.f11[data.data1.Fm_ID[data.data1.Dial_DI]] * data.data1.T1[timeidx] * data.data1.Tmax1[data.data1.Fm_ID[data.data1.Dial_DI]] / time + 1;
											result = data.data1.f12[data.data1.Fm_ID[data.data1.Dial_DI]] * (cur * data.data1.I1[curidx] / 100) * (float)Math.Pow(result, 0.5) + cur * data.data1.I1[curidx] / 100 * data.data1.Imax1[data.data1.Fm_ID[data.data1.Dial_DI]];
										}
										break;
									case 1: // S2
										// The S2 base already includes the dialed I1 percentage.
										// Example: In = 1000, r = 1 and I1 = 80 give cur = 800
										// before the I2 percentage is applied.
										cur = data.In[data.In_DI] * r * data.data1.I1[data.data1.I1_DI] / 100;
										if (ttype == 0)
										{
											result = time / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5);
										}
										else if (ttype == 1)
										{
											// 电流偏移
											result = (time + data.data1.Tmins2) / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) - cur * data.data1.I2[curidx] / 100 * data.data1.Imin2;
										}
										else if (ttype == 2)
										{
											// 电流偏移
											result = (time - data.data1.Tmaxs2) / (data.data1.f21 * data.data1.T2[timeidx] / (float)Math.Pow(data.data1.I2[curidx] / data.data1.I1[data.data1.I1_DI], 2));
											result = cur * data.data1.I2[curidx] / 100 / (float)Math.Pow(result, 0.5) + cur * data.data1.I2[curidx] / 100 * data.data1.Imax2;
										}
										break;

								}

								break;
						}
						break;
					// Types 2, 3 and 4 have no formula here, so they return 0.
					case 2:
						break;
					case 3:
						break;
					case 4:
						break;
				}
			}
			catch (System.Exception ex)
			{
				// After logging, the result is forced to 0 so that a partly computed value is not
				// returned.
				LogUtils.Error(ex);
				result = 0;
			}
			// Only S1 results below Coordinate.Current.minValue are zeroed, which includes
			// negative values from a large lower-band offset. NaN compares false, so it passes
			// through unchanged.
			if (prop == 0 && result < Coordinate.Current.minValue) result = 0;
			return result;
		}


		/// <summary>
		/// Forwards to the six-argument overload, inserting the dialed index data2.I1_DI of breaker
		/// brkidx. It reads data2, whereas the current calculations above read data1.
		/// </summary>
		private float GetCTValue_NonFormulated(int brkidx, int pindex, float value, bool isCurrent, int type)
		{
			return GetCTValue_NonFormulated(brkidx, m_arrDatas[brkidx].data2.I1_DI, pindex, value, isCurrent, type);
		}

		#endregion

	}
}
