using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Temcurve.Tests.Ui;

namespace Temcurve.Tests
{
    /// <summary>
    /// Formulated entries added from Main's menu, their factors typed into the expression dialogs
    /// that frmBreakerAdd's buttons open (filled in and saved from a timer while shown modally).
    /// </summary>
    public class ExpressionTests
    {
        /// <summary>
        /// Clicks the button, enters the values into the list dialog it opens and saves it.
        /// </summary>
        private static void List(Form dlg, string button, params string[] values)
        {
            bool shown = false;
            Timer timer = OnShown<frmParamArea>(p =>
            {
                shown = true;
                foreach (string v in values)
                {
                    Find<TextBox>(p, "txtValue").Text = v;
                    Click(p, "btnAdd");
                }
                Click(p, "btnSave");
            });
            Click(dlg, button);
            // A dialog that never came must not leave its timer to drive a later one.
            timer.Dispose();
            Assert.True(shown, button);
        }

        /// <summary>
        /// Clicks the button, types "box=value" into the dialog of type T it opens and saves it.
        /// Boxes are named txt + box: f11_0 (factor f11, row 0) or A1 (frmParamAdd).
        /// </summary>
        private static void Factors<T>(Form dlg, string button, params string[] entries) where T : Form
        {
            bool shown = false;
            Timer timer = OnShown<T>(f =>
            {
                shown = true;
                foreach (string entry in entries)
                {
                    string[] kv = entry.Split('=');
                    Find<TextBox>(f, "txt" + kv[0]).Text = kv[1];
                }
                Click(f, "btnSave");
            });
            Click(dlg, button);
            // A dialog that never came must not leave its timer to drive a later one.
            timer.Dispose();
            Assert.True(shown, button);
        }

        /// <summary>
        /// Adds one entry through Main's Breaker > Add breaker, filled in by fill, and returns the
        /// entry and the drawn chart.
        /// </summary>
        private static Bitmap AddFromMenu(string type, int subtype, Action<frmBreakerAdd> fill, out BreakerData entry)
        {
            Failure = null;
            Main.m_Project = new Project();
            using (Main main = new Main())
            {
                main.Show();
                Timer timer = OnShown<frmBreakerAdd>(dlg =>
                {
                    Find<ComboBox>(dlg, "cmbBreakerType").SelectedItem = type;
                    Find<ComboBox>(dlg, "cmbBreakerSubType").SelectedIndex = subtype;
                    Find<TextBox>(dlg, "txtBreakerName").Text = type + subtype;
                    fill(dlg);
                    Click(dlg, "btnSave");
                });
                MenuItem(main.MainMenuStrip.Items, "MENU_BREAKER_ADD").PerformClick();
                timer.Dispose();
                if (Failure != null)
                    throw new Exception("dialog step failed", Failure);
                Assert.Equal(1, Main.m_Project.CurrentCircuit.Breakers.Count);
                // The band (ttype 1 and 2 of the formulas) and the I2t ramps of parts 2 and 4
                // are switched on as the property dialog does.
                Main.m_Project.CurrentCircuit.Breakers.Datas[0].bandType = true;
                Main.m_Project.CurrentCircuit.Breakers.Datas[0].data1.lampvalid2 = true;
                Main.m_Project.CurrentCircuit.Breakers.Datas[0].data1.lampvalid4 = true;
                entry = Main.m_Project.CurrentCircuit.Breakers.Datas[0];
                return Chart(main);
            }
        }

