/*
 * Checks chart drawing and breaker calculations. Sample breakers are drawn into a bitmap, and
 * curve colours are looked for at screen positions that Coordinate computes from current and time.
 * Other tests check the middle-curve table, base-current scaling, clamping of the instantaneous
 * pickup, and lookups of type and subtype names. Main.m_Project is static, so the drawing test
 * replaces it before building Main.
 */
using System.Drawing;
using Xunit;

namespace Temcurve.Tests
{
    public class MainTests
    {
        /// <summary>
        /// Searches the 5 × 5 pixel square around the truncated point, so a curve within 2 pixels
        /// of the computed spot counts. Pixels off the bitmap are skipped, and colours compare by
        /// ARGB value, alpha included.
        /// </summary>
        private static bool HasColorNear(Bitmap bmp, float x, float y, Color color)
        {
            for (int dx = -2; dx <= 2; dx++)
                for (int dy = -2; dy <= 2; dy++)
                {
                    // The cast truncates, so x = 10.9 gives 10 and the square spans pixels 8 to
                    // 12.
                    int px = (int)x + dx, py = (int)y + dy;
                    if (px >= 0 && py >= 0 && px < bmp.Width && py < bmp.Height && bmp.GetPixel(px, py).ToArgb() == color.ToArgb())
                        return true;
                }
            return false;
        }

        [Fact]
        public void MainDrawsFormulatedAndPointTableCurvesWhereCoordinatePutsThem()
        {
            // A fresh project keeps breakers left by earlier tests out of the chart.
            Main.m_Project = new Project();
            using (Main main = new Main())
            {
                Breaker breakers = Main.m_Project.CurrentCircuit.Breakers;
                breakers.Add(Samples.Acb());
                breakers.Add(Samples.Mcb());
                using (Bitmap bmp = Ui.Chart(main))
                {
                    // Long time: t = f11 * T1 * ln(1 - (Ir / I)^2) = -100 * ln(0.75) at 2000 A.
                    float t = (float)(-100 * System.Math.Log(0.75));
                    // ln(0.75) ≈ −0.2877, so the long-time point is about 28.8 s at 2000 A.
                    Assert.True(HasColorNear(bmp, Coordinate.ConvertValueToScreenPos(2000F, true), Coordinate.ConvertValueToScreenPos(t, false), Color.Blue));
                    // Short time starts at Isd = 400 % of 1000 A and instantaneous at 1000 %.
                    Assert.True(HasColorNear(bmp, Coordinate.ConvertValueToScreenPos(10000F, true), Coordinate.ConvertValueToScreenPos(0.05F, false), Color.Blue));
                    // The point table's minimum curve: 200 % of In 100 A at 40 s.
                    Assert.True(HasColorNear(bmp, Coordinate.ConvertValueToScreenPos(200F, true), Coordinate.ConvertValueToScreenPos(40F, false), Color.Green));
                    // 100 A at 1 s lies below the table's start and must not be green, so the
                    // green found above really comes from the curve.
                    Assert.False(HasColorNear(bmp, Coordinate.ConvertValueToScreenPos(100F, true), Coordinate.ConvertValueToScreenPos(1F, false), Color.Green));
                }
            }
        }

        [Fact]
        public void MiddleCurveAveragesMinimumAndMaximumAtEveryTime()
        {
            // The middle table is read straight from the sample entry: Y holds the time and X the
            // averaged current.
            BreakerData d = Samples.Mcb();
            // Every distinct time of both tables, longest first.
            Assert.Equal(6, d.data2.midcount[0]);
            Assert.Equal(3600F, d.data2.midpoints[0, 0].Y);
            // At 3600 s the current is (113 + 145) / 2 = 129 A, compared to 3 decimals.
            Assert.Equal((113F + 145F) / 2, d.data2.midpoints[0, 0].X, 3);
            Assert.Equal(0.01F, d.data2.midpoints[0, 5].Y);
            // At the last time, 0.01 s, the current is (1000 + 1500) / 2 = 1250 A.
            Assert.Equal((1000F + 1500F) / 2, d.data2.midpoints[0, 5].X, 3);
        }

        [Fact]
        public void BaseCurrentFollowsCtRatingAndVoltageRatio()
        {
            BreakerData d = Samples.Acb();
            // With the sample's own settings the base current is 1000 A.
            Assert.Equal(1000F, Breaker.GetBaseCurrentValue(d, 0));
            // After these two changes the expected base is 1000 × 0.8 × 2 = 1600 A, checked to 2
            // decimals.
            d.Ibc = 2;
            d.rFrom = 200F;
            Assert.Equal(1000F * 0.8F * 2, Breaker.GetBaseCurrentValue(d, 0), 2);
            // The instantaneous current is ten times that base, 16000 A, checked to 1 decimal.
            Assert.Equal(1000F * 0.8F * 2 * 10, Breaker.getRealI3Current(d, 0), 1);
        }

        [Fact]
        public void InstantaneousPickupIsClampedToI3MaxForDialMccb()
        {
            BreakerData d = Samples.Acb();
            // Type 1 with subtype 2 is the dial MCCB case; the rated current and CT rating are
            // both 100 A.
            d.type = 1; d.subtype = 2; d.In[0] = 100F; d.Ict[0] = 100F;
            d.data1.I3[0] = 1500F;
            d.data1.I3max = 1200F;
            // Although I3 is 1500, the result is capped at I3max, 1200.
            Assert.Equal(1200F, Breaker.getRealI3Current(d, 0), 2);
        }

        [Fact]
        public void SubTypeNamesEndAtEmptyAndUnknownNamesGiveMinusOne()
        {
            // Type names match case-sensitively, so "mccb" is not found.
            Assert.Equal(1, Breaker.GetTypeIndex("MCCB"));
            Assert.Equal(-1, Breaker.GetTypeIndex("mccb"));
            // Looking up the name stored in SubTypes[1, 14] gives back 14.
            Assert.Equal(14, Breaker.GetSubTypeIndex(1, Breaker.SubTypes[1, 14]));
            // An empty name gives −1 instead of matching an empty slot of the subtype table.
            Assert.Equal(-1, Breaker.GetSubTypeIndex(2, ""));
            Assert.Equal(-1, Breaker.GetSubTypeIndex(9, "MCB"));
        }
    }
}
