using System.Drawing;

namespace Temcurve.Tests
{
    /// <summary>
    /// Entries built as the add dialog builds them, for the tests.
    /// </summary>
    static class Samples
    {
        /// <summary>
        /// A formulated ACB: CT 1000 A, long time (Ir 100 %, tr 10), short time (Isd 400 %,
        /// tsd 0.2 s definite) and instantaneous (Ii 1000 %).
        /// </summary>
        public static BreakerData Acb()
        {
            BreakerData d = BreakerData.Create();
            d.type = 0; d.subtype = 0; d.name = "ACB"; d.isFormulated = true;
            d.Ict_Count = 1; d.Ict[0] = 1000F; d.Ibc = 3;
            d.In_Count = 1; d.In[0] = 1000F;
            d.rFrom = d.rTo = 400F;
            d.color = Color.Blue; d.middleThick = 3; d.showType = 3;
            d.data1.Fm_Count = 1; d.data1.Dial_Count = 1;
            d.data1.f11[0] = -10F; d.data1.f12[0] = 1F;
            d.data1.valid1 = true;
            d.data1.I1_Count = 1; d.data1.I1[0] = 100F;
            d.data1.T1_Count = 1; d.data1.T1[0] = 10F;
            d.data1.valid2 = true;
            d.data1.f21 = 1F;
            d.data1.I2_Count = 1; d.data1.I2[0] = 400F;
            d.data1.T2_Count = 1; d.data1.T2[0] = 0.2F;
            d.data1.valid3 = true;
            d.data1.I3_Count = 1; d.data1.I3[0] = 1000F;
            // No ground-fault lists: the add dialog stores -1 for an empty list.
            d.data1.I4_DI = d.data1.T4_DI = -1;
            return d;
        }

        /// <summary>
        /// The ACB with lists to choose from, as the add dialog stores it: I1 50/80/100 %,
        /// I2 200/400/600 % (400 set), T2 0.1/0.2/0.4 s (0.2 set), I3 800/1000/1200 % (1000 set);
        /// the empty ground-fault lists select -1.
        /// </summary>
        public static BreakerData AcbSettings()
        {
            BreakerData d = Acb();
            float[] i1 = { 50, 80, 100 }, i2 = { 200, 400, 600 }, t2 = { 0.1F, 0.2F, 0.4F }, i3 = { 800, 1000, 1200 };
            for (int i = 0; i < 3; i++)
            {
                d.data1.I1[i] = i1[i]; d.data1.I2[i] = i2[i]; d.data1.T2[i] = t2[i]; d.data1.I3[i] = i3[i];
            }
            d.data1.I1_Count = d.data1.I2_Count = d.data1.T2_Count = d.data1.I3_Count = 3;
            d.data1.I1_DI = 2;
            d.data1.I2_DI = d.data1.T2_DI = d.data1.I3_DI = 1;
            d.data1.I4_DI = d.data1.T4_DI = -1;
            return d;
        }

        /// <summary>
        /// A non-formulated MCB given as a min/max point table in percent of In (100 A).
        /// </summary>
        public static BreakerData Mcb()
        {
            BreakerData d = BreakerData.Create();
            d.type = 2; d.subtype = 0; d.name = "MCB"; d.isFormulated = false;
            d.In_Count = 1; d.In[0] = 100F;
            d.rFrom = d.rTo = 400F;
            d.color = Color.Green; d.middleThick = 3; d.showType = 3; d.bandType = true;
            d.data2.I1_Count = 1; d.data2.I1[0] = 100F;
            // No magnetic list: the dialog leaves I3_DI at the empty combo's -1.
            d.data2.I3_DI = -1;
            PointF[] min = { new PointF(113, 3600), new PointF(200, 40), new PointF(500, 5), new PointF(1000, 0.01F) };
            PointF[] max = { new PointF(145, 3600), new PointF(300, 60), new PointF(700, 8), new PointF(1500, 0.01F) };
            return WithPoints(d, min, max);
        }

