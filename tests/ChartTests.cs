/*
 * Tests how chart coordinates are mapped and what the chart draws. The first test sets the client
 * position and window rectangle and calls UpdateData before any conversion. It then checks that
 * currents map logarithmically, that larger times sit higher, that values round-trip, and that
 * out-of-range inputs return Breaker.MIN_ERROR_VALUE. The second test adds one sample entry, draws
 * it through Ui.Chart and looks for its blue line near the pickup.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace Temcurve.Tests
{
    public class ChartTests
    {
        [Fact]
        public void ConvertValueToScreenPosIsLogAndInvertible()
        {
            Coordinate.SetClientPos(80, 50);
            Coordinate.SetWindowRect(0, 40, 1000, 700);
            // Called after both setters and before the conversions, so the values asserted below
            // come from this layout.
            Coordinate.UpdateData();
            float x10 = Coordinate.ConvertValueToScreenPos(10F, true);
            float x100 = Coordinate.ConvertValueToScreenPos(100F, true);
            Assert.Equal(Coordinate.ClientRect.Left, x10, 3);
            // 10 A to 100 A is one decade, so the two positions lie exactly Current.decade pixels
            // apart.
            Assert.Equal(Coordinate.Current.decade, x100 - x10, 3);
            Assert.Equal(Coordinate.WindowRect.Height - Coordinate.ClientRect.Y, Coordinate.ConvertValueToScreenPos(0.01F, false), 3);
            Assert.True(Coordinate.ConvertValueToScreenPos(1F, false) < Coordinate.ConvertValueToScreenPos(0.1F, false));
            Assert.Equal(1234F, Coordinate.ConvertScreenPosToValue(Coordinate.ConvertValueToScreenPos(1234F, true), true), 1);
            // Zero current and a time of MAX_ERROR_VALUE both give the MIN_ERROR_VALUE sentinel
            // instead of a position.
            Assert.Equal(Breaker.MIN_ERROR_VALUE, Coordinate.ConvertValueToScreenPos(0F, true));
            Assert.Equal(Breaker.MIN_ERROR_VALUE, Coordinate.ConvertValueToScreenPos(Breaker.MAX_ERROR_VALUE, false));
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
                    // A five-pixel window, x-2 to x+2, absorbs the rounding of the line's drawn
                    // position.
                    Assert.Contains(Enumerable.Range(x - 2, 5), px => bmp.GetPixel(px, y).ToArgb() == Color.Blue.ToArgb());
                }
            }
        }
    }
}