        /// <summary>
        /// Asserts that, scanning at one current (or time, alongCurrent) from one value to another,
        /// the colour is drawn from low to high (within 2 pixels) and nowhere else: the band's edges.
        /// </summary>
        private static void Band(Bitmap bmp, bool alongCurrent, double at, double from, double to, double low, double high, Color color)
        {
            int fixedPos = (int)Coordinate.ConvertValueToScreenPos((float)at, !alongCurrent);
            float a = Coordinate.ConvertValueToScreenPos((float)from, alongCurrent), b = Coordinate.ConvertValueToScreenPos((float)to, alongCurrent);
            float first = float.NaN, last = float.NaN;
            for (int p = (int)Math.Min(a, b); p <= (int)Math.Max(a, b); p++)
            {
                Color px = alongCurrent ? bmp.GetPixel(p, fixedPos) : bmp.GetPixel(fixedPos, p);
                if (px.ToArgb() != color.ToArgb())
                    continue;
                if (float.IsNaN(first))
                    first = p;
                last = p;
            }
            float l = Coordinate.ConvertValueToScreenPos((float)low, alongCurrent), h = Coordinate.ConvertValueToScreenPos((float)high, alongCurrent);
            Assert.Equal(Math.Min(l, h), first, 2F);
            Assert.Equal(Math.Max(l, h), last, 2F);
        }

        private static void Check(Form dlg, string name)
        {
            Find<CheckBox>(dlg, name).Checked = true;
        }

        [Fact]
        public void AcbFactorsOfAllFourPartsPlaceItsCurves()
        {
            BreakerData d;
            using (Bitmap bmp = AddFromMenu("ACB", 1, dlg =>
            {
                List(dlg, "btnICT", "1000");
                Check(dlg, "chkProperty1");
                List(dlg, "btnI1", "100");
                List(dlg, "btnT1", "10");
                Factors<frmExpressionAdd>(dlg, "btnExpression1", "f11_0=-10", "f12_0=1", "Imin1_0=0.1", "Tmin1_0=0.8", "Tmins1_0=0.01", "Imax1_0=0.1", "Tmax1_0=1.2", "Tmaxs1_0=0.02");
                Check(dlg, "chkProperty2");
                List(dlg, "btnI2", "400");
                List(dlg, "btnT2", "0.2");
                Check(dlg, "chkLampProperty2");
                Factors<frmExpressionAdd>(dlg, "btnExpression2", "f21_0=64", "Imin2_0=0.1", "Tmins2_0=0.02", "Imax2_0=0.1", "Tmaxs2_0=0.05");
                Check(dlg, "chkProperty3");
                List(dlg, "btnI3", "1000");
                Factors<frmParamAdd>(dlg, "btnExpression3", "A1=10", "A2=20");
                Check(dlg, "chkProperty4");
                List(dlg, "btnI4", "20");
                List(dlg, "btnT4", "2");
                Check(dlg, "chkLampProperty4");
                Factors<frmExpressionAdd>(dlg, "btnExpression4", "Imin4_0=0.1", "Tmins4_0=0.3", "Imax4_0=0.1", "Tmaxs4_0=0.5");
            }, out d))
            {
                Assert.Equal(new[] { -10F, 1F, 0.1F, 0.8F, 0.01F, 0.1F, 1.2F, 0.02F },
                    new[] { d.data1.f11[0], d.data1.f12[0], d.data1.Imin1[0], d.data1.Tmin1[0], d.data1.Tmins1[0], d.data1.Imax1[0], d.data1.Tmax1[0], d.data1.Tmaxs1[0] });
                Assert.Equal(new[] { 64F, 0.1F, 0.02F, 0.1F, 0.05F }, new[] { d.data1.f21, d.data1.Imin2, d.data1.Tmins2, d.data1.Imax2, d.data1.Tmaxs2 });
                Assert.Equal(new[] { 10F, 20F }, new[] { d.data1.Imin3, d.data1.Imax3 });
                Assert.Equal(new[] { 0.1F, 0.3F, 0.1F, 0.5F }, new[] { d.data1.Imin4, d.data1.Tmins4, d.data1.Imax4, d.data1.Tmaxs4 });
                Color c = Main.DevData.clrElecAMCB;
                // Long time, Ip = 1000 A * 0.5 (Ibc 0) * 100 %, at 1000 A: f11 * T1 * ln(1 - (f12 * Ip / (I + Imin1 * Ip))^2)
                // * Tmin1 - Tmins1 up to the same with Imax1, Tmax1, Tmaxs1.
                Band(bmp, false, 1000, 5, 100, -100 * Math.Log(1 - Math.Pow(500.0 / 1050, 2)) * 0.8 - 0.01, -100 * Math.Log(1 - Math.Pow(500.0 / 950, 2)) * 1.2 + 0.02, c);
                // Short time from I2 = 2000 A, at 3000 A: f21 * T2 * (500 / (I + Imin2 * 2000))^2 - Tmins2 up to ... + Tmaxs2.
                Band(bmp, false, 3000, 0.1, 1, 64 * 0.2 * Math.Pow(500.0 / 3200, 2) - 0.02, 64 * 0.2 * Math.Pow(500.0 / 2800, 2) + 0.05, c);
                // Instantaneous at I3 = 5000 A -+ Imin3/Imax3 %, at 0.05 s.
                Band(bmp, true, 0.05, 3000, 8000, 4500, 6000, c);
                // Ground fault from I4 = 200 A (base 1000 A), at 500 A: T4 * (1000 / (I + Imin4 * 200))^2 - Tmins4 up to ... + Tmaxs4.
                Band(bmp, false, 500, 3, 30, 2 * Math.Pow(1000.0 / 520, 2) - 0.3, 2 * Math.Pow(1000.0 / 480, 2) + 0.5, c);
            }
        }