        /// <summary>
        /// A formulated MCCB of type 1 subtype 14 (ICB): CT 400 A with its In list 160/200/250 A
        /// (250 chosen), Ir 100 %, Tr0 10 s x Trp 100 %, Isd 600 % at 0.1 s, Ii 1000 %; Ir as the
        /// property dialog's Set works it out.
        /// </summary>
        public static BreakerData Mccb14()
        {
            BreakerData d = BreakerData.Create();
            d.type = 1; d.subtype = 14; d.name = "ICB"; d.descE = "ICB 400AF"; d.isFormulated = true;
            d.Ict_Count = 1; d.Ict[0] = 400F;
            d.rFrom = d.rTo = 400F;
            d.color = Color.Red; d.middleThick = 2; d.showType = 3;
            d.data1.Ict_Count = 1;
            d.data1.Ict_In[0] = new float[BreakerData.MAX_PATTERN_SIZE];
            d.data1.Ict_In[0][0] = 160F; d.data1.Ict_In[0][1] = 200F; d.data1.Ict_In[0][2] = 250F;
            d.data1.Ict_In_Count[0] = 3; d.data1.Ict_In_DI[0] = 2;
            d.data1.valid1 = true;
            d.data1.I1_Count = 1; d.data1.I1[0] = 100F;
            d.data1.Tr0_Count = 2; d.data1.Tr0[0] = 5F; d.data1.Tr0[1] = 10F; d.data1.Tr0_DI = 1;
            d.data1.Trp_Count = 1; d.data1.Trp[0] = 100F;
            d.data1.valid2 = true;
            d.data1.I2_Count = 1; d.data1.I2[0] = 600F;
            d.data1.T2_Count = 1; d.data1.T2[0] = 0.1F;
            d.data1.valid3 = true;
            d.data1.I3_Count = 1; d.data1.I3[0] = 1000F;
            d.data1.Ir = 250F;
            return d;
        }

        /// <summary>
        /// A formulated OCR1 relay (IEC standard inverse, 0.14 / (M^0.02 - 1) x TMS) on the
        /// add dialog's fixed base of 100 A: current multipliers 1..5 (3 set), time multipliers
        /// 0.1..1.0 (0.5 set), ending at 20 x the start current, then definite up to 100 x.
        /// </summary>
        public static BreakerData Relay()
        {
            BreakerData d = BreakerData.Create();
            d.type = 4; d.subtype = 0; d.name = "OCR1"; d.isFormulated = true;
            d.In_Count = 1; d.In[0] = 100F;
            d.rFrom = d.rTo = 400F;
            d.color = Color.Magenta; d.middleThick = 3; d.showType = 3;
            d.data1.Fm_Count = 1;
            d.data1.f11[0] = 0.14F; d.data1.Tmin1[0] = 0.02F; d.data1.f12[0] = 0.1F; d.data1.Imin1[0] = 0.05F;
            d.data1.I1_Count = 5;
            for (int i = 0; i < 5; i++)
                d.data1.I1[i] = 1F + i;
            d.data1.I1_DI = 2;
            d.data1.T1_Count = 10;
            for (int i = 0; i < 10; i++)
                d.data1.T1[i] = 0.1F * (i + 1);
            d.data1.T1_DI = 4;
            d.data1.I2_Count = 1; d.data1.I2[0] = 1F;
            d.data1.T2_Count = 1; d.data1.T2[0] = 20F;
            d.data1.valid1 = true;
            return d;
        }

