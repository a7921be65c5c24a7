/*
 * Drives the breaker add dialog and its nested dialogs through their controls, the way a user
 * would, and checks both the stored BreakerData and the pixels of the drawn chart. Each dialog
 * that opens modally gets an OnShown callback registered before the click that opens it, because
 * the click returns only after that dialog closes. StopPending is called after such clicks.
 * Failure is reset before a run and checked afterwards for errors raised inside those steps.
 * Helpers write temporary CSV files, fill value lists and read back message-box texts. The facts
 * cover MCB, fuse and thermal-magnetic MCCB input, the groups shown per type, rejected saves, and
 * batch stepping of value lists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Temcurve.Tests.Ui;

namespace Temcurve.Tests
{
    /// <summary>
    /// The add dialog driven as a user drives it: Main's menu opens it, each nested dialog is
    /// filled in and saved from a timer while it is shown modally.
    /// </summary>
    public class BreakerAddTests
    {
        // Rows maxX,maxY,minX,minY (percent of the rating, seconds), after two header lines.
        private static readonly string[] CsvRows =
            { "145,3600,113,3600", "300,60,200,40", "700,8,500,5", "1500,0.01,1000,0.01" };

        /// <summary>
        /// Fills the list of a frmParamArea that the next click opens, then saves it.
        /// </summary>
        private static void ListValues(params string[] values)
        {
            // Each value goes through btnAdd, so the saved list takes the ascending order
            // frmParamArea keeps, not the order given. The test for In below relies on this.
            OnShown<frmParamArea>(p =>
            {
                foreach (string v in values)
                {
                    Find<TextBox>(p, "txtValue").Text = v;
                    Click(p, "btnAdd");
                }
                Click(p, "btnSave");
            });
        }

        internal static string CsvFile(params string[] rows)
        {
            // A fresh GUID name keeps runs from sharing a file. Callers delete the file
            // themselves.
            string path = Path.Combine(Path.GetTempPath(), "temcurve-" + Guid.NewGuid().ToString("N") + ".csv");
            // The two header lines come first; the rows follow in the order given, so a test can
            // pass them unsorted.
            File.WriteAllLines(path, new[] { "max,,min,", "I(%),t(s),I(%),t(s)" });
            File.AppendAllLines(path, rows);
            return path;
        }

        /// <summary>
        /// Opens Add breaker from Main's menu with the dialog filled in by fill, then draws the
        /// chart; the drawn bitmap is checked by the caller.
        /// </summary>
        private static Bitmap AddFromMenu(Action<frmBreakerAdd> fill)
        {
            // Reset so that only failures from this run are reported.
            Failure = null;
            // A new Project, so the single-breaker count below counts only this run's breaker.
            Main.m_Project = new Project();
            using (Main main = new Main())
            {
                main.Show();
                // Registered before the menu click, which does not return until the modal add
                // dialog is closed by this callback's save.
                OnShown<frmBreakerAdd>(dlg =>
                {
                    fill(dlg);
                    Click(dlg, "btnSave");
                });
                try
                {
                    MenuItem(main.MainMenuStrip.Items, "MENU_BREAKER_ADD").PerformClick();
                }
                finally
                {
                    // Called even when the click throws.
                    StopPending();
                }
                if (Failure != null)
                    throw new Exception("dialog step failed", Failure);
                // One breaker and a changed project show that the dialog's save reached the
                // project.
                Assert.Equal(1, Main.m_Project.CurrentCircuit.Breakers.Count);
                Assert.True(Main.m_Project.StateChanged);
                return Chart(main);
            }
        }

        private static void ChooseType(frmBreakerAdd dlg, string type, int subtype, string name)
        {
            Find<ComboBox>(dlg, "cmbBreakerType").SelectedItem = type;
            Find<ComboBox>(dlg, "cmbBreakerSubType").SelectedIndex = subtype;
            Find<TextBox>(dlg, "txtBreakerName").Text = name;
        }

        /// <summary>
        /// Clicks the button of a shown form and returns the text of the message box it shows
        /// (closed at once), or null when none came.
        /// </summary>
        private static string MessageOnClick(Form form, string button)
        {
            string message = null;
            // Mono's message box keeps its text in msgbox_text.
            OnShown<Form>(box =>
            {
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            }, f => f.GetType().Name == "MessageBoxForm");
            // The click blocks while the modal message box is up. The callback reads its text and
            // closes it, which lets the click return.
            Click(form, button);
            StopPending();
            // Stays null when the click showed no message box; the one-dial save test takes that
            // as success.
            return message;
        }

        /// <summary>
        /// A dial MCCB (subtype 2) with its CT, rating and long-time lists of one value each.
        /// </summary>
        private static void DialMccb(frmBreakerAdd dlg)
        {
            // Each ListValues call prepares the frmParamArea opened by the click right after it,
            // so a value and its button must stay paired and in this order.
            ChooseType(dlg, "MCCB", 2, "MCCB");
            ListValues("100");
            Click(dlg, "btnICT");
            ListValues("100");
            Click(dlg, "btnIn");
            Find<CheckBox>(dlg, "chkProperty1").Checked = true;
            ListValues("100");
            Click(dlg, "btnI1");
        }

        private static bool HasColorNear(Bitmap bmp, float current, float time, Color color)
        {
            // Maps the data point to pixels through Coordinate, then searches the 5 by 5 square
            // from -2 to +2 around it, so a line one or two pixels off still counts. The ARGB
            // match must be exact.
            float x = Coordinate.ConvertValueToScreenPos(current, true);
            float y = Coordinate.ConvertValueToScreenPos(time, false);
            for (int dx = -2; dx <= 2; dx++)
                for (int dy = -2; dy <= 2; dy++)
                    if (bmp.GetPixel((int)x + dx, (int)y + dy).ToArgb() == color.ToArgb())
                        return true;
            return false;
        }

        [Fact]
        public void McbFromCsvFileIsDrawnInTheMcbColour()
        {
            // Rows out of time order: the import sorts them before the curve is built.
            string csv = CsvFile(CsvRows[2], CsvRows[0], CsvRows[3], CsvRows[1]);
            // AddFromMenu returns only after the breaker is saved and the chart drawn, so the data
            // and the bitmap are both ready here.
            using (Bitmap bmp = AddFromMenu(dlg =>
            {
                ChooseType(dlg, "MCB", 0, "MCB 16");
                ListValues("100");
                Click(dlg, "btnIn");
                Find<RadioButton>(dlg, "rdbCSV").Checked = true;
                Find<TextBox>(dlg, "txtFileName").Text = csv;
            }))
            {
                BreakerData d = Main.m_Project.CurrentCircuit.Breakers.Datas[0];
                // A CSV breaker keeps its points rather than a formula, and all four file rows are
                // counted.
                Assert.False(d.isFormulated);
                Assert.Equal(4, d.data2.maxcount[0]);
                Assert.Equal(Main.DevData.clrMCB, d.color);
                Assert.Equal(Main.DevData.defVoltage, d.rTo);
                // The middle line rises at (145 + 113) / 2 % of In 100 A up to 3600 s.
                Assert.True(HasColorNear(bmp, 129F, 6000F, Main.DevData.clrMCB));
            }
            File.Delete(csv);
        }

        [Fact]
        public void FuseFromHandInputIsDrawnInTheFuseColour()
        {
            using (Bitmap bmp = AddFromMenu(dlg =>
            {
                ChooseType(dlg, "Fuse", 0, "Fuse 63");
                ListValues("100");
                Click(dlg, "btnIn");
                Find<RadioButton>(dlg, "rdbHandInput").Checked = true;
                // Registered before btnHandInput, whose click shows frmHandInput modally.
                OnShown<frmHandInput>(h =>
                {
                    DataGridView min = Find<DataGridView>(h, "dgvMinData");
                    DataGridView max = Find<DataGridView>(h, "dgvMaxData");
                    // Each row is a current in percent of In and a time in seconds. The min and
                    // max grids share the times 100, 10 and 0.1 s, so the middle at 100 s falls at
                    // 250 %.
                    min.Rows.Add("200", "100"); min.Rows.Add("400", "10"); min.Rows.Add("1000", "0.1");
                    max.Rows.Add("300", "100"); max.Rows.Add("600", "10"); max.Rows.Add("1500", "0.1");
                    Click(h, "btnSave");
                });
                Click(dlg, "btnHandInput");
            }))
            {
                BreakerData d = Main.m_Project.CurrentCircuit.Breakers.Datas[0];
                // The three rows entered in the min grid give a count of three.
                Assert.Equal(3, d.data2.mincount[0]);
                // The middle point at 100 s: (200 + 300) / 2 % of 100 A.
                Assert.True(HasColorNear(bmp, 250F, 100F, Main.DevData.clrFuse));
            }
        }

        [Fact]
        public void ThermalMagneticMccbListsAreEditedThroughTheirDialogs()
        {
            string csv = CsvFile(CsvRows);
            using (Bitmap bmp = AddFromMenu(dlg =>
            {
                ChooseType(dlg, "MCCB", 10, "MCCB 100");
                // Given as 200 and then 100; the saved In list below reads 100, 200.
                ListValues("200", "100");
                Click(dlg, "btnIn");
                ListValues("100", "80");
                Click(dlg, "btnThermal");
                OnShown<frmParamArea_Magnetic>(m =>
                {
                    // Plain-value mode, a 500 setting with 20 % either side; the result is checked
                    // below as I3[0] = 500.
                    Find<TextBox>(m, "txtValue").Text = "500";
                    Find<TextBox>(m, "txtMin").Text = "20";
                    Find<TextBox>(m, "txtMax").Text = "20";
                    Click(m, "btnAdd");
                    Click(m, "btnSave");
                });
                Click(dlg, "btnMagnetic");
                Find<TextBox>(dlg, "txtFileName").Text = csv;
            }))
            {
                BreakerData d = Main.m_Project.CurrentCircuit.Breakers.Datas[0];
                Assert.Equal(Main.DevData.clrTherMCCB, d.color);
                Assert.Equal(new[] { 100F, 200F }, new[] { d.In[0], d.In[1] });
                Assert.Equal(new[] { 80F, 100F }, new[] { d.data2.I1[0], d.data2.I1[1] });
                Assert.Equal(500F, d.data2.I3[0]);
                // Thermal 80 % of In 100 A: the middle line rises at 0.8 * 129 A ...
                Assert.True(HasColorNear(bmp, 103.2F, 6000F, Main.DevData.clrTherMCCB));
                // ... and the magnetic trip at 500 A cuts it down to the bottom of the chart.
                Assert.True(HasColorNear(bmp, 500F, 0.02F, Main.DevData.clrTherMCCB));
            }
            File.Delete(csv);
        }

        [Fact]
        public void EmptyNameShowsItsMessageAndKeepsTheDialogOpen()
        {
            Failure = null;
            // Shown non-modally, so the test can still inspect the dialog after the rejected save.
            using (frmBreakerAdd dlg = new frmBreakerAdd())
            {
                dlg.Show();
                ChooseType(dlg, "Fuse", 0, "");
                string message = MessageOnClick(dlg, "btnSave");
                Assert.Null(Failure);
                Assert.Equal(Main.ResManager.GetString("MB_BREAKERNAME_EMPTY"), message);
                // A rejected save must leave SavedState false and the dialog on screen.
                Assert.False(dlg.SavedState);
                Assert.True(dlg.Visible);
            }
        }

        [Fact]
        public void EachTypeShowsTheGroupsItUses()
        {
            // Every group the check looks at; any group not listed for a case must be hidden.
            string[] groups = { "grbP1", "grbP2", "grbP3", "grbP4", "grbDial", "grbOCR1", "grbOCR2", "grbCSV" };
            var cases = new[]
            {
                ("ACB", 0, "grbP1 grbP2 grbP3 grbP4"),
                ("MCCB", 2, "grbP1 grbP2 grbP3 grbP4 grbDial"),
                ("MCCB", 10, "grbCSV"),
                ("MCB", 0, "grbCSV"),
                ("Fuse", 0, "grbCSV"),
                (Breaker.Types[5], 0, "grbCSV"),
                ("OCR", 0, "grbOCR1 grbOCR2"),
                ("OCR", 2, "grbCSV"),
            };
            using (frmBreakerAdd dlg = new frmBreakerAdd())
            {
                dlg.Show();
                foreach (var c in cases)
                {
                    // One dialog is reused across all cases, so each case also checks that
                    // switching type hides the groups of the previous one.
                    ChooseType(dlg, c.Item1, c.Item2, "x");
                    // The type is prefixed on both sides, so a failing case names its type in the
                    // assertion output.
                    Assert.Equal(c.Item1 + " " + c.Item3, c.Item1 + " " + string.Join(" ", groups.Where(n => Find<GroupBox>(dlg, n).Visible)));
                    // Grown for the kind, the dialog stays on its screen where it fits.
                    Rectangle area = Screen.FromControl(dlg).WorkingArea;
                    // A dialog wider than the working area cannot fit, so only then may it extend
                    // past it.
                    Assert.True(area.Contains(dlg.Bounds) || dlg.Width > area.Width, c.Item1 + " " + dlg.Bounds);
                }
            }
        }

        [Fact]
        public void SaveWithSettingsItCannotUseShowsTheirMessageAndKeepsTheDialogOpen()
        {
            // A path that is never written; its name is the expected text of that case's message.
            string missing = Path.Combine(Path.GetTempPath(), "temcurve-missing.csv");
            // An OCR of subtype 0 with all four ranges at 1 and one-value minimum and maximum
            // lists. Calls differ only in the two step boxes.
            Action<frmBreakerAdd, string, string> relay = (dlg, imStep, tmStep) =>
            {
                ChooseType(dlg, "OCR", 0, "OCR");
                foreach (string box in new[] { "txtMinIM", "txtMaxIM", "txtMinTM", "txtMaxTM" })
                    Find<TextBox>(dlg, box).Text = "1";
                Find<TextBox>(dlg, "txtIMStep").Text = imStep;
                Find<TextBox>(dlg, "txtTMStep").Text = tmStep;
                ListValues("1");
                Click(dlg, "btnMinimum");
                ListValues("20");
                Click(dlg, "btnMaximum");
            };
            var cases = new (Action<frmBreakerAdd> fill, string message)[]
            {
                // Two dials: the formula of the second one is needed too.
                (dlg =>
                {
                    DialMccb(dlg);
                    Find<ComboBox>(dlg, "cmbDialNum").SelectedIndex = 1;
                    Find<ComboBox>(dlg, "cmbLTF1").SelectedIndex = 0;
                }, Main.ResManager.GetString("MB_F2_INDEXWRONG")),
                // A CSV file that is not there: the error names it.
                (dlg =>
                {
                    ChooseType(dlg, "MCB", 0, "MCB");
                    ListValues("100");
                    Click(dlg, "btnIn");
                    Find<TextBox>(dlg, "txtFileName").Text = missing;
                }, missing),
                // Relay multiplier steps of 0 give no list.
                (dlg => relay(dlg, "0", "0.1"), Main.ResManager.GetString("MB_IM_STEPOVER")),
                (dlg => relay(dlg, "0.5", "0"), Main.ResManager.GetString("MB_TM_STEPOVER")),
            };
            foreach (var c in cases)
            {
                Failure = null;
                using (frmBreakerAdd dlg = new frmBreakerAdd())
                {
                    dlg.Show();
                    c.fill(dlg);
                    string message = MessageOnClick(dlg, "btnSave");
                    Assert.Null(Failure);
                    // Contains rather than Equal, because for the missing file only the path is
                    // known to be in the message. A null message becomes "(none)" so that the
                    // failure reads plainly.
                    Assert.Contains(c.message, message ?? "(none)");
                    Assert.False(dlg.SavedState, c.message);
                    Assert.True(dlg.Visible, c.message);
                }
            }
        }

        [Fact]
        public void DialMccbWithTheInstantaneousPartOffSavesWithNoI3Max()
        {
            using (frmBreakerAdd dlg = new frmBreakerAdd())
            {
                dlg.Show();
                DialMccb(dlg);
                // The same setup as the two-dial case, but the dial count is left alone, so the
                // save goes through without a message box.
                Find<ComboBox>(dlg, "cmbLTF1").SelectedIndex = 0;
                Assert.Null(MessageOnClick(dlg, "btnSave"));
                Assert.True(dlg.SavedState);
                Assert.Equal(0F, dlg.Data.data1.I3max);
            }
        }

        [Fact]
        public void Tr0WithNoCtChosenAsksForTheCtList()
        {
            using (frmBreakerAdd dlg = new frmBreakerAdd())
            {
                dlg.Show();
                ChooseType(dlg, "MCCB", 14, "MCCB");
                Find<CheckBox>(dlg, "chkProperty1").Checked = true;
                // Chosen with no CT list made, so btnTr0 answers with the CT-list message instead
                // of opening its dialog.
                Assert.Equal(Main.ResManager.GetString("MB_ICT_EMPTY"), MessageOnClick(dlg, "btnTr0"));
            }
        }

        [Fact]
        public void ParamAddWithTextForANumberShowsTheErrorAndStaysOpen()
        {
            using (frmParamAdd dlg = new frmParamAdd(BreakerData.Create(), 1))
            {
                dlg.Show();
                Find<TextBox>(dlg, "txtA1").Text = "10";
                Find<TextBox>(dlg, "txtA2").Text = "ten";
                // Only that some message came is checked, not its text.
                Assert.NotNull(MessageOnClick(dlg, "btnSave"));
                Assert.False(dlg.SavedState);
                Assert.True(dlg.Visible);
            }
        }

        [Fact]
        public void BatchListStepsExactlyAndKeepsToTheListSize()
        {
            // (start, end, step): the values listed, or the first two of a list cut at 100.
            var cases = new (decimal start, decimal end, string step, string[] listed, string message)[]
            {
                (0, 1, "0.1", new[] { "0.0", "0.1", "0.2", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1.0" }, null),
                (1, 200, "1", new[] { "1", "2" }, Main.ResManager.GetString("MB_HANDINPUT_COUNTEXCEED")),
                (99998, 99999, "0.001", new[] { "99,998.000", "99,998.001" }, Main.ResManager.GetString("MB_HANDINPUT_COUNTEXCEED")),
            };
            foreach (var c in cases)
            {
                using (frmParamAreaWithAuto dlg = new frmParamAreaWithAuto())
                {
                    // Starts from an empty list, so only the batch values are counted.
                    dlg.InitializeControls(0, new float[BreakerData.MAX_PATTERN_SIZE]);
                    dlg.Show();
                    Find<NumericUpDown>(dlg, "txtStart").Value = c.start;
                    Find<NumericUpDown>(dlg, "txtEnd").Value = c.end;
                    Find<TextBox>(dlg, "txtStep").Text = c.step;
                    // 0 to 1 by 0.1 gives eleven values ending at exactly 1.0. The other two
                    // ranges would pass the list size, so they stop there and show the count
                    // message.
                    Assert.Equal(c.message, MessageOnClick(dlg, "btnAddBatch"));
                    ListBox list = Find<ListBox>(dlg, "lstValue");
                    // Items are compared as displayed text, so their formatting is checked too,
                    // such as one decimal for a 0.1 step and three for 0.001.
                    Assert.Equal(c.listed, list.Items.Cast<object>().Select(o => o.ToString()).Take(c.listed.Length));
                    // The last item shown, parsed back, must equal the last saved value.
                    float last = float.Parse(list.Items[list.Items.Count - 1].ToString());
                    Click(dlg, "btnSave");
                    Assert.True(dlg.SavedState);
                    // A capped list holds exactly MAX_PATTERN_SIZE values.
                    Assert.Equal(c.message == null ? c.listed.Length : BreakerData.MAX_PATTERN_SIZE, dlg.Count);
                    Assert.Equal(last, dlg.Values[dlg.Count - 1]);
                }
            }
        }
    }
}