        [Fact]
        public void AcbWithInstantaneousOffAndNoListStillDrawsItsOtherParts()
        {
            BreakerData d;
            using (Bitmap bmp = AddFromMenu("ACB", 1, dlg =>
            {
                List(dlg, "btnICT", "1000");
                Check(dlg, "chkProperty1");
                List(dlg, "btnI1", "100");
                List(dlg, "btnT1", "10");
                Factors<frmExpressionAdd>(dlg, "btnExpression1", "f11_0=-35.5", "f12_0=1", "Imin1_0=0.05", "Tmin1_0=0.8", "Imax1_0=0.05", "Tmax1_0=1.2");
                Check(dlg, "chkProperty2");
                List(dlg, "btnI2", "400");
                List(dlg, "btnT2", "0.1");
                Factors<frmParamAdd>(dlg, "btnExpression2", "A1=10", "A2=10", "A3=20", "A4=20");
            }, out d))
            {
                Assert.Equal(-1, d.data1.I3_DI);
                // Long time from Ip = 500 A, at 1000 A: f11 * T1 * ln(1 - (Ip / (I + 0.05 Ip))^2) * Tmin1
                // up to the same with I - 0.05 Ip and Tmax1.
                Band(bmp, false, 1000, 5, 1000, -355 * Math.Log(1 - Math.Pow(500.0 / 1025, 2)) * 0.8, -355 * Math.Log(1 - Math.Pow(500.0 / 975, 2)) * 1.2, Main.DevData.clrElecAMCB);
            }
        }