        /// <summary>
        /// A non-formulated OCR2 relay: three elements (100, 400, 1000 A) with their setting
        /// ranges and steps, the second chosen and set to 300 A; a min/max point table in
        /// percent of the setting, drawn as a band.
        /// </summary>
        public static BreakerData Ocr2()
        {
            BreakerData d = BreakerData.Create();
            d.type = 4; d.subtype = 2; d.name = "OCR2"; d.isFormulated = false;
            float[,] rows = { { 100, 50, 200, 10 }, { 400, 200, 800, 50 }, { 1000, 500, 2000, 100 } };
            d.In_Count = 3;
            for (int i = 0; i < 3; i++)
            {
                d.In[i] = d.data2.OCR2Hito[i] = rows[i, 0];
                d.data2.OCR2SeiteiMin[i] = rows[i, 1];
                d.data2.OCR2SeiteiMax[i] = rows[i, 2];
                d.data2.OCR2Step[i] = rows[i, 3];
            }
            d.In[0] = 300F;
            d.data2.OCR2HitoIndex = 1;
            d.rFrom = d.rTo = 400F;
            d.color = Color.DarkCyan; d.middleThick = 3; d.showType = 3; d.bandType = true;
            d.data2.I1_Count = 1; d.data2.I1[0] = 100F;
            d.data2.I3_DI = -1;
            PointF[] min = { new PointF(110, 100), new PointF(200, 8), new PointF(500, 1.5F), new PointF(1000, 0.6F), new PointF(2000, 0.3F) };
            PointF[] max = { new PointF(130, 100), new PointF(250, 12), new PointF(600, 2.5F), new PointF(1200, 1F), new PointF(2500, 0.5F) };
            return WithPoints(d, min, max);
        }

        /// <summary>
        /// A non-formulated thermal-magnetic MCCB, In 250 A: thermal point table in percent of
        /// the thermal setting (100 %), magnetic trip at 2500 A (+/- 20 %).
        /// </summary>
        public static BreakerData Mccb()
        {
            BreakerData d = BreakerData.Create();
            d.type = 1; d.subtype = 0; d.name = "MCCB"; d.isFormulated = false;
            d.In_Count = 1; d.In[0] = 250F;
            d.rFrom = d.rTo = 400F;
            d.color = Color.Red; d.middleThick = 3; d.showType = 3; d.bandType = true;
            d.data2.I1_Count = 1; d.data2.I1[0] = 100F;
            d.data2.I3_Type = 0; d.data2.I3_Count = 1; d.data2.I3[0] = 2500F;
            d.data2.I3_mins[0] = 20F; d.data2.I3_maxs[0] = 20F;
            PointF[] min = { new PointF(105, 7200), new PointF(200, 60), new PointF(600, 5), new PointF(1500, 1) };
            PointF[] max = { new PointF(130, 7200), new PointF(200, 200), new PointF(600, 20), new PointF(1500, 4) };
            return WithPoints(d, min, max);
        }

        /// <summary>
        /// A formulated OCR1 relay on a 400/5 CT (In 5 A): IEC standard inverse
        /// (0.14 / (M^0.02 - 1)), pickup 1.0 x In, time multiplier 0.5, curve up to 20 x pickup.
        /// </summary>
        public static BreakerData RelayOnCt()
        {
            BreakerData d = BreakerData.Create();
            d.type = 4; d.subtype = 0; d.name = "OCR"; d.isFormulated = true;
            d.In_Count = 1; d.In[0] = 5F;
            d.rFrom = 5F; d.rTo = 400F;
            d.color = Color.Magenta; d.middleThick = 3; d.showType = 3; d.bandType = true;
            d.data1.Fm_Count = 1; d.data1.Dial_Count = 1;
            d.data1.f11[0] = 0.14F; d.data1.Tmin1[0] = 0.02F; d.data1.f12[0] = 0.05F; d.data1.Imin1[0] = 0.05F;
            d.data1.valid1 = true;
            d.data1.I1_Count = 1; d.data1.I1[0] = 1F;
            d.data1.T1_Count = 1; d.data1.T1[0] = 0.5F;
            d.data1.T2_Count = 1; d.data1.T2[0] = 20F;
            return d;
        }

        /// <summary>
        /// Puts the min/max point tables into the entry and builds the middle curve from them,
        /// as the CSV import and hand input do.
        /// </summary>
        private static BreakerData WithPoints(BreakerData d, PointF[] min, PointF[] max)
        {
            for (int i = 0; i < min.Length; i++)
            {
                d.data2.minpoints[0, i] = min[i];
                d.data2.maxpoints[0, i] = max[i];
            }
            d.data2.mincount[0] = min.Length;
            d.data2.maxcount[0] = max.Length;
            Breaker.MakeMiddlePointArray(ref d);
            return d;
        }
    }
}
