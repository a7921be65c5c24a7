/*
 * Hosts the main window and keeps the shared project, device defaults and owner details in static
 * fields, with the window itself reachable through This. The constructor builds the menu strip,
 * adds the menus through partial methods, applies the language and then lays out the chart.
 * Painting draws the grid and the current circuit's curves. A left click hit-tests the curves and
 * opens a property dialog, which writes its settings back through ChangeBreakerProperty while
 * m_nEditIndex names the entry. A language change sets the UI culture and font and relabels the
 * menu items from the keys kept in their Tag.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Temcurve
{
    /// <summary>
    /// The main window: the chart of the current circuit's curves, and the commands that edit
    /// the project.
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// GetString resolves against the current UI culture, so ApplyLanguage changing that
        /// culture changes every caption looked up afterwards.
        /// </summary>
        public static ResourceManager ResManager = new ResourceManager("Temcurve.Strings", typeof(Main).Assembly);
        public static OwnDetails DetailData = DefaultOwnDetails();
        public static DeviceData DevData = DefaultDeviceData();
        public static Project m_Project = new Project();
        /// <summary>
        /// Curves drawn by Breaker.Draw: 1 long/short/instantaneous, 2 ground fault.
        /// </summary>
        public static int GFTInfo = 3;
        public static bool m_bReportShow = false;
        public static bool LockState = false;
        public static bool DisplayMode = false;
        public static string g_CurrentFontName = "Microsoft Sans Serif";
        /// <summary>
        /// Set by the constructor and null until then; EnableSaveProject and ChangeBreakerProperty
        /// check it before use.
        /// </summary>
        public static Main This;

        private MenuStrip menuMain;
        /// <summary>
        /// The entry whose property dialog is open, -1 when none is.
        /// </summary>
        private int m_nEditIndex = -1;

        public Main()
        {
            // Assigned first so static helpers reached during construction can already find the
            // window.
            This = this;
            InitializeComponent();
            AddProjectMenu();
            AddBreakerMenu();
            AddSettingsMenu();
            AddReportMenu();
            // Runs after the menus are added, because it relabels whatever items the menu strip
            // holds at that moment.
            ApplyLanguage();
            // Needs the menu strip to exist, since the chart's top is measured from
            // menuMain.Bottom.
            LayoutChart();
        }

        partial void AddProjectMenu();
        partial void AddBreakerMenu();
        partial void AddSettingsMenu();
        partial void AddReportMenu();
        partial void UpdateSaveState();

        private void InitializeComponent()
        {
            this.menuMain = new MenuStrip();
            this.SuspendLayout();
            this.menuMain.Dock = DockStyle.Top;
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.ClientSize = new Size(1000, 700);
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Temcurve Lite";
            this.Paint += new PaintEventHandler(this.Main_OnPaint);
            this.Resize += new EventHandler(this.Main_OnResize);
            this.MouseClick += new MouseEventHandler(this.Main_OnMouseClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Gives the current axis range 10 to 100000 (four decades) and the time axis 0.01 to 10000
        /// (six decades), with one colour per device kind.
        /// </summary>
        public static DeviceData DefaultDeviceData()
        {
            DeviceData data = new DeviceData();
            data.clrElecAMCB = Color.Blue;
            data.clrTherMCCB = Color.Red;
            data.clrMCB = Color.Green;
            data.clrRelay = Color.Magenta;
            data.clrFuse = Color.DarkOrange;
            data.clrGT = Color.Brown;
            data.defVoltage = 400F;
            data.curDecade = 30F;
            data.timeDecade = 30F;
            data.minCurrent = 10F;
            data.maxCurrent = 100000F;
            data.minTime = 0.01F;
            data.maxTime = 10000F;
            data.langInfo = "English";
            data.password = "";
            return data;
        }

        public static OwnDetails DefaultOwnDetails()
        {
            OwnDetails data = new OwnDetails();
            // Chained assignment, so every listed text field starts as the empty string.
            data.name = data.addr = data.suburl = data.postcode = data.city = data.state = "";
            data.country = data.telephone = data.ce = data.fax = data.email = data.userLogoFile = "";
            data.landscape = true;
            return data;
        }

        /// <summary>
        /// A menu item captioned from the string table by its key, relabelled on a language change.
        /// </summary>
        internal static ToolStripMenuItem NewMenuItem(string key, EventHandler onClick)
        {
            // The key, not the caption, goes into Tag so Relabel can look it up again after a
            // language change.
            ToolStripMenuItem item = new ToolStripMenuItem(ResManager.GetString(key));
            item.Tag = key;
            if (onClick != null)
                item.Click += onClick;
            return item;
        }

        public static string FormatString(float value, int decimals)
        {
            // Invariant culture keeps a dot separator whatever the UI language, e.g. 2.5 with 2
            // decimals gives "2.50".
            return value.ToString("F" + decimals, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets the font family of a form and of every control on it, keeping their sizes.
        /// </summary>
        public static void SetDialogFont(Form form, string fontName)
        {
            SetControlFont(form, fontName);
        }

        private static void SetControlFont(Control control, string fontName)
        {
            // Only the family changes; the size and style come from the control's current font,
            // and the recursion reaches every nested control.
            control.Font = new Font(fontName, control.Font.Size, control.Font.Style);
            foreach (Control child in control.Controls)
                SetControlFont(child, fontName);
        }

        public static void SaveColor(Color color, BinaryWriter binWriter)
        {
            // ToArgb packs alpha, red, green and blue into one 32-bit value, so each colour takes
            // four bytes and LoadColor must read at the same position.
            binWriter.Write(color.ToArgb());
        }

        public static Color LoadColor(BinaryReader binReader)
        {
            return Color.FromArgb(binReader.ReadInt32());
        }

        public static void EnableSaveProject()
        {
            if (This != null)
                This.UpdateSaveState();
        }

        /// <summary>
        /// Stores the property dialog's settings into the entry it was opened for and redraws.
        /// </summary>
        public static void ChangeBreakerProperty(BreakerData brkData)
        {
            // Outside OpenPropertyDialog the index is -1, so a call made when no dialog is open
            // changes nothing.
            if (This == null || This.m_nEditIndex < 0)
                return;
            m_Project.CurrentCircuit.Breakers.Datas[This.m_nEditIndex].clone(brkData);
            // Update after Invalidate repaints at once instead of waiting for the message queue.
            This.Invalidate();
            This.Update();
        }

        /// <summary>
        /// Fits the chart into the window below the menu.
        /// </summary>
        public void LayoutChart()
        {
            Coordinate.SetClientPos(80, 50);
            // The chart's top sits 30 pixels below the menu, leaving room for the title that
            // Main_OnPaint draws 20 pixels above WindowRect.Y.
            Coordinate.SetWindowRect(0, this.menuMain.Bottom + 30, this.ClientSize.Width, this.ClientSize.Height);
            Coordinate.UpdateData();
        }

        /// <summary>
        /// Draws the chart and the current circuit's curves with the present Coordinate layout.
        /// </summary>
        public void Draw(Graphics grp)
        {
            // The grid is drawn before the curves so the curves lie on top of it.
            Coordinate.Draw(grp, true);
            if (m_Project.CurrentCircuit != null)
                m_Project.CurrentCircuit.Breakers.Draw(grp);
        }

        private void Main_OnPaint(object sender, PaintEventArgs e)
        {
            // Reset before every paint, so the window draws with this value whatever another
            // drawing path left in the shared field.
            GFTInfo = 3;
            // Screen drawing uses a one-to-one scale.
            DrawObject.scale = new PointF(1F, 1F);
            Draw(e.Graphics);
            if (m_Project.CurrentCircuit != null)
                DrawObject.DrawText(e.Graphics, Coordinate.ClientRect.Left, Coordinate.WindowRect.Y - 20, m_Project.Data.title + "  " + m_Project.CurrentCircuit.Name, Color.Black);
        }

        private void Main_OnResize(object sender, EventArgs e)
        {
            // The layout is recomputed from the new client size before the whole window is
            // invalidated and redrawn.
            LayoutChart();
            this.Invalidate();
        }

        /// <summary>
        /// Opens the property dialog of the curve under the mouse, if any.
        /// </summary>
        private void Main_OnMouseClick(object sender, MouseEventArgs e)
        {
            // Right and middle clicks, and clicks with no current circuit, are ignored.
            if (e.Button != MouseButtons.Left || m_Project.CurrentCircuit == null)
                return;
            Breaker breakers = m_Project.CurrentCircuit.Breakers;
            // Curves are tested in index order and the first hit wins, so a later curve
            // overlapping it never opens from that point.
            for (int i = 0; i < breakers.Count; i++)
            {
                if (breakers.PtInCurve(i, e.X, e.Y) == 0)
                    continue;
                // PtInCurve rebuilt the point lists; repaint the chart as it was.
                this.Invalidate();
                OpenPropertyDialog(i);
                return;
            }
        }

        /// <summary>
        /// The property dialog for an entry's kind.
        /// </summary>
        public void OpenPropertyDialog(int index)
        {
            BreakerData data = m_Project.CurrentCircuit.Breakers.Datas[index];
            Form dialog;
            // Formulated entries get the relay dialog for relays and the general one otherwise;
            // unformulated OCR2 relays get their own dialog and every other unformulated entry
            // gets the magnetic one.
            if (data.isFormulated)
                dialog = data.type == (int)SERIES.Relay ? new frmProperty_Relay(data) : new frmProperty(data);
            else if (data.type == (int)SERIES.Relay && data.subtype == (int)RELAYSUBTTPE.RELAY_OCR2)
                dialog = new frmProperty_Ocr2(data);
            else
                dialog = new frmProperty_Magnetic(data);
            // Set before the modal dialog opens, so ChangeBreakerProperty, called while it is
            // open, knows which entry to update.
            m_nEditIndex = index;
            try
            {
                dialog.ShowDialog(this);
            }
            finally
            {
                // Reset in finally so a failing dialog cannot leave a stale index; a form shown
                // with ShowDialog is not disposed on close, hence the explicit Dispose.
                m_nEditIndex = -1;
                dialog.Dispose();
            }
        }

        private static string CultureName(string langInfo)
        {
            switch (langInfo)
            {
                case "Japanese": return "ja";
                case "Chinese": return "zh-CN";
                case "Spanish": return "es";
                case "Italian": return "it";
                case "Russian": return "ru";
                case "Swedish": return "sv";
                // Any unlisted name, "English" included, falls back to English.
                default: return "en";
            }
        }

        private static string FontName(string langInfo)
        {
            switch (langInfo)
            {
                case "Japanese": return "IPAGothic";
                case "Chinese": return "WenQuanYi Zen Hei";
                // Only Japanese and Chinese get their own font; every other language uses the
                // default.
                default: return "Microsoft Sans Serif";
            }
        }

        /// <summary>
        /// Switches the string table and the font to DevData.langInfo and relabels the window.
        /// </summary>
        public void ChangeLanguageSetting()
        {
            ApplyLanguage();
            this.Invalidate();
        }

        private void ApplyLanguage()
        {
            CultureInfo culture = CultureInfo.GetCultureInfo(CultureName(DevData.langInfo));
            Thread.CurrentThread.CurrentUICulture = culture;
            // Setting both the current thread and the default for new threads makes later
            // GetString calls use the chosen language.
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            g_CurrentFontName = FontName(DevData.langInfo);
            SetDialogFont(this, g_CurrentFontName);
            // The menu strip takes the form's font, size included.
            this.menuMain.Font = this.Font;
            foreach (ToolStripItem item in this.menuMain.Items)
                Relabel(item);
        }

        private static void Relabel(ToolStripItem item)
        {
            // Items without a string key keep their text, but their drop-down items are still
            // visited.
            string key = item.Tag as string;
            if (key != null)
                item.Text = ResManager.GetString(key);
            ToolStripMenuItem menu = item as ToolStripMenuItem;
            if (menu != null)
                foreach (ToolStripItem child in menu.DropDownItems)
                    Relabel(child);
        }
    }
}
