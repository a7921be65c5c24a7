/*
 * Computes a delay value for one breaker entry at a given current. GetDelayValue reads the entry
 * from m_arrDatas and branches on four things: the entry's type, its subtype, prop and ttype. prop
 * picks the section (0, 1 or 3), and the same index is passed to GetBaseCurrentValue. ttype picks
 * the nominal curve (0), the variant built from the min tables (1) or the one built from the max
 * tables (2). The setting arrays in data1 are read at curidx and timeidx, or at the entry's own
 * dial indexes in some branches. Inputs outside a formula's domain and any thrown exception give
 * Breaker.MAX_ERROR_VALUE, while unhandled combinations return 0.
 */
using System;

namespace Temcurve
{
	public partial class Breaker
	{
		/// <summary>
		/// Returns the delay for entry index at current cur. curidx and timeidx index the
		/// current-setting arrays (I1, I2, I4) and time arrays (T1, T2, T4). Many branches read
		/// settings through Fm_ID[Dial_DI], so Dial_DI and the Fm_ID entry it selects must both be
		/// valid array indexes. Otherwise the catch turns the call into the error value.
		/// </summary>
		private float GetDelayValue(int index, float cur, int prop, int ttype, int curidx, int timeidx)
		{
			float baseCurrentValue;
			float baseCurrentValue2;
			float baseCurrentValue4;
			// Stays 0 when no branch below matches, so an unhandled type, subtype, prop or ttype
			// returns 0 rather than the error value.
			float delayValue = 0f;
			// Only set by the cap in type 1, subtypes 11–13, section 0; stays 0 on every other
			// path.
			float capDelay = 0f;
			try
			{
				float term;
				// Fetched inside the try, so an index outside m_arrDatas ends in the catch and
				// returns the error value.
				BreakerData breakerData = this.m_arrDatas[index];
				float exponent;
				float delayTime;
				float pickupCurrent;
				float bandCurveDelay;
				float scaledNominalDelay;
				float factor;
				float scale;
				float scaleCurrent;
				float scaleMin;
				float scaleCurrentMin;
				float scaleMax;
				float scaleCurrentMax;
				float ratedCurrent;
				float limitedCurrent;
				// Only types 0, 1 and 4 are handled; any other type returns 0.
				switch (breakerData.type)
				{
				case 0:
					switch (breakerData.subtype)
					{
					// Subtypes 0 and 1: section 0 follows a logarithmic curve, sections 1 and 3 an
					// inverse-square curve, and prop 2 returns 0.
					case 0:
					case 1:
						switch (prop)
						{
						case 0:
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							if (ttype == 0)
							{
								// With Ip = base × I1[curidx] / 100, the nominal curve is
								// f11·T1·ln(1 − (f12·Ip/cur)²). Example: base 100 and I1 120 give
								// Ip 120; with f12 1 and cur 240, term is 0.25 and ln(0.75) ≈
								// −0.288, so the delay is −0.288·f11·T1.
								term = (float)Math.Pow(breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f) / cur, 2.0);
								// At cur ≤ f12·Ip, term reaches 1 and the log is undefined. A cur
								// of 0 makes term infinite or NaN, which also fails this test. In
								// both cases the error value is used.
								if (term < 1f)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term));
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 1)
							{
								// Lower variant: cur is raised by Imin1 × Ip before the ratio,
								// which lowers term. The log result is then scaled by Tmin1 and
								// shifted down by Tmins1.
								term = (float)Math.Pow(breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f) / (cur + baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]), 2.0);
								if (term < 1f)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term)) * breakerData.data1.Tmin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] - breakerData.data1.Tmins1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 2)
							{
								// The upper band lowers the current by Imax1 × Ip. If that leaves
								// the denominator at or below f12·Ip, term is at least 1 and the
								// error value is used.
								term = (float)Math.Pow(breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f) / (cur - baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]), 2.0);
								if (term < 1f)
								{
									// Mirror of the lower variant: scaled by Tmax1 and shifted up
									// by Tmaxs1.
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term)) * breakerData.data1.Tmax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] + breakerData.data1.Tmaxs1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							break;
						case 1:
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							// Section 1 takes its numerator from the section 0 base current. The
							// band shift uses the section 1 base current together with I2[curidx].
							baseCurrentValue2 = GetBaseCurrentValue(breakerData, 1);
							if (ttype == 0)
							{
								// Inverse square: f21·T2·(base/cur)². Example: base 500 and cur
								// 1000 give 0.25·f21·T2, and doubling cur quarters the delay.
								// There is no domain check, so only a thrown exception leads to
								// the error value.
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / cur, 2.0));
							}
							else if (ttype == 1)
							{
								// Adds Imin2 × base2 × I2[curidx] / 100 to cur and subtracts
								// Tmins2 after scaling. The ttype 2 line below subtracts the Imax2
								// shift instead and adds Tmaxs2.
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / (cur + baseCurrentValue2 * breakerData.data1.I2[curidx] / 100f * breakerData.data1.Imin2), 2.0) - breakerData.data1.Tmins2);
							}
							else if (ttype == 2)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / (cur - baseCurrentValue2 * breakerData.data1.I2[curidx] / 100f * breakerData.data1.Imax2), 2.0) + breakerData.data1.Tmaxs2);
							}
							break;
						case 3:
							// Section 3 has no f factor, T4·(base4/cur)², and uses its own base
							// current both as numerator and in the band shift.
							baseCurrentValue4 = GetBaseCurrentValue(breakerData, 3);
							if (ttype == 0)
							{
								delayValue = (float)(breakerData.data1.T4[timeidx] * Math.Pow(baseCurrentValue4 / cur, 2.0));
							}
							else if (ttype == 1)
							{
								delayValue = (float)(breakerData.data1.T4[timeidx] * Math.Pow(baseCurrentValue4 / (cur + baseCurrentValue4 * breakerData.data1.I4[curidx] / 100f * breakerData.data1.Imin4), 2.0) - breakerData.data1.Tmins4);
							}
							else if (ttype == 2)
							{
								delayValue = (float)(breakerData.data1.T4[timeidx] * Math.Pow(baseCurrentValue4 / (cur - baseCurrentValue4 * breakerData.data1.I4[curidx] / 100f * breakerData.data1.Imax4), 2.0) + breakerData.data1.Tmaxs4);
							}
							break;
						}
						break;
					// Subtypes 2 and 3 use the inverse-time form f11·T1 / ((cur/Ip)^exponent − 1)
					// for section 0. Sections 1 and 3 repeat the formulas of subtypes 0 and 1.
					case 2:
					case 3:
						switch (prop)
						{
						case 0:
							exponent = 0f;
							// Dial_DI selects the inverse-time exponent. Any other value leaves it
							// at 0, so Math.Pow gives 1, term becomes 0 and the error value is
							// returned.
							switch (breakerData.data1.Dial_DI)
							{
							case 0:
								exponent = 0.02f;
								break;
							case 1:
								exponent = 1f;
								break;
							case 2:
								exponent = 2f;
								break;
							case 3:
								exponent = 3f;
								break;
							case 4:
								exponent = 4f;
								break;
							}
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							if (ttype == 0)
							{
								// Example: exponent 2 and cur = 2·Ip give term 4 − 1 = 3, so the
								// delay is f11·T1/3.
								term = (float)(Math.Pow(cur / (baseCurrentValue * breakerData.data1.I1[curidx] / 100f), exponent) - 1.0);
								// Near pickup the division would grow without bound, so a term
								// under 0.0001 uses the error value. With exponent 0.02 this needs
								// cur/Ip of about 1.005 or more. At cur ≤ Ip, term is 0 or
								// negative.
								if (term >= 0.0001)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] / term);
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 1)
							{
								// Lower variant: cur is raised by Imin1 × Ip before dividing by
								// Ip. The result is multiplied by Tmin1 and then Tmins1 is
								// subtracted.
								term = (float)(Math.Pow((cur + baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]) / (baseCurrentValue * breakerData.data1.I1[curidx] / 100f), exponent) - 1.0);
								if (term >= 0.0001)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] / term * breakerData.data1.Tmin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] - breakerData.data1.Tmins1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]);
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 2)
							{
								term = (float)(Math.Pow((cur - baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]) / (baseCurrentValue * breakerData.data1.I1[curidx] / 100f), exponent) - 1.0);
								if (term >= 0.0001)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] / term * breakerData.data1.Tmax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] + breakerData.data1.Tmaxs1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]);
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							break;
						case 1:
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							baseCurrentValue2 = GetBaseCurrentValue(breakerData, 1);
							if (ttype == 0)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / cur, 2.0));
							}
							else if (ttype == 1)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / (cur + baseCurrentValue2 * breakerData.data1.I2[curidx] / 100f * breakerData.data1.Imin2), 2.0) - breakerData.data1.Tmins2);
							}
							else if (ttype == 2)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / (cur - baseCurrentValue2 * breakerData.data1.I2[curidx] / 100f * breakerData.data1.Imax2), 2.0) + breakerData.data1.Tmaxs2);
							}
							break;
						case 3:
							baseCurrentValue4 = GetBaseCurrentValue(breakerData, 3);
							if (ttype == 0)
							{
								delayValue = (float)(breakerData.data1.T4[timeidx] * Math.Pow(baseCurrentValue4 / cur, 2.0));
							}
							else if (ttype == 1)
							{
								delayValue = (float)(breakerData.data1.T4[timeidx] * Math.Pow(baseCurrentValue4 / (cur + baseCurrentValue4 * breakerData.data1.I4[curidx] / 100f * breakerData.data1.Imin4), 2.0) - breakerData.data1.Tmins4);
							}
							else if (ttype == 2)
							{
								delayValue = (float)(breakerData.data1.T4[timeidx] * Math.Pow(baseCurrentValue4 / (cur - baseCurrentValue4 * breakerData.data1.I4[curidx] / 100f * breakerData.data1.Imax4), 2.0) + breakerData.data1.Tmaxs4);
							}
							break;
						}
						break;
					case 4:
						// Subtype 4 has no log and no threshold: section 0 is f11·T1·(Ip/cur)².
						// Section 3 is not handled here, so prop 3 returns 0. Example: Ip 100 and
						// cur 200 give 0.25·f11·T1.
						baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
						baseCurrentValue2 = GetBaseCurrentValue(breakerData, 1);
						switch (prop)
						{
						case 0:
							if (ttype == 0)
							{
								delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Pow(baseCurrentValue * breakerData.data1.I1[curidx] / 100f / cur, 2.0));
							}
							else if (ttype == 1)
							{
								delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Pow(baseCurrentValue * breakerData.data1.I1[curidx] / 100f / (cur + baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]), 2.0)) * breakerData.data1.Tmin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] - breakerData.data1.Tmins1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
							}
							else if (ttype == 2)
							{
								delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Pow(baseCurrentValue * breakerData.data1.I1[curidx] / 100f / (cur - baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]), 2.0)) * breakerData.data1.Tmax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] + breakerData.data1.Tmaxs1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
							}
							break;
						case 1:
							if (ttype == 0)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / cur, 2.0));
							}
							else if (ttype == 1)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / (cur + baseCurrentValue2 * breakerData.data1.I2[curidx] / 100f * breakerData.data1.Imin2), 2.0)) - breakerData.data1.Tmins2;
							}
							else if (ttype == 2)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / (cur - baseCurrentValue2 * breakerData.data1.I2[curidx] / 100f * breakerData.data1.Imax2), 2.0)) + breakerData.data1.Tmaxs2;
							}
							break;
						}
						break;
					case 5:
					case 6:
						// Subtypes 5 and 6 use the section 0 log curve without f12. The variants
						// only scale by Tmin1 or Tmax1, with no Tmins1 or Tmaxs1 offset, and every
						// prop other than 0 returns 0.
						baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
						if (prop == 0)
						{
							if (ttype == 0)
							{
								term = (float)Math.Pow(baseCurrentValue * breakerData.data1.I1[curidx] / 100f / cur, 2.0);
								if (term < 1f)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term));
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 1)
							{
								term = (float)Math.Pow(baseCurrentValue * breakerData.data1.I1[curidx] / 100f / (cur + baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]), 2.0);
								if (term < 1f)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term)) * breakerData.data1.Tmin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 2)
							{
								term = (float)Math.Pow(baseCurrentValue * breakerData.data1.I1[curidx] / 100f / (cur - baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]), 2.0);
								if (term < 1f)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term)) * breakerData.data1.Tmax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
						}
						break;
					}
					break;
				case 1:
					switch (breakerData.subtype)
					{
					case 14:
					case 15:
					case 16:
					case 17:
						// Subtypes 14 and 15 take the delay time from the dial product Tr0[Tr0_DI]
						// × Trp[Trp_DI] / 100 and ignore timeidx. Subtypes 16 and 17 use
						// T1[timeidx]. Example: Tr0 10 and Trp 80 give 8.
						if (breakerData.subtype >= 14 && breakerData.subtype <= 15)
						{
							delayTime = breakerData.data1.Tr0[breakerData.data1.Tr0_DI] * breakerData.data1.Trp[breakerData.data1.Trp_DI] / 100f;
							pickupCurrent = GetBaseCurrentValue(breakerData, 0) * breakerData.data1.I1[curidx] / 100f;
						}
						else
						{
							delayTime = breakerData.data1.T1[timeidx];
							pickupCurrent = GetBaseCurrentValue(breakerData, 0) * breakerData.data1.I1[curidx] / 100f;
						}
						switch (prop)
						{
						case 0:
							if (ttype == 0)
							{
								// Nominal: −0.843 × delayTime × ln(1 − (pickup/cur)²). Example:
								// pickup 100 and cur 200 give term 0.25 and ln 0.75 ≈ −0.288, so
								// the delay is about 0.243 × delayTime.
								term = (float)Math.Pow(pickupCurrent / cur, 2.0);
								if (term < 1f)
								{
									delayValue = (float)(-0.843f * delayTime * Math.Log(1f - term));
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 1)
							{
								// Two candidates: a curve with pickup scaled by 0.925 and
								// coefficient −0.998, and the nominal curve × 0.9 − 0.02. Each
								// starts at 999999, so a candidate whose term is ≥ 1 never wins
								// the minimum. If both fail, 999999 is returned, not the error
								// value.
								term = (float)Math.Pow(0.925 * pickupCurrent / cur, 2.0);
								bandCurveDelay = 999999f;
								scaledNominalDelay = 999999f;
								if (term < 1f)
								{
									bandCurveDelay = (float)(-0.998f * delayTime * Math.Log(1f - term));
								}
								term = (float)Math.Pow(pickupCurrent / cur, 2.0);
								if (term < 1f)
								{
									scaledNominalDelay = (float)(-0.843f * delayTime * Math.Log(1f - term) * 0.9 - 0.02);
								}
								// Takes the smaller candidate.
								if (bandCurveDelay > scaledNominalDelay)
								{
									delayValue = scaledNominalDelay;
								}
								else
								{
									delayValue = bandCurveDelay;
								}
								// Floor at 0.01, which also catches a negative result when 0.9 ×
								// nominal − 0.02 drops below zero.
								if (delayValue < 0.01f)
								{
									delayValue = 0.01f;
								}
							}
							else if (ttype == 2)
							{
								// Candidates: pickup scaled by 1.075 with coefficient −0.678 plus
								// 0.1, and the nominal curve × 1.1 + 0.03. The larger one is used.
								// Because 1.075 raises term, this variant gives the error value at
								// any cur up to 1.075 × pickup.
								term = (float)Math.Pow(1.075f * pickupCurrent / cur, 2.0);
								bandCurveDelay = -999999f;
								scaledNominalDelay = -999999f;
								if (term < 1f)
								{
									bandCurveDelay = (float)(-0.678f * delayTime * Math.Log(1f - term) + 0.1);
									term = (float)Math.Pow(pickupCurrent / cur, 2.0);
									if (term < 1f)
									{
										scaledNominalDelay = (float)(-0.843f * delayTime * Math.Log(1f - term) * 1.1 + 0.03);
										if (bandCurveDelay > scaledNominalDelay)
										{
											delayValue = bandCurveDelay;
										}
										else
										{
											delayValue = scaledNominalDelay;
										}
									}
									else
									{
										delayValue = Breaker.MAX_ERROR_VALUE;
									}
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
								// Floor of 0.05, applied to whichever value was chosen above.
								if (delayValue < 0.05f)
								{
									delayValue = 0.05f;
								}
							}
							break;
						case 1:
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							baseCurrentValue2 = GetBaseCurrentValue(breakerData, 1);
							// factor is (4·base/cur)² and is shared by all three variants.
							// Example: base 100 and cur 800 give 0.25. The time is read at T2_DI,
							// not timeidx. The variants move T2 by −0.02 or +0.05 before scaling.
							factor = (float)Math.Pow(4f * baseCurrentValue / cur, 2.0);
							if (ttype == 0)
							{
								delayValue = (float)(breakerData.data1.T2[breakerData.data1.T2_DI] * factor);
							}
							else if (ttype == 1)
							{
								delayValue = (float)((breakerData.data1.T2[breakerData.data1.T2_DI] - 0.02) * factor);
							}
							else if (ttype == 2)
							{
								delayValue = (float)((breakerData.data1.T2[breakerData.data1.T2_DI] + 0.05) * factor);
							}
							break;
						}
						break;
					case 11:
					case 12:
					case 13:
						// Curve constants for subtypes 11–13, as pairs of log coefficient and
						// multiple of Ir: nominal, Min pair for ttype 1, Max pair for ttype 2.
						scale = -25.146f;
						scaleCurrent = 1.125f;
						scaleMin = -26.008f;
						scaleCurrentMin = 1.05f;
						scaleMax = -25f;
						scaleCurrentMax = 1.2f;
						switch (prop)
						{
						case 0:
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							if (ttype == 0)
							{
								// Uses data1.Ir directly as the reference current. Example: Ir 100
								// and cur 225 give (1.125·100/225)² = 0.25, and −25.146·ln 0.75 ≈
								// 7.23, so the delay is about 7.23·T1.
								term = (float)Math.Pow(scaleCurrent * breakerData.data1.Ir / cur, 2.0);
								if (term < 1f)
								{
									delayValue = (float)(scale * breakerData.data1.T1[timeidx] * Math.Log(1f - term));
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 1)
							{
								term = (float)Math.Pow(scaleCurrentMin * breakerData.data1.Ir / cur, 2.0);
								if (term < 1f)
								{
									// Subtracts a fixed 0.02 after the log; the ttype 2 line below
									// adds 0.03.
									delayValue = (float)(scaleMin * breakerData.data1.T1[timeidx] * Math.Log(1f - term)) - 0.02f;
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 2)
							{
								term = (float)Math.Pow(scaleCurrentMax * breakerData.data1.Ir / cur, 2.0);
								if (term < 1f)
								{
									delayValue = (float)(scaleMax * breakerData.data1.T1[timeidx] * Math.Log(1f - term)) + 0.03f;
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							// When valid2 is off and p160 or p250ps250 is set, high currents get a
							// squared cap. ratedCurrent is 160, or 250 whenever p250ps250 is set,
							// even if p160 is set as well.
							if (!breakerData.data1.valid2)
							{
								if (breakerData.data1.p160 || breakerData.data1.p250ps250)
								{
									ratedCurrent = 160f;
									if (breakerData.data1.p250ps250)
									{
										ratedCurrent = 250f;
									}
									// The cap applies from 8 × ratedCurrent up. Example: rated 160
									// gives a threshold of 1280. At cur 1760 the nominal cap is 2
									// × (1760/1760)² = 2, and the two variants use 1.8 and 2.2.
									if (!breakerData.data1.valid2 && cur >= 8f * ratedCurrent)
									{
										if (ttype == 0)
										{
											capDelay = (float)(2.0 * Math.Pow(11f * ratedCurrent / cur, 2.0));
										}
										else if (ttype == 1)
										{
											capDelay = (float)(1.8 * Math.Pow(11f * ratedCurrent / cur, 2.0));
										}
										else if (ttype == 2)
										{
											capDelay = (float)(2.2 * Math.Pow(11f * ratedCurrent / cur, 2.0));
										}
										// Only lowers delayValue, so the smaller of the log curve and
										// the cap wins.
										if (delayValue > capDelay)
										{
											delayValue = capDelay;
										}
									}
								}
							}
							break;
						case 1:
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							baseCurrentValue2 = GetBaseCurrentValue(breakerData, 1);
							// If p160 is set, Ir ≥ 144, T1 at dial index T1_DI is exactly 16 and
							// I2 at I2_DI is above 900, the incoming cur is replaced by 9 × Ir.
							// The result then no longer depends on the caller's current. The
							// p250ps250 check below does the same with Ir ≥ 225.
							if (breakerData.data1.p160 && breakerData.data1.Ir >= 144f && breakerData.data1.T1[breakerData.data1.T1_DI] == 16f && breakerData.data1.I2[breakerData.data1.I2_DI] > 900f)
							{
								cur = breakerData.data1.Ir * 9f;
							}
							if (breakerData.data1.p250ps250 && breakerData.data1.Ir >= 225f && breakerData.data1.T1[breakerData.data1.T1_DI] == 16f && breakerData.data1.I2[breakerData.data1.I2_DI] > 900f)
							{
								cur = breakerData.data1.Ir * 9f;
							}
							// With lampvalid2, cur is clamped at 10 × Ir, so the squared factor
							// further down never drops under 1.
							if (breakerData.data1.lampvalid2 && cur > breakerData.data1.Ir * 10f)
							{
								cur = breakerData.data1.Ir * 10f;
							}
							// Exact float comparison with 0.05f. The writes go into
							// breakerData.data1 and set the offsets that ttype 1 and 2 read just
							// below, so they must come before the delay calculation.
							if (breakerData.data1.T2[breakerData.data1.T2_DI] == 0.05f)
							{
								breakerData.data1.Tmins2 = 0.03f;
								breakerData.data1.Tmaxs2 = 0.03f;
							}
							else
							{
								breakerData.data1.Tmins2 = 0.02f;
								breakerData.data1.Tmaxs2 = 0.05f;
							}
							// Without lampvalid2 the section is definite-time: T2[timeidx] minus
							// Tmins2 or plus Tmaxs2, independent of cur.
							if (!breakerData.data1.lampvalid2)
							{
								if (ttype == 0)
								{
									delayValue = breakerData.data1.T2[timeidx];
								}
								else if (ttype == 1)
								{
									delayValue = (float)(breakerData.data1.T2[timeidx] - breakerData.data1.Tmins2);
								}
								else if (ttype == 2)
								{
									delayValue = (float)(breakerData.data1.T2[timeidx] + breakerData.data1.Tmaxs2);
								}
							}
							else if (ttype == 0)
							{
								// With lampvalid2, T2 is scaled by (10·Ir/cur)²: the factor is 1
								// at cur 10·Ir and 4 at 5·Ir. After the 9 × Ir override it is
								// (10/9)² ≈ 1.23.
								delayValue = (float)(breakerData.data1.T2[timeidx] * Math.Pow(10f * breakerData.data1.Ir / cur, 2.0));
							}
							else if (ttype == 1)
							{
								delayValue = (float)((breakerData.data1.T2[timeidx] - breakerData.data1.Tmins2) * Math.Pow(10f * breakerData.data1.Ir / cur, 2.0));
							}
							else if (ttype == 2)
							{
								delayValue = (float)((breakerData.data1.T2[timeidx] + breakerData.data1.Tmaxs2) * Math.Pow(10f * breakerData.data1.Ir / cur, 2.0));
							}
							break;
						case 3:
							baseCurrentValue4 = GetBaseCurrentValue(breakerData, 3);
							// With lampvalid4 the current used is capped at In[In_DI], so the
							// delay stops falling above that current. Without it, cur is used as
							// given.
							limitedCurrent = cur;
							if (breakerData.data1.lampvalid4 && cur > breakerData.In[breakerData.In_DI])
							{
								limitedCurrent = breakerData.In[breakerData.In_DI];
							}
							if (ttype == 0)
							{
								delayValue = (float)(breakerData.data1.T4[timeidx] * Math.Pow(baseCurrentValue4 / limitedCurrent, 2.0));
							}
							else if (ttype == 1)
							{
								// Tlmins4 and Tlmaxs4 are divided by 1000 before being applied to
								// T4, so they are stored at a thousandth of T4's unit.
								delayValue = (float)((breakerData.data1.T4[timeidx] - breakerData.data1.Tlmins4 / 1000f) * Math.Pow(baseCurrentValue4 / limitedCurrent, 2.0));
							}
							else if (ttype == 2)
							{
								delayValue = (float)((breakerData.data1.T4[timeidx] + breakerData.data1.Tlmaxs4 / 1000f) * Math.Pow(baseCurrentValue4 / limitedCurrent, 2.0));
							}
							break;
						}
						break;
					// Subtypes 6–9 follow the type 0, subtype 0/1 formulas for sections 0 and 1.
					// Section 3 adds the f41 factor and scales the variant results by Tmin4 or
					// Tmax4 before the Tmins4 or Tmaxs4 offset.
					case 6:
					case 7:
					case 8:
					case 9:
						switch (prop)
						{
						case 0:
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							if (ttype == 0)
							{
								term = (float)Math.Pow(breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f) / cur, 2.0);
								if (term < 1f)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term));
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 1)
							{
								term = (float)Math.Pow(breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f) / (cur + baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]), 2.0);
								if (term < 1f)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term)) * breakerData.data1.Tmin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] - breakerData.data1.Tmins1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 2)
							{
								term = (float)Math.Pow(breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f) / (cur - baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]), 2.0);
								if (term < 1f)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term)) * breakerData.data1.Tmax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] + breakerData.data1.Tmaxs1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							break;
						case 1:
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							baseCurrentValue2 = GetBaseCurrentValue(breakerData, 1);
							if (ttype == 0)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / cur, 2.0));
							}
							else if (ttype == 1)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / (cur + baseCurrentValue2 * breakerData.data1.I2[curidx] / 100f * breakerData.data1.Imin2), 2.0) - breakerData.data1.Tmins2);
							}
							else if (ttype == 2)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue / (cur - baseCurrentValue2 * breakerData.data1.I2[curidx] / 100f * breakerData.data1.Imax2), 2.0) + breakerData.data1.Tmaxs2);
							}
							break;
						case 3:
							baseCurrentValue4 = GetBaseCurrentValue(breakerData, 3);
							if (ttype == 0)
							{
								delayValue = (float)(breakerData.data1.f41 * breakerData.data1.T4[timeidx] * Math.Pow(baseCurrentValue4 / cur, 2.0));
							}
							else if (ttype == 1)
							{
								delayValue = (float)(breakerData.data1.f41 * breakerData.data1.T4[timeidx] * Math.Pow(baseCurrentValue4 / (cur + baseCurrentValue4 * breakerData.data1.I4[curidx] / 100f * breakerData.data1.Imin4), 2.0) * breakerData.data1.Tmin4 - breakerData.data1.Tmins4);
							}
							else if (ttype == 2)
							{
								delayValue = (float)(breakerData.data1.f41 * breakerData.data1.T4[timeidx] * Math.Pow(baseCurrentValue4 / (cur - baseCurrentValue4 * breakerData.data1.I4[curidx] / 100f * breakerData.data1.Imax4), 2.0) * breakerData.data1.Tmax4 + breakerData.data1.Tmaxs4);
							}
							break;
						}
						break;
					case 2:
					case 3:
					case 4:
					case 5:
						// Subtypes 2–5 handle only section 0; props 1 and 3 return 0. All three
						// variants use the same term with no current shift, and the variants only
						// multiply the log result by Tmin1 or Tmax1.
						if (prop == 0)
						{
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							if (ttype == 0)
							{
								term = (float)Math.Pow(breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f) / cur, 2.0);
								if (term < 1.0)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term));
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 1)
							{
								term = (float)Math.Pow(breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f) / cur, 2.0);
								if (term < 1f)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term)) * breakerData.data1.Tmin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
							else if (ttype == 2)
							{
								term = (float)Math.Pow(breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f) / cur, 2.0);
								if (term < 1f)
								{
									delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] * Math.Log(1f - term)) * breakerData.data1.Tmax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
								}
								else
								{
									delayValue = Breaker.MAX_ERROR_VALUE;
								}
							}
						}
						break;
					// Subtypes 0 and 1 use f11·T1 / ((cur/(f12·Ip))² − 1) for section 0.
					case 0:
					case 1:
						switch (prop)
						{
						case 0:
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							if (ttype == 0)
							{
								// Example: f12 1, Ip 100 and cur 200 give 2² − 1 = 3, so the delay
								// is f11·T1/3. There is no threshold test. Because this is a
								// double division, cur equal to f12·Ip gives an infinite result
								// rather than an exception, so the catch does not apply.
								delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] / (Math.Pow(cur / (breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f)), 2.0) - 1.0));
							}
							else if (ttype == 1)
							{
								delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] / (Math.Pow((cur + baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]) / (breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f)), 2.0) - 1.0)) * breakerData.data1.Tmin1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
							}
							else if (ttype == 2)
							{
								delayValue = (float)(breakerData.data1.f11[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * breakerData.data1.T1[timeidx] / (Math.Pow((cur - baseCurrentValue * breakerData.data1.I1[curidx] / 100f * breakerData.data1.Imax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]]) / (breakerData.data1.f12[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]] * (baseCurrentValue * breakerData.data1.I1[curidx] / 100f)), 2.0) - 1.0)) * breakerData.data1.Tmax1[breakerData.data1.Fm_ID[breakerData.data1.Dial_DI]];
							}
							break;
						case 1:
							baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
							baseCurrentValue2 = GetBaseCurrentValue(breakerData, 1);
							if (ttype == 0)
							{
								// The numerator uses I1 at its dial index I1_DI. The band shift
								// uses I2 at curidx with the section 1 base current.
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue * breakerData.data1.I1[breakerData.data1.I1_DI] / 100f / cur, 2.0));
							}
							else if (ttype == 1)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue * breakerData.data1.I1[breakerData.data1.I1_DI] / 100f / (cur + breakerData.data1.Imin2 * (baseCurrentValue2 * breakerData.data1.I2[curidx] / 100f)), 2.0) - breakerData.data1.Tmins2);
							}
							else if (ttype == 2)
							{
								delayValue = (float)(breakerData.data1.f21 * breakerData.data1.T2[timeidx] * Math.Pow(baseCurrentValue * breakerData.data1.I1[breakerData.data1.I1_DI] / 100f / (cur - breakerData.data1.Imax2 * (baseCurrentValue2 * breakerData.data1.I2[curidx] / 100f)), 2.0) + breakerData.data1.Tmaxs2);
							}
							break;
						}
						break;
					}
					break;
				// Type 4 reads element 0 of f11, f12, Imin1, Tmin1 and Tmins1 instead of going
				// through Fm_ID, and it ignores prop. Subtypes other than 0 and 1 return 0.
				case 4:
					switch (breakerData.subtype)
					{
					case 0:
						baseCurrentValue = GetBaseCurrentValue(breakerData, 0);
						if (ttype == 0)
						{
							// Ratio of cur to I1[curidx] × base, with no division by 100 here. The
							// delay is T1·(f11/(ratio^Tmin1[0] − 1) + Tmins1[0]). Example: ratio 2
							// and Tmin1[0] 2 give T1·(f11/3 + Tmins1[0]). At ratio ≤ 1 the error
							// value is used.
							term = (float)(cur / (breakerData.data1.I1[curidx] * baseCurrentValue));
							if (term > 1.0)
							{
								delayValue = (float)(breakerData.data1.T1[timeidx] * (breakerData.data1.f11[0] / (Math.Pow(term, breakerData.data1.Tmin1[0]) - 1.0) + breakerData.data1.Tmins1[0]));
							}
							else
							{
								delayValue = Breaker.MAX_ERROR_VALUE;
							}
						}
						else if (ttype == 1)
						{
							// Divides the ratio by (1 − f12[0]) and scales the time by (1 −
							// Imin1[0]); the ttype 2 branch uses 1 + each. Example: f12[0] 0.1
							// turns ratio 2 into about 2.22 here and about 1.82 for ttype 2.
							term = (float)(cur / (breakerData.data1.I1[curidx] * baseCurrentValue) / (1f - breakerData.data1.f12[0]));
							if (term > 1.0)
							{
								delayValue = (float)(breakerData.data1.T1[timeidx] * (breakerData.data1.f11[0] / (Math.Pow(term, breakerData.data1.Tmin1[0]) - 1.0) + breakerData.data1.Tmins1[0]) * (1f - breakerData.data1.Imin1[0]));
							}
							else
							{
								delayValue = Breaker.MAX_ERROR_VALUE;
							}
						}
						else if (ttype == 2)
						{
							term = (float)(cur / (breakerData.data1.I1[curidx] * baseCurrentValue) / (1f + breakerData.data1.f12[0]));
							if (term > 1.0)
							{
								delayValue = (float)(breakerData.data1.T1[timeidx] * (breakerData.data1.f11[0] / (Math.Pow(term, breakerData.data1.Tmin1[0]) - 1.0) + breakerData.data1.Tmins1[0]) * (1f + breakerData.data1.Imin1[0]));
							}
							else
							{
								delayValue = Breaker.MAX_ERROR_VALUE;
							}
						}
						break;
					case 1:
						// Subtype 1 is a fixed time f11[0], independent of cur. The variants
						// multiply it by 1 − Imin1[0] or 1 + Imin1[0]. Example: Imin1[0] 0.1 gives
						// 0.9·f11[0] and 1.1·f11[0]. A factor of 0 or less gives the error value.
						if (ttype == 0)
						{
							delayValue = breakerData.data1.f11[0];
						}
						else if (ttype == 1)
						{
							term = (float)(1f - breakerData.data1.Imin1[0]);
							if (term > 0.0)
							{
								delayValue = (float)(breakerData.data1.f11[0] * term);
							}
							else
							{
								delayValue = Breaker.MAX_ERROR_VALUE;
							}
						}
						else if (ttype == 2)
						{
							term = (float)(1f + breakerData.data1.Imin1[0]);
							if (term > 0.0)
							{
								delayValue = (float)(breakerData.data1.f11[0] * term);
							}
							else
							{
								delayValue = Breaker.MAX_ERROR_VALUE;
							}
						}
						break;
					}
					break;
				}
			}
			catch (Exception)
			{
				// Any exception from the lookups, such as an index outside a setting array, gives
				// the error value. Float division by zero does not throw, so it never reaches this
				// block.
				delayValue = Breaker.MAX_ERROR_VALUE;
			}
			return delayValue;
		}
	}
}
