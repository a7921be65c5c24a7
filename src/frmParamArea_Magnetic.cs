/*
 * Builds a table of instantaneous trip settings, each with a minimum and maximum tolerance, and
 * hands it back to the caller as numbers. The caller fills the grid through InitializeControls,
 * which sorts the three input arrays together and shows letters in place of 4.0, 7.5 and 15.0 when
 * the type is 1. Add keeps the grid ascending by converting each setting, whether a letter or a
 * number, through FromSetting. Save converts every row back into m_arrValues, records the type
 * from the radio buttons and sets SavedState before closing. Cancel closes with SavedState false
 * and Count at -1.
 */
using System;
using System.Windows.Forms;

namespace Temcurve
{
    /// <summary>
    /// Edits the magnetic (instantaneous) trip list: per row the setting and its minimum and
    /// maximum tolerance in percent. Type 0 takes the settings as plain values, type 1 as the
    /// curve letters B, C and D (4.0, 7.5 and 15.0 times the rated current).
    /// </summary>
    public partial class frmParamArea_Magnetic : Form
    {
        private int m_nCount;
        /// <summary>
        /// One row per entry: column 0 setting, 1 minimum, 2 maximum. Only the first Count rows
        /// hold data, and only after a save.
        /// </summary>
        private float[,] m_arrValues;
        /// <summary>
        /// Set to 0 or 1 only by Save, from whichever radio button is checked then; it reads 0
        /// before that.
        /// </summary>
        private int m_nType;
        /// <summary>
        /// Set only by Save; while it is false, Count, Type and Values carry nothing the user
        /// entered.
        /// </summary>
        private bool m_bSavedState;

        /// <summary>
        /// Parallel tables where a letter and its multiple share an index, so ToLetter and
        /// FromSetting undo each other for these three values.
        /// </summary>
        private static readonly string[] Letters = { "B", "C", "D" };
        private static readonly float[] LetterValues = { 4.0F, 7.5F, 15.0F };

        private System.Windows.Forms.RadioButton rdbValue;
        private System.Windows.Forms.RadioButton rdbCurve;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.ComboBox cmbCurve;
        private System.Windows.Forms.TextBox txtMin;
        private System.Windows.Forms.TextBox txtMax;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

        public frmParamArea_Magnetic()
        {
            InitializeComponent();

            // Stays -1, with SavedState false, until Save is pressed.
            m_nCount = -1;
            // Only the first Count rows are ever written, so the rows past them stay zero.
            m_arrValues = new float[BreakerData.MAX_PATTERN_SIZE, 3];
            // Runs after InitializeComponent because it overwrites the texts and the column
            // headers that method created.
            InitializeControlNames();
        }

        public int Count { get { return m_nCount; } }

        public int Type { get { return m_nType; } }

        /// <summary>
        /// Hands out the array itself, so a caller's writes land in this form's storage.
        /// </summary>
        public float[,] Values { get { return m_arrValues; } }

        public bool SavedState { get { return m_bSavedState; } }

