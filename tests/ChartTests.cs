using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Temcurve.Tests
{
    public class ChartTests
    {
        private static void Layout()
        {
            Coordinate.SetClientPos(80, 50);
            Coordinate.SetWindowRect(0, 40, 1000, 700);
            Coordinate.UpdateData();
        }

        /// <summary>
        /// Calls the entries' curve method of that name (private, with these argument types).
        /// </summary>
        private static object Call(Breaker breakers, string name, params object[] args)
        {
            return typeof(Breaker).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(breakers, args);
        }

        private static Breaker Entries(BreakerData d)
        {
            Breaker breakers = new Breaker();
            breakers.Add(d);
            return breakers;
        }

        [Fact]
        public void ConvertValueToScreenPosIsLogAndInvertible()
        {
            Layout();
            float x10 = Coordinate.ConvertValueToScreenPos(10F, true);
            float x100 = Coordinate.ConvertValueToScreenPos(100F, true);
            Assert.Equal(Coordinate.ClientRect.Left, x10, 3);
            Assert.Equal(Coordinate.Current.decade, x100 - x10, 3);
            Assert.Equal(Coordinate.WindowRect.Height - Coordinate.ClientRect.Y, Coordinate.ConvertValueToScreenPos(0.01F, false), 3);
            Assert.True(Coordinate.ConvertValueToScreenPos(1F, false) < Coordinate.ConvertValueToScreenPos(0.1F, false));
            Assert.Equal(1234F, Coordinate.ConvertScreenPosToValue(Coordinate.ConvertValueToScreenPos(1234F, true), true), 1);
            Assert.Equal(Breaker.MIN_ERROR_VALUE, Coordinate.ConvertValueToScreenPos(0F, true));
            Assert.Equal(Breaker.MIN_ERROR_VALUE, Coordinate.ConvertValueToScreenPos(Breaker.MAX_ERROR_VALUE, false));
        }

        [Fact]
        public void PointTableHitTestScalesTheTableAsTheDrawingDoes()
        {
            Layout();
            BreakerData d = Samples.Mcb();
            d.rFrom = 100F;
            d.data2.I1_Count = 2; d.data2.I1[1] = 50F; d.data2.I1_DI = 1;
            // Ratio 400 / 100 and setting 50 %: at 20 s the band is drawn from 2 x 271 A (min)
            // to 2 x 476 A (max).
            Assert.Equal(5, Call(Entries(d), "PtInNonFormulatedCurve", 0, Coordinate.ConvertValueToScreenPos(700F, true), Coordinate.ConvertValueToScreenPos(20F, false)));
        }

        [Fact]
        public void MinimumCurveIsVerticalAtItsPickupAboveTheMinimumDelay()
        {
            Layout();
            BreakerData d = Samples.Acb();
            // I2t long time t = f11 * T1 * (Ip / I)^2, Ip 1000 A, -+10 % and x0.8 / x1.2.
            d.subtype = 4; d.data1.valid2 = d.data1.valid3 = false;
            d.data1.f11[0] = 1F; d.data1.Tmin1[0] = 0.8F; d.data1.Tmax1[0] = 1.2F; d.data1.Imin1[0] = d.data1.Imax1[0] = 0.1F;
            // The minimum curve starts at 900 A at 10 * 0.8 = 8 s (the maximum curve there: 18.75 s).
            PointF p = (PointF)Call(Entries(d), "GetMinPropValue", 0, 500F, Coordinate.ConvertValueToScreenPos(12F, false));
            Assert.Equal(new PointF(Coordinate.ConvertValueToScreenPos(900F, true), 1), p);
        }

        [Fact]
        public void GroundFaultCurrentOfAnAcbInvertsItsDelay()
        {
            BreakerData d = Samples.Acb();
            // Ground fault of ACB 1: t = T4 * (Ict / (I + Ict * I4 * Imin4))^2 - Tmins4 on the minimum curve.
            d.subtype = 1;
            d.data1.I4_Count = d.data1.T4_Count = 1; d.data1.I4_DI = d.data1.T4_DI = 0;
            d.data1.I4[0] = 20F; d.data1.T4[0] = 0.5F; d.data1.Imin4 = 0.1F; d.data1.Tmins4 = 0.01F;
            Breaker breakers = Entries(d);
            for (int ttype = 0; ttype < 2; ttype++)
            {
                float t = (float)Call(breakers, "GetDelayValue", 0, 5000F, 3, ttype);
                Assert.Equal(5000F, (float)Call(breakers, "GetCurrentValue", 0, t, 3, ttype), 1F);
            }
        }

        [Fact]
        public void InstantaneousOfAcb5IsDrawnAtItsPickup()
        {
            Main.m_Project = new Project();
            using (Main main = new Main())
            {
                BreakerData d = Samples.Acb();
                d.subtype = 5; d.data1.valid2 = false;
                Main.m_Project.CurrentCircuit.Breakers.Add(d);
                using (Bitmap bmp = Ui.Chart(main))
                {
                    // Ii 1000 % of In 1000 A.
                    int x = (int)Coordinate.ConvertValueToScreenPos(10000F, true), y = (int)Coordinate.ConvertValueToScreenPos(0.05F, false);
                    Assert.Contains(Enumerable.Range(x - 2, 5), px => bmp.GetPixel(px, y).ToArgb() == Color.Blue.ToArgb());
                }
            }
        }
    }
}
