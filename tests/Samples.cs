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
        /// A formulated OCR1 relay on a 400/5 CT (In 5 A): IEC standard inverse
        /// (0.14 / (M^0.02 - 1)), pickup 1.0 x In, time multiplier 0.5, curve up to 20 x pickup.
        /// </summary>
        public static BreakerData Relay()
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
    }
}
