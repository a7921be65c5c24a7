using System;
using System.Windows.Forms;

namespace Temcurve
{
    /// <summary>
    /// Edits one list of setting values, kept in ascending order; the caller reads SavedState,
    /// Count and Values after it closes.
    /// </summary>
    public partial class frmParamArea : Form
    {
        private int m_nCount;
        private float[] m_arrValues;
        private bool m_bSavedState;

        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListBox lstValue;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

        public frmParamArea()
        {
            InitializeComponent();

            // Count stays -1 until Save is pressed.
            this.m_nCount = -1;
            this.m_arrValues = new float[BreakerData.MAX_PATTERN_SIZE];
            this.InitializeControlNames();
        }

        public int Count { get { return this.m_nCount; } }

        public float[] Values { get { return this.m_arrValues; } }

        public bool SavedState { get { return this.m_bSavedState; } }

        private void InitializeComponent()
        {
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstValue = new System.Windows.Forms.ListBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // txtValue
            this.txtValue.Location = new System.Drawing.Point(17, 16);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(75, 20);
            this.txtValue.TabIndex = 10;
            // btnAdd
            this.btnAdd.Location = new System.Drawing.Point(111, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(76, 30);
            this.btnAdd.TabIndex = 20;
            this.btnAdd.Text = "追 加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_OnClick);
            // lstValue
            this.lstValue.FormattingEnabled = true;
            this.lstValue.Location = new System.Drawing.Point(17, 52);
            this.lstValue.Name = "lstValue";
            this.lstValue.Size = new System.Drawing.Size(75, 134);
            this.lstValue.TabIndex = 6;
            // btnDelete
            this.btnDelete.Location = new System.Drawing.Point(111, 52);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(76, 30);
            this.btnDelete.TabIndex = 30;
            this.btnDelete.Text = "削 除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_OnClick);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(111, 104);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 30);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "保 存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_OnClick);
            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(111, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 50;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
            // frmParamArea
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(205, 200);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstValue);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParamArea";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パラメータ登録";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows the first count values in ascending order; datas is sorted in place, as
        /// frmParamAreaWithAuto does.
        /// </summary>
        public void InitializeControls(int count, float[] datas)
        {
            this.lstValue.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                for (int j = i + 1; j < count; j++)
                {
                    if (datas[i] > datas[j])
                    {
                        float swap = datas[i];
                        datas[i] = datas[j];
                        datas[j] = swap;
                    }
                }
            }
            for (int i = 0; i < count; i++)
            {
                this.lstValue.Items.Add(datas[i].ToString());
            }
        }

        private void InitializeControlNames()
        {
            try
            {
                Main.SetDialogFont(this, Main.g_CurrentFontName);
                this.Text = Main.ResManager.GetString("PARAMAREA_TITLE");
                this.btnAdd.Text = Main.ResManager.GetString("BUTTON_ADD");
                this.btnDelete.Text = Main.ResManager.GetString("BUTTON_DELETE");
                this.btnSave.Text = Main.ResManager.GetString("BUTTON_SAVE");
                this.btnCancel.Text = Main.ResManager.GetString("BUTTON_CANCEL");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAdd_OnClick(object sender, EventArgs e)
        {
            if (this.txtValue.Text == "")
            {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_EMPTY"));
                return;
            }
            try
            {
                int nFlag;
                float value = Convert.ToSingle(this.txtValue.Text);
                // Inserted before the first larger value, so the list stays ascending.
                for (nFlag = 0; nFlag < this.lstValue.Items.Count; nFlag++)
                {
                    if (Convert.ToSingle(this.lstValue.Items[nFlag]) > value)
                        break;
                }
                this.lstValue.Items.Insert(nFlag, value.ToString());
            }
            catch (Exception)
            {
            }
            this.txtValue.Text = "";
            this.txtValue.Focus();
        }

        private void btnDelete_OnClick(object sender, EventArgs e)
        {
            if (this.lstValue.SelectedIndex == -1)
            {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_INDEXWRONG"));
                return;
            }
            this.lstValue.Items.RemoveAt(this.lstValue.SelectedIndex);
        }

        private void btnSave_OnClick(object sender, EventArgs e)
        {
            this.m_nCount = this.lstValue.Items.Count;
            for (int i = 0; i < this.m_nCount; i++)
            {
                this.m_arrValues[i] = Convert.ToSingle(this.lstValue.Items[i].ToString());
            }
            this.m_bSavedState = true;
            this.Close();
        }

        private void btnCancel_OnClick(object sender, EventArgs e)
        {
            this.m_bSavedState = false;
            this.Close();
        }
    }
}