        private void InitializeComponent()
        {
            this.rdbValue = new System.Windows.Forms.RadioButton();
            this.rdbCurve = new System.Windows.Forms.RadioButton();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.cmbCurve = new System.Windows.Forms.ComboBox();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // rdbValue
            this.rdbValue.AutoSize = true;
            this.rdbValue.Checked = true;
            this.rdbValue.Location = new System.Drawing.Point(15, 12);
            this.rdbValue.Name = "rdbValue";
            this.rdbValue.TabIndex = 1;
            this.rdbValue.Text = "電流値";
            this.rdbValue.CheckedChanged += new System.EventHandler(this.rdbValue_OnCheckedChanged);
            // rdbCurve
            this.rdbCurve.AutoSize = true;
            this.rdbCurve.Location = new System.Drawing.Point(145, 12);
            this.rdbCurve.Name = "rdbCurve";
            this.rdbCurve.TabIndex = 2;
            this.rdbCurve.Text = "B / C / D";
            // txtValue
            this.txtValue.Location = new System.Drawing.Point(15, 42);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(120, 20);
            this.txtValue.TabIndex = 3;
            // cmbCurve
            this.cmbCurve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurve.Items.AddRange(Letters);
            this.cmbCurve.Location = new System.Drawing.Point(15, 42);
            this.cmbCurve.Name = "cmbCurve";
            this.cmbCurve.Size = new System.Drawing.Size(120, 21);
            this.cmbCurve.TabIndex = 3;
            this.cmbCurve.Visible = false;
            // txtMin
            this.txtMin.Location = new System.Drawing.Point(145, 42);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(120, 20);
            this.txtMin.TabIndex = 4;
            // txtMax
            this.txtMax.Location = new System.Drawing.Point(275, 42);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(120, 20);
            this.txtMax.TabIndex = 5;
            // btnAdd
            this.btnAdd.Location = new System.Drawing.Point(420, 38);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(76, 28);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "追 加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_OnClick);
            // btnDelete
            this.btnDelete.Location = new System.Drawing.Point(420, 76);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(76, 28);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "削 除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_OnClick);
            // dgvData
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnCount = 3;
            this.dgvData.Location = new System.Drawing.Point(15, 76);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(392, 180);
            this.dgvData.TabIndex = 8;
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(420, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 28);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保 存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_OnClick);
            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(420, 228);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 28);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取 消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
            // frmParamArea_Magnetic
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 270);
            this.Controls.Add(this.rdbValue);
            this.Controls.Add(this.rdbCurve);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.cmbCurve);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.txtMax);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParamArea_Magnetic";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "瞬時引外し値";
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows the first count rows in ascending order of the setting; the three arrays are
        /// sorted in place together, as frmParamArea_OCR2 does.
        /// </summary>
        public void InitializeControls(int count, float[] datas, float[] mins, float[] maxs, int type)
        {
            // Rows already shown are dropped, so a second call replaces the list instead of adding
            // to it.
            dgvData.Rows.Clear();
            // When this changes the check, rdbValue_OnCheckedChanged swaps the text box for the
            // letter list. Any type other than 1 counts as plain values.
            rdbValue.Checked = type != 1;
            rdbCurve.Checked = type == 1;

            // An exchange sort over the first count entries that moves each setting together with
            // its two tolerances, so a row keeps its pairing. Example: settings 10 and 5 with
            // minimums 1 and 2 become 5 and 10 with 2 and 1. Equal settings are not swapped, and
            // the caller's arrays are left sorted.
            for (int i = 0; i < count; i++)
            {
                for (int j = i + 1; j < count; j++)
                {
                    if (datas[i] > datas[j])
                    {
                        float tmp = datas[i];
                        datas[i] = datas[j];
                        datas[j] = tmp;

                        tmp = mins[i];
                        mins[i] = mins[j];
                        mins[j] = tmp;

                        tmp = maxs[i];
                        maxs[i] = maxs[j];
                        maxs[j] = tmp;
                    }
                }
            }
            for (int i = 0; i < count; i++)
            {
                // With type 1, a setting of 7.5 shows as C; a value such as 6 that matches no
                // letter shows as 6.
                dgvData.Rows.Add(type == 1 ? ToLetter(datas[i]) : datas[i].ToString(), mins[i].ToString(), maxs[i].ToString());
            }
        }

        private void InitializeControlNames()
        {
            // If any lookup throws, the rest of the texts keep what InitializeComponent gave them,
            // and the error is shown once.
            try
            {
                Main.SetDialogFont(this, Main.g_CurrentFontName);
                this.Text = Main.ResManager.GetString("BREAKER_MAGNETIC");
                rdbValue.Text = Main.ResManager.GetString("BREAKER_CURRENT");
                rdbCurve.Text = Main.ResManager.GetString("PARAMAREA_MAGNETIC_CURVE");
                btnAdd.Text = Main.ResManager.GetString("BUTTON_ADD");
                btnDelete.Text = Main.ResManager.GetString("BUTTON_DELETE");
                btnSave.Text = Main.ResManager.GetString("BUTTON_SAVE");
                btnCancel.Text = Main.ResManager.GetString("BUTTON_CANCEL");
                dgvData.Columns[0].HeaderText = Main.ResManager.GetString("BREAKER_MAGNETIC");
                dgvData.Columns[1].HeaderText = Main.ResManager.GetString("SEITEI_HANNI_MIN") + "(%)";
                dgvData.Columns[2].HeaderText = Main.ResManager.GetString("SEITEI_HANNI_MAX") + "(%)";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The letter of a curve value, or the value itself when it is none of 4.0, 7.5, 15.0.
        /// </summary>
        private static string ToLetter(float value)
        {
            // Array.IndexOf compares floats exactly, so only exactly 4.0, 7.5 or 15.0 maps to a
            // letter.
            int i = Array.IndexOf(LetterValues, value);
            return i >= 0 ? Letters[i] : value.ToString();
        }

        /// <summary>
        /// The reverse of ToLetter. B, C or D gives its multiple, and any other text goes to
        /// Breaker.ConvertStringToFloat. The letter match is case-sensitive, so "c" is passed on as
        /// text.
        /// </summary>
        private static float FromSetting(string text)
        {
            int i = Array.IndexOf(Letters, text);
            return i >= 0 ? LetterValues[i] : Breaker.ConvertStringToFloat(text);
        }

        private void rdbValue_OnCheckedChanged(object sender, EventArgs e)
        {
            // Only one input is visible at a time; btnAdd reads whichever one the checked radio
            // button selects.
            txtValue.Visible = rdbValue.Checked;
            cmbCurve.Visible = !rdbValue.Checked;
        }

        private void btnAdd_OnClick(object sender, EventArgs e)
        {
            // In letter mode the text stays empty until a letter is picked, so the empty check
            // below also covers that case.
            string setting = rdbValue.Checked ? txtValue.Text : cmbCurve.Text;
            if (setting == "" || txtMin.Text == "" || txtMax.Text == "")
            {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_EMPTY"));
                return;
            }
            try
            {
                // The tolerances are kept as typed and are only converted on save. A setting that
                // throws here is not inserted.
                float value = FromSetting(setting);
                int i;
                // Inserted before the first larger setting, so the rows stay ascending.
                for (i = 0; i < dgvData.Rows.Count; i++)
                {
                    // Example: with rows B (4.0) and D (15.0), adding 7.5 stops at index 1 and
                    // goes between them. A setting equal to an existing row goes after it, because
                    // the test is strictly greater.
                    if (FromSetting(dgvData.Rows[i].Cells[0].Value.ToString()) > value)
                        break;
                }
                dgvData.Rows.Insert(i, setting, txtMin.Text, txtMax.Text);
            }
            catch (Exception)
            {
            }
            // Cleared whether or not the row went in.
            txtValue.Text = "";
            txtMin.Text = "";
            txtMax.Text = "";
        }

        private void btnDelete_OnClick(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows.
            if (dgvData.CurrentRow == null)
            {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_INDEXWRONG"));
                return;
            }
            dgvData.Rows.RemoveAt(dgvData.CurrentRow.Index);
        }

        private void btnSave_OnClick(object sender, EventArgs e)
        {
            // The type comes from the radio button at save time, not from the rows. Rows typed in
            // either mode still convert, because FromSetting accepts both forms.
            m_nType = rdbCurve.Checked ? 1 : 0;
            m_nCount = dgvData.Rows.Count;
            for (int i = 0; i < m_nCount; i++)
            {
                // A letter row becomes its multiple, so Values holds numbers only.
                m_arrValues[i, 0] = FromSetting(dgvData.Rows[i].Cells[0].Value.ToString());
                m_arrValues[i, 1] = Breaker.ConvertStringToFloat(dgvData.Rows[i].Cells[1].Value.ToString());
                m_arrValues[i, 2] = Breaker.ConvertStringToFloat(dgvData.Rows[i].Cells[2].Value.ToString());
            }
            m_bSavedState = true;
            this.Close();
        }

        private void btnCancel_OnClick(object sender, EventArgs e)
        {
            // Leaves Count at -1 and SavedState false from the constructor.
            this.Close();
        }
    }
}
