using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Temcurve.Tests
{
    /// <summary>
    /// The report opened from the main window's menu for a circuit holding an ACB with a
    /// ground-fault part, an MCCB and a relay, with separate ground-fault curves: its preview and
    /// its PDF, DXF and print exports. The export dialogs are answered from a timer.
    /// </summary>
    public class ReportTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "temcurve-report-" + Guid.NewGuid().ToString("N"));

        public ReportTests()
        {
            Directory.CreateDirectory(m_Dir);
            // The report loads its bitmaps from Resource/ in the working directory.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        private static Main NewMain()
        {
            Main.DevData = Main.DefaultDeviceData();
            Main.DetailData = Main.DefaultOwnDetails();
            Main.DetailData.separateGFT = true;
            Main.m_Project = new Project();
            Main.m_Project.Data.title = "Plant";
            BreakerData acb = Samples.Acb();
            // Subtype 1 has a ground-fault base current (the CT): pickup 20 %, delay 0.3 s.
            acb.subtype = 1;
            acb.data1.valid4 = true;
            acb.data1.I4_Count = 1; acb.data1.I4[0] = 20F;
            acb.data1.T4_Count = 1; acb.data1.T4[0] = 0.3F;
            acb.data1.I4_DI = acb.data1.T4_DI = 0;
            Main.m_Project.CurrentCircuit.Breakers.Add(acb);
            Main.m_Project.CurrentCircuit.Breakers.Add(Samples.Mccb());
            Main.m_Project.CurrentCircuit.Breakers.Add(Samples.RelayOnCt());
            return new Main();
        }

        /// <summary>
        /// Opens the report from the menu, runs work on it while it is open, then closes it.
        /// </summary>
        private static void WithReport(Main main, Action<frmReport> work)
        {
            Exception failure = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                try { work(frmReport.This); }
                catch (Exception ex) { failure = ex; }
                frmReport.This.Close();
            };
            timer.Start();
            main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => (string)i.Tag == "MENU_REPORT").PerformClick();
            timer.Dispose();
            if (failure != null)
                throw new Exception("While the report was open", failure);
        }

        private static T Field<T>(frmReport report, string name)
        {
            return (T)typeof(frmReport).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(report);
        }

        /// <summary>
        /// Clicks an export button, answering its file or print dialog (with fileName, if given)
        /// and closing the message boxes it shows; returns their texts.
        /// </summary>
        private static List<string> Export(frmReport report, string button, string fileName)
        {
            List<string> messages = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        string type = form.GetType().Name;
                        if (type == "MessageBoxForm")
                        {
                            messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            form.Close();
                        }
                        else if (type == "DialogForm" && form.Visible && form.Tag == null)
                        {
                            form.Tag = "answered";
                            ComboBox name = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                            if (name != null)
                                name.Text = fileName;
                            form.BeginInvoke((Action)(() => ((Button)form.AcceptButton).PerformClick()));
                        }
                    }
                };
                timer.Start();
                Field<Button>(report, button).PerformClick();
            }
            return messages;
        }

        [Fact]
        public void MenuShowsTheReportWithNumberedCurvesAndRestoresTheChart()
        {
            Main main = NewMain();
            Breaker breakers = Main.m_Project.CurrentCircuit.Breakers;
            WithReport(main, report =>
            {
                Assert.True(Main.m_bReportShow);
                report.Refresh();
                // Each curve's number marker sits on its curve, inside the graph.
                for (int i = 0; i < breakers.Count; i++)
                    Assert.InRange(breakers.Datas[i].circleX1, Coordinate.ClientRect.Left, Coordinate.ClientRect.Right);
                Field<ComboBox>(report, "cmbShow").SelectedIndex = 1;
                report.Refresh();
                // The ground-fault view numbers the ACB's ground-fault curve at its pickup, 200 A.
                Assert.Equal(Coordinate.ConvertValueToScreenPos(200F, true), breakers.Datas[0].circleX2, 1);
            });
            Assert.False(Main.m_bReportShow);
            Assert.Equal(80, Coordinate.ClientRect.Left);
        }

        [Fact]
        public void PdfExportWritesOnePagePerCheckedItem()
        {
            Main main = NewMain();
            string path = Path.Combine(m_Dir, "report.pdf");
            List<string> messages = null;
            WithReport(main, report => messages = Export(report, "btnPDF", path));
            Assert.Equal(new[] { Main.ResManager.GetString("MB_OPERATION_SUCCESS_PDF") }, messages);
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(path);
            Assert.Equal(3, reader.NumberOfPages);
            reader.Close();
            Assert.False(File.Exists("a1.jpg"));
        }

        /// <summary>
        /// The page images of a PDF, each as the RGB bytes of its 1150 × 805 pixels.
        /// </summary>
        private static List<byte[]> PdfPages(string path)
        {
            List<byte[]> pages = new List<byte[]>();
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(path);
            for (int i = 1; i <= reader.NumberOfPages; i++)
            {
                iTextSharp.text.pdf.PdfDictionary images = reader.GetPageN(i).GetAsDict(iTextSharp.text.pdf.PdfName.Resources).GetAsDict(iTextSharp.text.pdf.PdfName.Xobject);
                pages.Add(iTextSharp.text.pdf.PdfReader.GetStreamBytes((iTextSharp.text.pdf.PrStream)iTextSharp.text.pdf.PdfReader.GetPdfObject(images.Get(images.Keys.First()))));
            }
            reader.Close();
            return pages;
        }

        [Fact]
        public void PdfExportWithoutTheLogoWritesThePages()
        {
            Main main = NewMain();
            // Neither the short (0) nor the full (1) logo.
            Main.DetailData.alsatroLogo = 2;
            string path = Path.Combine(m_Dir, "report.pdf");
            List<string> messages = null;
            WithReport(main, report => messages = Export(report, "btnPDF", path));
            Assert.Equal(new[] { Main.ResManager.GetString("MB_OPERATION_SUCCESS_PDF") }, messages);
            Assert.Equal(3, PdfPages(path).Count);
        }

        [Fact]
        public void PdfExportOfGroundFaultAndSettingsWithoutCurves()
        {
            Main main = NewMain();
            // The ground-fault curve runs on to 2000 A, past the graph's right end.
            Main.DevData.maxCurrent = 1000F;
            string path = Path.Combine(m_Dir, "report.pdf");
            WithReport(main, report =>
            {
                Field<CheckBox>(report, "chkCurves").Checked = false;
                Export(report, "btnPDF", path);
            });
            List<byte[]> pages = PdfPages(path);
            Assert.Equal(2, pages.Count);
            // Page 1 holds the ground-fault curves, page 2 the settings table.
            Assert.NotEqual(pages[0], pages[1]);
            // Right of the graph and its labels (x from 1100) the page is blank.
            for (int y = 0; y < 805; y++)
                for (int x = 1100; x < 1150; x++)
                    Assert.True(pages[0][(y * 1150 + x) * 3] + pages[0][(y * 1150 + x) * 3 + 1] + pages[0][(y * 1150 + x) * 3 + 2] == 3 * 255, "not white at " + x + ", " + y);
        }

        [Fact]
        public void DxfExportWritesTheSectionsSideBySide()
        {
            Main main = NewMain();
            string path = Path.Combine(m_Dir, "report.dxf");
            WithReport(main, report => Export(report, "btnDXF", path));
            string[] lines = File.ReadAllText(path).Split(new[] { "\r\n" }, StringSplitOptions.None);
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
                pairs.Add(new KeyValuePair<string, string>(lines[i], lines[i + 1]));
            Func<string, string, int> count = (code, value) => pairs.Count(p => p.Key == code && p.Value == value);

            Assert.Equal("SECTION", pairs[0].Value);
            Assert.Equal(new[] { "HEADER", "TABLES", "ENTITIES" }, pairs.Where(p => p.Key == "2" && (p.Value == "HEADER" || p.Value == "TABLES" || p.Value == "ENTITIES")).Select(p => p.Value));
            Assert.Equal("EOF", pairs.Last().Value);
            string[] layers = { "DRAWING_AREA", "ANNOTATION", "CURVES__LTD_STD_INST", "CURVES__THERMAL_MAGNETIC", "REPORT", "USER_ID" };
            foreach (string layer in layers)
            {
                Assert.Equal(1, count("2", layer));
                Assert.True(count("8", layer) > 0, layer);
            }
            foreach (string entity in new[] { "LINE", "POLYLINE", "CIRCLE", "TEXT" })
                Assert.True(count("0", entity) > 0, entity);
            // Curves, ground-fault curves and settings each start with the circuit's name, one
            // section to the right of the other.
            List<float> starts = new List<float>();
            for (int i = 0; i < pairs.Count; i++)
                if (pairs[i].Key == "1" && pairs[i].Value == "Circuit 1")
                    starts.Add(float.Parse(pairs.Take(i).Last(p => p.Key == "10").Value, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(3, starts.Count);
            Assert.True(starts[0] < starts[1] && starts[1] < starts[2]);
        }

        [Fact]
        public void DxfExportToAMissingFolderShowsTheErrorAndTheReportGoesOn()
        {
            Main main = NewMain();
            List<string> messages = null;
            bool restored = false;
            WithReport(main, report =>
            {
                var layout = Coordinate.ClientRect;
                messages = Export(report, "btnDXF", Path.Combine(m_Dir, "missing", "report.dxf"));
                restored = Coordinate.ClientRect == layout;
            });
            Assert.True(restored);
            Assert.Single(messages);
            Assert.NotEqual(Main.ResManager.GetString("MB_OPERATION_SUCCESS"), messages[0]);
        }

        /// <summary>
        /// Needs the CUPS PDF printer (cups-pdf) as the default printer; it writes to ~/PDF.
        /// </summary>
        [Fact]
        public void PrintSendsOnePagePerCheckedItemToThePrinter()
        {
            Main main = NewMain();
            string outDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            DateTime start = DateTime.Now.AddSeconds(-1);
            List<string> messages = null;
            List<float> widths = new List<float>();
            WithReport(main, report =>
            {
                // Runs after the report has drawn each page: the graph spans the page.
                Field<System.Drawing.Printing.PrintDocument>(report, "PrintDocument").PrintPage += (s, e) =>
                    widths.Add(Coordinate.ClientRect.Right / (float)e.PageBounds.Width);
                messages = Export(report, "btnPrint", null);
            });
            Assert.Empty(messages);
            Assert.Equal(3, widths.Count);
            Assert.InRange(widths[0], 0.8F, 1F);
            // cups-pdf writes the file some time after the job is sent; it is whole once it ends
            // with its %%EOF mark.
            string printed = null;
            for (int i = 0; i < 300 && printed == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                if (Directory.Exists(outDir))
                    printed = new DirectoryInfo(outDir).GetFiles("*.pdf").Where(f => f.LastWriteTime >= start)
                        .Select(f => f.FullName).FirstOrDefault(f => File.ReadAllText(f).TrimEnd().EndsWith("%%EOF"));
            }
            Assert.NotNull(printed);
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(printed);
            Assert.Equal(3, reader.NumberOfPages);
            reader.Close();
            File.Delete(printed);
        }
    }
}
