/*
 * Drives the property dialogs through clicks on the main chart. ShowChart puts four sample entries
 * into a fresh static project and shows a ClickableMain. ClickAndSet arms a timer and then clicks
 * a point that At computes from a current and a time. The timer edits whichever dialog opened,
 * presses Set and closes it. Each test then checks the entry's stored settings and, through
 * PtInCurve, where its curve now lies; PtInCurve returning 0 means the point is off the curve.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static Temcurve.Tests.Ui;

namespace Temcurve.Tests
{
    /// <summary>
    /// A click on a curve of the main window opens that entry's property dialog; Set stores the
    /// changed settings into the entry.
    /// </summary>
    public class PropertyTests
    {
        /// <summary>
        /// Exposes the protected OnMouseClick, so a test can click the chart at an exact point.
        /// </summary>
        class ClickableMain : Main
        {
            public void ClickAt(PointF p)
            {
                // Coordinates are rounded to the nearest pixel, so 120.6 becomes 121.
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0));
            }
        }

        static Breaker Entries { get { return Main.m_Project.CurrentCircuit.Breakers; } }

        /// <summary>
        /// Maps a current to x and a time to y with the same Coordinate conversion the chart uses.
        /// </summary>
        static PointF At(float current, float time)
        {
            return new PointF(Coordinate.ConvertValueToScreenPos(current, true), Coordinate.ConvertValueToScreenPos(time, false));
        }

        /// <summary>
        /// The entries take indexes 0 to 3 (ACB settings, relay, OCR2, MCB), and the tests refer to
        /// them by those indexes.
        /// </summary>
        static ClickableMain ShowChart()
        {
            Main.m_Project = new Project();
            Entries.Add(Samples.AcbSettings());
            Entries.Add(Samples.Relay());
            Entries.Add(Samples.Ocr2());
            Entries.Add(Samples.Mcb());
            ClickableMain main = new ClickableMain();
            main.Show();
            return main;
        }

        /// <summary>
        /// Clicks the chart; if a dialog opens, applies the change in it, presses Set and closes
        /// it from a timer. Returns the dialog that opened, or null.
        /// </summary>
        static Form ClickAndSet(ClickableMain main, PointF at, Action<Form> change)
        {
            Form dialog = null;
            Exception error = null;
            // A WinForms timer ticks on the UI thread, so it still runs while the dialog's modal
            // loop blocks the click call.
            Timer timer = new Timer { Interval = 10 };
            timer.Tick += (s, e) =>
            {
                // Stopped first, so the handler runs only once.
                timer.Stop();
                // The last visible open form other than main is taken as the dialog.
                foreach (Form f in Application.OpenForms)
                    if (f != main && f.Visible)
                        dialog = f;
                try
                {
                    change(dialog);
                    ((Button)dialog.Controls.Find("btnSave", true)[0]).PerformClick();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    // Closing in finally ends the modal loop even when the change or the Set click
                    // has thrown.
                    dialog.Close();
                }
            };
            timer.Start();
            main.ClickAt(at);
            // If the click opened no dialog, it returns before the first tick; stopping the timer
            // here means the handler never runs, and null is returned.
            timer.Stop();
            // main is closed here, so a test that clicks again has to show a new ClickableMain.
            main.Close();
            // An exception caught in the tick is rethrown here, so it fails the test.
            if (error != null)
                throw error;
            return dialog;
        }

        [Fact]
        public void ShortTimePickupMovesWithItsSetting()
        {
            ClickableMain main = ShowChart();
            BreakerData d = Entries.Datas[0];
            // Ir is the CT rating times the long-time setting in percent; the click lands on the
            // short-time pickup, Ir × I2 %, at 0.25 s.
            float ir = d.Ict[d.Ict_DI] * d.data1.I1[d.data1.I1_DI] / 100F;
            PointF at = At(ir * d.data1.I2[d.data1.I2_DI] / 100F, 0.25F);
            Form dialog = ClickAndSet(main, at, f => Find<ComboBox>(f, "cmbI2").SelectedIndex = 2);
            Assert.IsType<frmProperty>(dialog);
            Assert.Equal(2, Entries.Datas[0].data1.I2_DI);
            // After the change the old pickup point is off the curve, and the point for I2 at
            // index 2 must be on it.
            Assert.Equal(0, Entries.PtInCurve(0, at.X, at.Y));
            PointF moved = At(ir * d.data1.I2[2] / 100F, 0.25F);
            Assert.NotEqual(0, Entries.PtInCurve(0, (int)moved.X, (int)moved.Y));
        }

        [Fact]
        public void RelayTakesTimeMultiplierAndColour()
        {
            ClickableMain main = ShowChart();
            FormulatedData r = Entries.Datas[1].data1;
            // The relay's definite time is T1 × (f11 / (T2^Tmin1 − 1) + Tmins1), using the
            // selected time multiplier; it is clicked at 15000 A.
            float definite = (float)(r.T1[r.T1_DI] * (r.f11[0] / (Math.Pow(r.T2[0], r.Tmin1[0]) - 1) + r.Tmins1[0]));
            Form dialog = ClickAndSet(main, At(15000F, definite), f =>
            {
                Find<ComboBox>(f, "cmbTime").SelectedIndex = 9;
                Find<Button>(f, "btnColor").BackColor = Color.Red;
            });
            Assert.IsType<frmProperty_Relay>(dialog);
            Assert.Equal(9, Entries.Datas[1].data1.T1_DI);
            Assert.Equal(Color.Red.ToArgb(), Entries.Datas[1].color.ToArgb());
        }

        [Fact]
        public void Ocr2SettingIsRoundedToTheStoredElementsStep()
        {
            ClickableMain main = ShowChart();
            BreakerData d = Entries.Datas[2];
            // The OCR2 curve is clicked at 1.2 × its rated current and 1000 s.
            Form dialog = ClickAndSet(main, At(d.In[d.In_DI] * 1.2F, 1000F), f => Find<TextBox>(f, "txtRC").Text = "512");
            Assert.IsType<frmProperty_Ocr2>(dialog);
            // The entered 512 must be stored as 500, with element index 1 still selected.
            Assert.Equal(1, Entries.Datas[2].data2.OCR2HitoIndex);
            Assert.Equal(500F, Entries.Datas[2].In[0]);
        }

        [Fact]
        public void Ocr2AddedThroughTheAddDialogOpensOnItsElementAndMovesWithItsSetting()
        {
            Main.m_Project = new Project();
            ClickableMain main = new ClickableMain();
            main.Show();
            // Points in percent of the setting: max and min, then their middle line is drawn.
            string csv = BreakerAddTests.CsvFile("300,1000,200,1000", "600,10,400,10", "2000,0.1,1500,0.1");
            // Failure is cleared before the dialogs run and checked after they have closed.
            Failure = null;
            // The handlers nest: the add dialog's handler arms the handler for the OCR2 parameter
            // dialog before btnOCR2 opens it.
            OnShown<frmBreakerAdd>(dlg =>
            {
                Find<ComboBox>(dlg, "cmbBreakerType").SelectedItem = "OCR";
                Find<ComboBox>(dlg, "cmbBreakerSubType").SelectedIndex = 2;
                Find<TextBox>(dlg, "txtBreakerName").Text = "OCR2 feeder";
                OnShown<frmParamArea_OCR2>(p =>
                {
                    // Each row gives element, minimum setting, maximum setting and step; the three
                    // elements are 5, 10 and 20.
                    foreach (string[] row in new[] { new[] { "5", "4", "6", "0.5" }, new[] { "10", "8", "12", "1" }, new[] { "20", "16", "24", "2" } })
                    {
                        Find<TextBox>(p, "txtOCR2Hito").Text = row[0];
                        Find<TextBox>(p, "txtOCR2SeiteiMin").Text = row[1];
                        Find<TextBox>(p, "txtOCR2SeiteiMax").Text = row[2];
                        Find<TextBox>(p, "txtOCR2Step").Text = row[3];
                        Click(p, "btnAdd");
                    }
                    Click(p, "btnSave");
                });
                Click(dlg, "btnOCR2");
                // Index 1 selects the second element, 10.
                Find<ComboBox>(dlg, "cmbOCR2Hito").SelectedIndex = 1;
                Find<TextBox>(dlg, "txtFileName").Text = csv;
                Click(dlg, "btnSave");
            });
            MenuItem(main.MainMenuStrip.Items, "MENU_BREAKER_ADD").PerformClick();
            StopPending();
            System.IO.File.Delete(csv);
            Assert.Null(Failure);

            // Element 10 A: the middle line starts at 250 % of 10 A, 1000 s.
            string shown = null;
            // The CSV's middle line starts at (300 + 200) / 2 = 250 % of the 10 A element, which
            // is 25 A at 1000 s.
            Form dialog = ClickAndSet(main, At(25F, 1000F), f =>
            {
                shown = Find<TextBox>(f, "txtRC").Text;
                Find<TextBox>(f, "txtRC").Text = "12";
            });
            Assert.IsType<frmProperty_Ocr2>(dialog);
            Assert.Equal("10", shown);
            Assert.Equal(1, Entries.Datas[0].data2.OCR2HitoIndex);
            // With 12 entered, 25 A is off the curve and 30 A, 250 % of 12, is on it.
            Assert.Equal(0, Entries.PtInCurve(0, (int)At(25F, 1000F).X, (int)At(25F, 1000F).Y));
            Assert.NotEqual(0, Entries.PtInCurve(0, (int)At(30F, 1000F).X, (int)At(30F, 1000F).Y));
        }

        [Fact]
        public void SetWritesTheRatedCurrentShownBackToTheSelectedRating()
        {
            ClickableMain main = ShowChart();
            // The relay gets a second rating, 200, which is selected; the OCR2 entry's index 1 is
            // selected as well.
            Entries.Datas[1].In_Count = 2; Entries.Datas[1].In[1] = 200F; Entries.Datas[1].In_DI = 1;
            Entries.Datas[2].In_DI = 1;
            FormulatedData r = Entries.Datas[1].data1;
            float definite = (float)(r.T1[r.T1_DI] * (r.f11[0] / (Math.Pow(r.T2[0], r.Tmin1[0]) - 1) + r.Tmins1[0]));
            string shown = null;
            Form dialog = ClickAndSet(main, At(15000F, definite), f =>
            {
                shown = Find<TextBox>(f, "txtRC").Text;
                Find<TextBox>(f, "txtRC").Text = "250";
            });
            Assert.IsType<frmProperty_Relay>(dialog);
            Assert.Equal("200", shown);
            // Set writes 250 into In[1], the selected rating, and leaves In[0] at 100.
            Assert.Equal(new[] { 100F, 250F }, new[] { Entries.Datas[1].In[0], Entries.Datas[1].In[1] });

            // The previous ClickAndSet closed main, so a new one is shown.
            main = new ClickableMain();
            main.Show();
            // The OCR2 rating at index 1 is 400 A, so the click is at 1.2 × 400 = 480 A.
            dialog = ClickAndSet(main, At(400F * 1.2F, 1000F), f =>
            {
                shown = Find<TextBox>(f, "txtRC").Text;
                Find<TextBox>(f, "txtRC").Text = "512";
            });
            Assert.IsType<frmProperty_Ocr2>(dialog);
            Assert.Equal("400", shown);
            // The rounded 500 goes into In[1], and In[0] keeps 300.
            Assert.Equal(new[] { 300F, 500F }, new[] { Entries.Datas[2].In[0], Entries.Datas[2].In[1] });
        }

        [Fact]
        public void Ocr2SetWithoutAnElementCellKeepsTheStoredElement()
        {
            // Nine elements fill column 0 and one cell of column 1; the cell below it is a filler.
            ClickableMain main = ShowChart();
            BreakerData d = Entries.Datas[2];
            // Elements 3 to 8 get value and step i, which with In_Count 9 gives nine elements.
            for (int i = 3; i < 9; i++)
                d.data2.OCR2Hito[i] = d.data2.OCR2Step[i] = i;
            Entries.Datas[2].In_Count = 9;
            // Selecting row 3 of column 1, the filler cell, must leave element index 1 as stored.
            ClickAndSet(main, At(300F * 1.2F, 1000F), f => Find<DataGridView>(f, "dgHito").CurrentCell = Find<DataGridView>(f, "dgHito").Rows[3].Cells[1]);
            Assert.Equal(1, Entries.Datas[2].data2.OCR2HitoIndex);

            // With no elements no cell is chosen and no step is shown: the setting is kept unrounded.
            Entries.Datas[2].In_Count = 0;
            main = new ClickableMain();
            main.Show();
            ClickAndSet(main, At(300F * 1.2F, 1000F), f => Find<TextBox>(f, "txtRC").Text = "512");
            // The 512 is stored as entered, with no rounding.
            Assert.Equal(512F, Entries.Datas[2].In[0]);
            Assert.Equal(1, Entries.Datas[2].data2.OCR2HitoIndex);
        }

        [Fact]
        public void TableCurveSwitchesToNarrowBand()
        {
            ClickableMain main = ShowChart();
            BreakerData d = Entries.Datas[3];
            // The table curve is clicked at 1.3 × In and 5000 s; checking rdbSmall must clear
            // bandType.
            Form dialog = ClickAndSet(main, At(d.In[d.In_DI] * 1.3F, 5000F), f => Find<RadioButton>(f, "rdbSmall").Checked = true);
            Assert.IsType<frmProperty_Magnetic>(dialog);
            Assert.False(Entries.Datas[3].bandType);
        }

        [Fact]
        public void ClickAwayFromEveryCurveOpensNothing()
        {
            ClickableMain main = ShowChart();
            // 30 A at 0.05 s is on no curve, so no dialog opens and null is returned.
            Assert.Null(ClickAndSet(main, At(30F, 0.05F), f => { }));
        }
    }
}
