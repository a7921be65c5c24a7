/*
 * Shows one labelled text box per entry in labelKeys, prefilled from values, and returns the
 * edited texts through Values when SavedState is true. The constructor stores the keys and a copy
 * of the values before InitializeComponent, because that method creates the boxes and sizes the
 * form from them. Titles and labels are looked up by key afterwards. Save copies every box back
 * into the copy; Cancel leaves it as passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Temcurve
{
    /// <summary>
    /// Edits a few lines of text, one box a line: the project's title and details, or a new
    /// circuit's name.
    /// </summary>
    public class frmProjectDetails : Form
    {
        private Label[] lblItems;
        private TextBox[] txtItems;
        private Button btnSave;
        private Button btnCancel;
        private string m_strTitleKey;
        private string[] m_arrLabelKeys;
        private string[] m_arrValues;
        private bool m_bSavedState;

        public frmProjectDetails(string titleKey, string[] labelKeys, string[] values)
        {
            this.m_strTitleKey = titleKey;
            this.m_arrLabelKeys = labelKeys;
            // Cloned so that edits never reach the caller's array. values needs at least as many
            // entries as labelKeys, because each box is filled by index.
            this.m_arrValues = (string[])values.Clone();
            InitializeComponent();
            this.InitializeControlNames();
        }

        public string[] Values { get { return this.m_arrValues; } }

        public bool SavedState { get { return this.m_bSavedState; } }

        private void InitializeComponent()
        {
            int count = this.m_arrLabelKeys.Length;
            this.lblItems = new Label[count];
            this.txtItems = new TextBox[count];
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            for (int i = 0; i < count; i++)
            {
                this.lblItems[i] = new Label();
                this.lblItems[i].Location = new Point(12, 15 + i * 28);
                this.lblItems[i].Size = new Size(100, 18);
                this.txtItems[i] = new TextBox();
                this.txtItems[i].Location = new Point(118, 12 + i * 28);
                this.txtItems[i].Size = new Size(300, 20);
                this.txtItems[i].TabIndex = i;
                this.txtItems[i].Text = this.m_arrValues[i];
                this.Controls.Add(this.lblItems[i]);
                this.Controls.Add(this.txtItems[i]);
            }
            this.btnSave.Location = new Point(236, 20 + count * 28);
            this.btnSave.Size = new Size(88, 30);
            this.btnSave.TabIndex = count;
            this.btnSave.Click += new EventHandler(this.btnSave_OnClick);
            this.btnCancel.Location = new Point(330, 20 + count * 28);
            this.btnCancel.Size = new Size(88, 30);
            this.btnCancel.TabIndex = count + 1;
            this.btnCancel.Click += new EventHandler(this.btnCancel_OnClick);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(432, 62 + count * 28);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private void InitializeControlNames()
        {
            try
            {
                Main.SetDialogFont(this, Main.g_CurrentFontName);
                this.Text = Main.ResManager.GetString(this.m_strTitleKey);
                for (int i = 0; i < this.lblItems.Length; i++)
                    this.lblItems[i].Text = Main.ResManager.GetString(this.m_arrLabelKeys[i]);
                this.btnSave.Text = Main.ResManager.GetString("BUTTON_SAVE");
                this.btnCancel.Text = Main.ResManager.GetString("BUTTON_CANCEL");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_OnClick(object sender, EventArgs e)
        {
            // Each box maps to its entry by index, in label order.
            for (int i = 0; i < this.txtItems.Length; i++)
                this.m_arrValues[i] = this.txtItems[i].Text;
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