        [Fact]
        public void DialMccbReadsTheFormulaRowItsDialSelects()
        {
            BreakerData d;
            using (Bitmap bmp = AddFromMenu("MCCB", 2, dlg =>
            {
                List(dlg, "btnICT", "100");
                List(dlg, "btnIn", "100");
                Check(dlg, "chkProperty1");
                List(dlg, "btnI1", "100");
                Factors<frmExpressionAdd>(dlg, "btnExpression1", "f11_0=-1", "f12_0=1", "Tmin1_0=0.8", "Tmax1_0=1.2",
                    "f11_1=-2", "f12_1=1.1", "Tmin1_1=0.7", "Tmax1_1=1.3");
                Find<TextBox>(dlg, "txtT11").Text = "10";
                Find<TextBox>(dlg, "txtI3Max").Text = "1000";
                Check(dlg, "chkProperty3");
                List(dlg, "btnI3", "1000");
                Find<ComboBox>(dlg, "cmbLTF1").SelectedIndex = 1;
            }, out d))
            {
                Assert.Equal(new[] { -1F, 1F, 0.8F, 1.2F, -2F, 1.1F, 0.7F, 1.3F }, new[] { d.data1.f11[0], d.data1.f12[0], d.data1.Tmin1[0], d.data1.Tmax1[0],
                    d.data1.f11[1], d.data1.f12[1], d.data1.Tmin1[1], d.data1.Tmax1[1] });
                Assert.Equal(1, d.data1.Fm_ID[0]);
                // Row 1 (600 %): f11 * T1 * ln(1 - (f12 * 100 A / I)^2) scaled by Tmin1 and Tmax1, at 200 A.
                double t = -2 * 10 * Math.Log(1 - Math.Pow(110.0 / 200, 2));
                Band(bmp, false, 200, 1, 50, t * 0.7, t * 1.3, Main.DevData.clrElecAMCB);
            }
        }

        [Fact]
        public void Ocr1RelayFactorsPlaceItsInverseCurve()
        {
            BreakerData d;
            using (Bitmap bmp = AddFromMenu("OCR", 0, dlg =>
            {
                foreach (string box in new[] { "txtMinIM", "txtMaxIM", "txtIMStep", "txtMinTM", "txtMaxTM", "txtTMStep" })
                    Find<TextBox>(dlg, box).Text = "1";
                List(dlg, "btnMinimum", "1");
                List(dlg, "btnMaximum", "20");
                Factors<frmExpressionAdd>(dlg, "btnOCRExp", "f11_0=0.14", "f12_0=0.05", "Imin1_0=0.1", "Tmin1_0=0.02", "Tmins1_0=0.1");
            }, out d))
            {
                Assert.Equal(new[] { 0.14F, 0.05F, 0.1F, 0.02F, 0.1F }, new[] { d.data1.f11[0], d.data1.f12[0], d.data1.Imin1[0], d.data1.Tmin1[0], d.data1.Tmins1[0] });
                // Is = 100 A: T1 * (f11 / ((I / Is / (1 +- f12))^Tmin1 - 1) + Tmins1) * (1 -+ Imin1), at 1000 A.
                Func<double, double> t = m => 0.14 / (Math.Pow(m, 0.02) - 1) + 0.1;
                Band(bmp, false, 1000, 1, 10, t(10 / 0.95) * 0.9, t(10 / 1.05) * 1.1, Main.DevData.clrRelay);
            }
        }

