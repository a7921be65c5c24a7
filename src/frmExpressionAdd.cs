/*
 * Builds modal dialogs in which the user edits the formula factors of one part of a breaker entry.
 * frmExpressionAdd chooses, from the part and the entry's type and subtype, which factor names and
 * how many rows to show. It passes them to InitializeControls, which lays out one column of text
 * boxes per name, each filled by GetFactor. On Set, btnSave_OnClick parses every box into a fresh
 * array laid out by row and column index. The position of each name in the call, not its text,
 * decides where its value lands.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Temcurve
{
    /// <summary>
    /// Grid of formula factors shared by the expression dialogs: one column per factor (labelled by
    /// the factor name the formulas use), one line per formula row, filled from the entry.
    /// Field j of row r is returned in Values[r * ROW_STRIDE + j], the layout frmBreakerAdd reads.
    /// A null name leaves its index unused (no box, value 0).
    /// </summary>
    public class frmExpressionBase : Form
    {
        /// <summary>
        /// Matches the longest name list, which has eight factors; field j of row r goes to r * 8 +
        /// j, so row 1, column 2 is Values[10].
        /// </summary>
        public const int ROW_STRIDE = 8;
        /// <summary>
        /// The most rows any layout asks for; together with ROW_STRIDE it sizes Values to 40 slots.
        /// </summary>
        public const int MAX_ROWS = 5;

        /// <summary>
        /// All zeros until a save succeeds, so a cancelled or closed dialog reports zeros.
        /// </summary>
        private float[] m_arrValues = new float[MAX_ROWS * ROW_STRIDE];
        private bool m_bSavedState;
        private int m_nCount;
        private string m_strPartKey;
        /// <summary>
        /// Indexed [row, column]; a column for a null name stays null in every row.
        /// </summary>
        private TextBox[,] m_arrTexts;
        private Button btnSave;
        private Button btnCancel;

        public float[] Values { get { return this.m_arrValues; } }

        public bool SavedState { get { return this.m_bSavedState; } }

        /// <summary>Number of factor slots in one row.</summary>
        public int Count { get { return this.m_nCount; } }

        /// <summary>
        /// Builds the grid for the factor names and rows, filled from the entry.
        /// </summary>
        /// <param name="partKey">caption key of the part (BREAKER_LONGTIME etc.)</param>
        protected void InitializeControls(BreakerData brkData, string partKey, int rows, params string[] names)
        {
            this.m_strPartKey = partKey;
            // Count includes null names, so the indices after a gap keep their places.
            this.m_nCount = names.Length;
            this.m_arrTexts = new TextBox[rows, names.Length];
            // Creates the two buttons, which are placed below once the grid's size is known.
            this.InitializeComponent();
            // With several rows the grid starts further right, leaving room for the row numbers
            // drawn at x 12.
            int left = rows > 1 ? 36 : 12;
            int x = left;
            for (int j = 0; j < names.Length; j++)
            {
                if (names[j] == null)
                {
                    // Skipping before x advances means a null name takes no screen column while
                    // its index j stays reserved: f11, null, Imin1 puts Imin1 next to f11 on
                    // screen but at index 2.
                    continue;
                }
                Label lbl = new Label();
                lbl.Text = names[j];
                lbl.Location = new Point(x, 12);
                lbl.Size = new Size(60, 16);
                this.Controls.Add(lbl);
                for (int r = 0; r < rows; r++)
                {
                    TextBox txt = new TextBox();
                    txt.Name = "txt" + names[j] + "_" + r;
                    txt.Location = new Point(x, 32 + r * 26);
                    txt.Size = new Size(56, 20);
                    // Per-row factors show row r's value; single factors show the same value in
                    // every row.
                    txt.Text = GetFactor(brkData, names[j], r).ToString();
                    this.Controls.Add(txt);
                    this.m_arrTexts[r, j] = txt;
                }
                // Columns step 64 pixels, enough for the 60-wide label and the 56-wide box.
                x += 64;
            }
            for (int r = 0; rows > 1 && r < rows; r++)
            {
                Label lbl = new Label();
                // Row numbers count from 1 and sit 3 pixels lower than their boxes to line up with
                // the text.
                lbl.Text = (r + 1).ToString();
                lbl.Location = new Point(12, 35 + r * 26);
                lbl.Size = new Size(20, 16);
                this.Controls.Add(lbl);
            }
            // Example: two rows and four names leave x at 292, giving a width of 296 and buttons
            // at y 92 in a client area 132 high.
            int bottom = 32 + rows * 26 + 8;
            // 188 is the narrowest width that fits both 76-wide buttons: Set at x 12, Cancel at x
            // 100.
            int width = Math.Max(x + 4, 188);
            this.btnCancel.Location = new Point(width - 88, bottom);
            this.btnSave.Location = new Point(width - 176, bottom);
            this.ClientSize = new Size(width, bottom + 40);
            this.InitializeControlNames();
        }

        /// <summary>
        /// The entry's value of a factor; the per-row factors of part 1 are read at the row.
        /// </summary>
        private static float GetFactor(BreakerData d, string name, int row)
        {
            // The names from f11 to Tmaxs1 are read at the row; the others are single values that
            // ignore the row.
            switch (name)
            {
                case "f11": return d.data1.f11[row];
                case "f12": return d.data1.f12[row];
                case "Imin1": return d.data1.Imin1[row];
                case "Imax1": return d.data1.Imax1[row];
                case "Tmin1": return d.data1.Tmin1[row];
                case "Tmax1": return d.data1.Tmax1[row];
                case "Tmins1": return d.data1.Tmins1[row];
                case "Tmaxs1": return d.data1.Tmaxs1[row];
                case "f21": return d.data1.f21;
                case "Imin2": return d.data1.Imin2;
                case "Imax2": return d.data1.Imax2;
                case "Tmins2": return d.data1.Tmins2;
                case "Tmaxs2": return d.data1.Tmaxs2;
                case "Imin3": return d.data1.Imin3;
                case "Imax3": return d.data1.Imax3;
                case "f41": return d.data1.f41;
                case "Imin4": return d.data1.Imin4;
                case "Imax4": return d.data1.Imax4;
                case "Tmin4": return d.data1.Tmin4;
                case "Tmax4": return d.data1.Tmax4;
                case "Tmins4": return d.data1.Tmins4;
                case "Tmaxs4": return d.data1.Tmaxs4;
            }
            // An unknown name shows 0.
            return 0F;
        }

        private void InitializeControlNames()
        {
            // Any exception here is shown in a message box and the dialog still opens.
            try
            {
                Main.SetDialogFont(this, Main.g_CurrentFontName);
                this.Text = Main.ResManager.GetString("EXPRESSIONADD_TITLE") + " - " + Main.ResManager.GetString(this.m_strPartKey);
                this.btnSave.Text = Main.ResManager.GetString("BUTTON_SET");
                this.btnCancel.Text = Main.ResManager.GetString("BUTTON_CANCEL");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Parsing goes into a new array that replaces Values only if every box parses, so
                // a failure leaves the previous values intact.
                float[] values = new float[MAX_ROWS * ROW_STRIDE];
                for (int r = 0; r < this.m_arrTexts.GetLength(0); r++)
                {
                    for (int j = 0; j < this.m_arrTexts.GetLength(1); j++)
                    {
                        TextBox txt = this.m_arrTexts[r, j];
                        // A blank box is saved as zero, as in frmParamAdd.
                        if (txt != null && txt.Text != "")
                        {
                            // Convert.ToSingle parses with the current culture's number format.
                            values[r * ROW_STRIDE + j] = Convert.ToSingle(txt.Text);
                        }
                    }
                }
                this.m_arrValues = values;
            }
            catch (Exception ex)
            {
                // Non-numeric text: say so and keep the dialog open.
                MessageBox.Show(ex.Message);
                return;
            }
            // Reached only after a full parse; closing with the window's close button leaves
            // SavedState false.
            this.m_bSavedState = true;
            this.Close();
        }

        private void btnCancel_OnClick(object sender, EventArgs e)
        {
            this.m_bSavedState = false;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(76, 28);
            this.btnSave.TabIndex = 100;
            this.btnSave.Click += new EventHandler(this.btnSave_OnClick);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(76, 28);
            this.btnCancel.TabIndex = 110;
            this.btnCancel.Click += new EventHandler(this.btnCancel_OnClick);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Formula factors of one part (prop 0 long time, 1 short time, 2 instantaneous, 3 ground
    /// fault), laid out per type and subtype as frmBreakerAdd's btnExpression1/2/4 and btnOCRExp
    /// read them back.
    /// </summary>
    public class frmExpressionAdd : frmExpressionBase
    {
        static readonly string[] PartKeys = { "BREAKER_LONGTIME", "BREAKER_SHORTTIME", "BREAKER_INST", "BREAKER_GF" };

        public frmExpressionAdd(BreakerData brkData, int prop)
        {
            int t = brkData.type, s = brkData.subtype;
            // prop must be 0 to 3; PartKeys[prop] throws for any other value, before any layout.
            string key = PartKeys[prop];
            switch (prop)
            {
                case 0:
                    // Each branch's name order fixes the Values indices frmBreakerAdd reads, so
                    // reordering the names moves values between factors.
                    if (t == 0 && (s == 2 || s == 3))
                        InitializeControls(brkData, key, 5, "f11", "Imin1", "Tmin1", "Tmins1", "Imax1", "Tmax1", "Tmaxs1");
                    else if (t == 0 && s == 4)
                        InitializeControls(brkData, key, 1, "f11", "Imin1", "Tmin1", "Tmins1", "Imax1", "Tmax1", "Tmaxs1");
                    else if (t == 0 && (s == 5 || s == 6))
                        InitializeControls(brkData, key, 1, "f11", "Imin1", "Tmin1", "Imax1", "Tmax1");
                    else if (t == 1 && (s == 0 || s == 1))
                        InitializeControls(brkData, key, 1, "f11", "f12", "Imin1", "Tmin1", "Imax1", "Tmax1");
                    else if (t == 1 && s >= 2 && s <= 5)
                        InitializeControls(brkData, key, 2, "f11", "f12", "Tmin1", "Tmax1");
                    else if (t == 4 && s == 0)
                        InitializeControls(brkData, key, 1, "f11", "f12", "Imin1", "Tmin1", "Tmins1");
                    else if (t == 4)
                        InitializeControls(brkData, key, 1, "f11", null, "Imin1");
                    else
                        InitializeControls(brkData, key, 1, "f11", "f12", "Imin1", "Tmin1", "Tmins1", "Imax1", "Tmax1", "Tmaxs1");
                    break;
                case 1:
                    // Every short-time formula these entries use multiplies by f21, so Count is 5.
                    InitializeControls(brkData, key, 1, "f21", "Imin2", "Tmins2", "Imax2", "Tmaxs2");
                    break;
                case 2:
                    InitializeControls(brkData, key, 1, "Imin3", "Imax3");
                    break;
                // Only prop 3 reaches here once PartKeys has accepted prop.
                default:
                    // The ACB ground-fault formula has no f41, Tmin4 or Tmax4.
                    if (t == 0)
                        InitializeControls(brkData, key, 1, "Imin4", "Tmins4", "Imax4", "Tmaxs4");
                    else
                        InitializeControls(brkData, key, 1, "f41", "Imin4", "Tmin4", "Tmins4", "Imax4", "Tmax4", "Tmaxs4");
                    break;
            }
        }
    }
}
