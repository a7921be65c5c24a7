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
        /// A formulated IEC standard inverse relay: In 100 A, pickup 1.0 x In, TMS 0.3, up to 20 x.
        /// </summary>
        public static BreakerData Relay()
        {
            BreakerData d = BreakerData.Create();
            d.type = 4; d.subtype = 0; d.name = "OCR"; d.isFormulated = true;
            d.In_Count = 1; d.In[0] = 100F;
            d.rFrom = d.rTo = 400F;
            d.color = Color.Magenta; d.middleThick = 2; d.showType = 3;
            d.data1.valid1 = true;
            d.data1.Fm_Count = 1; d.data1.f11[0] = 0.14F; d.data1.Tmin1[0] = 0.02F; d.data1.f12[0] = 0.05F;
            d.data1.I1_Count = 1; d.data1.I1[0] = 1F;
            d.data1.T1_Count = 1; d.data1.T1[0] = 0.3F;
            d.data1.T2_Count = 1; d.data1.T2[0] = 20F;
            return d;
        }

        /// <summary>
        /// A non-formulated OCR2 relay with three heater elements (rows kept in In_Count, as the
        /// add dialog keeps them) and a point table in percent of the chosen one.
        /// </summary>
        public static BreakerData Ocr2()
        {
            BreakerData d = BreakerData.Create();
            d.type = 4; d.subtype = 2; d.name = "OCR2"; d.isFormulated = false;
            d.In_Count = 3;
            for (int i = 0; i < 3; i++)
            {
                d.In[i] = d.data2.OCR2Hito[i] = 20F + 10F * i;
                d.data2.OCR2SeiteiMin[i] = 16F + 10F * i;
                d.data2.OCR2SeiteiMax[i] = 24F + 10F * i;
                d.data2.OCR2Step[i] = 0.5F + i;
            }
            d.data2.OCR2HitoIndex = 1; d.In_DI = 1;
            d.rFrom = d.rTo = 400F;
            d.color = Color.DarkOrange; d.middleThick = 2; d.showType = 3;
            d.data2.I1_Count = 1; d.data2.I1[0] = 100F;
            d.data2.I3_DI = -1;
            PointF[] min = { new PointF(110, 1000), new PointF(200, 30), new PointF(600, 5) };
            PointF[] max = { new PointF(130, 2000), new PointF(250, 60), new PointF(800, 8) };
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