        [Fact]
        public void TpMccbFactorsGoThroughTheTpDialogs()
        {
            BreakerData d;
            using (Bitmap bmp = AddFromMenu("MCCB", 13, dlg =>
            {
                List(dlg, "btnIn", "400");
                Check(dlg, "chkProperty1");
                List(dlg, "btnIr1", "400");
                List(dlg, "btnT1", "1");
                Factors<frmExpressionAddTPLong>(dlg, "btnExpression1", "f11_0=-1", "f12_0=1", "Imin1_0=0.1", "Tmin1_0=0.9", "Tmins1_0=0.02", "Imax1_0=0.1", "Tmax1_0=1.1", "Tmaxs1_0=0.03");
                Check(dlg, "chkProperty2");
                List(dlg, "btnI2", "600");
                List(dlg, "btnT2", "0.1");
                Check(dlg, "chkLampProperty2");
                Factors<frmExpressionAddTPShort>(dlg, "btnExpression2", "f21_0=1", "Imin2_0=0.1", "Tmins2_0=0.02", "Imax2_0=0.2", "Tmaxs2_0=0.05");
                // The P160 inverse dialog shows the short-time factors; its caller stores none of them.
                Check(dlg, "chkP160");
                Factors<frmExpressionAddShort>(dlg, "btnInverse", "f21_0=9");
                Check(dlg, "chkProperty3");
                List(dlg, "btnI3", "1000");
                Check(dlg, "chkProperty4");
                List(dlg, "btnI4", "20");
                List(dlg, "btnT4", "0.2");
                Check(dlg, "chkLampProperty4");
                Factors<frmExpressionAddTPGF>(dlg, "btnExpression4", "f41_0=1", "Imin4_0=0.1", "Tmin4_0=0.9", "Tmins4_0=0.02", "Imax4_0=0.1", "Tmax4_0=1.1", "Tmaxs4_0=0.03");
            }, out d))
            {
                Assert.Equal(new[] { -1F, 1F, 0.1F, 0.9F, 0.02F, 0.1F, 1.1F, 0.03F },
                    new[] { d.data1.f11[0], d.data1.f12[0], d.data1.Imin1[0], d.data1.Tmin1[0], d.data1.Tmins1[0], d.data1.Imax1[0], d.data1.Tmax1[0], d.data1.Tmaxs1[0] });
                Assert.True(d.data1.p160);
                Assert.Equal(new[] { 1F, 0.1F, 0.02F, 0.2F, 0.05F }, new[] { d.data1.f21, d.data1.Imin2, d.data1.Tmins2, d.data1.Imax2, d.data1.Tmaxs2 });
                Assert.Equal(new[] { 1F, 0.1F, 0.9F, 0.02F, 0.1F, 1.1F, 0.03F },
                    new[] { d.data1.f41, d.data1.Imin4, d.data1.Tmin4, d.data1.Tmins4, d.data1.Imax4, d.data1.Tmax4, d.data1.Tmaxs4 });
                Color c = Main.DevData.clrElecAMCB;
                // Long time from the fixed constants of Breaker.DelayValue.cs with Ir 400 A (Ir1, as the add
                // path works it out for this subtype) and T1 1, at 1000 A.
                Band(bmp, false, 1000, 1, 50, -26.008 * Math.Log(1 - Math.Pow(1.05 * 400 / 1000, 2)) - 0.02, -25 * Math.Log(1 - Math.Pow(1.2 * 400 / 1000, 2)) + 0.03, c);
                // Short-time pickup Ir * I2 = 2400 A -+ Imin2/Imax2, at 0.5 s.
                Band(bmp, true, 0.5, 1500, 3500, 2400 * 0.9, 2400 * 1.2, c);
            }
        }

        [Fact]
        public void ShortDialogOfIcbMccbFillsItsShortTimeFactorsAndShowsThemAgain()
        {
            Failure = null;
            using (frmBreakerAdd dlg = new frmBreakerAdd())
            {
                dlg.Show();
                Find<ComboBox>(dlg, "cmbBreakerType").SelectedItem = "MCCB";
                Find<ComboBox>(dlg, "cmbBreakerSubType").SelectedIndex = 14;
                Check(dlg, "chkProperty2");
                Check(dlg, "chkLampProperty2");
                Factors<frmExpressionAddShort>(dlg, "btnExpression2", "f21_0=2", "Imin2_0=0.1", "Tmins2_0=0.02", "Imax2_0=0.15", "Tmaxs2_0=0.05");
                // Opened again it shows the entry's values; Cancel keeps them.
                string shown = null;
                OnShown<frmExpressionAddShort>(f =>
                {
                    shown = Find<TextBox>(f, "txtImax2_0").Text;
                    Find<TextBox>(f, "txtf21_0").Text = "7";
                    Click(f, "btnCancel");
                });
                Click(dlg, "btnExpression2");
                Assert.Null(Failure);
                Assert.Equal(0.15F.ToString(), shown);
                BreakerData d = (BreakerData)typeof(frmBreakerAdd).GetField("m_tmpBreaker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
                Assert.Equal(new[] { 2F, 0.1F, 0.02F, 0.15F, 0.05F }, new[] { d.data1.f21, d.data1.Imin2, d.data1.Tmins2, d.data1.Imax2, d.data1.Tmaxs2 });
            }
        }
    }
}
