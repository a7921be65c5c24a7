/*
 * Changes a password and returns the new one through Data when SavedState is true. The constructor
 * treats a null current password as empty, and an empty current password disables the old-password
 * box. Save then checks the old password only when one exists, and requires the two new entries to
 * match before storing the new text. Cancel closes with SavedState false, and Data still returns
 * the password passed in.
 */
using System;
using System.Windows.Forms;

namespace Temcurve
{
    /// <summary>
    /// Sets the password kept in the system settings: the current one (when there is one), then
    /// the new one twice.
    /// </summary>
    public class frmPassReg : Form
    {
        private Label lblOld;
        private Label lblNew;
        private Label lblConfirm;
        private TextBox txtOld;
        private TextBox txtNew;
        private TextBox txtConfirm;
        private Button btnSave;
        private Button btnCancel;

        private string m_strPassword;
        private bool m_bSavedState;

        public frmPassReg(string password)
        {
            InitializeComponent();
            // Turning null into an empty string means the comparisons in btnSave_OnClick never
            // meet null.
            this.m_strPassword = password ?? "";
            this.txtOld.Enabled = this.m_strPassword != "";
            this.InitializeControlNames();
        }

        public bool SavedState { get { return this.m_bSavedState; } }

        public string Data { get { return this.m_strPassword; } }

        private void InitializeComponent()
        {
            this.lblOld = new Label();
            this.lblNew = new Label();
            this.lblConfirm = new Label();
            this.txtOld = new TextBox();
            this.txtNew = new TextBox();
            this.txtConfirm = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblOld.Location = new System.Drawing.Point(12, 15);
            this.lblOld.Size = new System.Drawing.Size(130, 20);
            this.lblNew.Location = new System.Drawing.Point(12, 45);
            this.lblNew.Size = new System.Drawing.Size(130, 20);
            this.lblConfirm.Location = new System.Drawing.Point(12, 75);
            this.lblConfirm.Size = new System.Drawing.Size(130, 20);
            this.txtOld.Location = new System.Drawing.Point(150, 12);
            this.txtOld.Size = new System.Drawing.Size(160, 20);
            this.txtOld.PasswordChar = '*';
            this.txtNew.Location = new System.Drawing.Point(150, 42);
            this.txtNew.Size = new System.Drawing.Size(160, 20);
            this.txtNew.PasswordChar = '*';
            this.txtConfirm.Location = new System.Drawing.Point(150, 72);
            this.txtConfirm.Size = new System.Drawing.Size(160, 20);
            this.txtConfirm.PasswordChar = '*';
            this.btnSave.Location = new System.Drawing.Point(150, 110);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Click += new EventHandler(this.btnSave_OnClick);
            this.btnCancel.Location = new System.Drawing.Point(235, 110);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_OnClick);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(325, 150);
            this.Controls.AddRange(new Control[] { this.lblOld, this.lblNew, this.lblConfirm, this.txtOld,
                this.txtNew, this.txtConfirm, this.btnSave, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void InitializeControlNames()
        {
            try
            {
                Main.SetDialogFont(this, Main.g_CurrentFontName);
                this.Text = Main.ResManager.GetString("PASSREG_TITLE");
                this.lblOld.Text = Main.ResManager.GetString("PASSREG_OLD");
                this.lblNew.Text = Main.ResManager.GetString("PASSREG_NEW");
                this.lblConfirm.Text = Main.ResManager.GetString("PASSREG_CONFIRM");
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
            // Example: with a stored "abc", typing "abd" stops here. With no stored password the
            // disabled box is not compared at all.
            if (this.m_strPassword != "" && this.txtOld.Text != this.m_strPassword)
            {
                MessageBox.Show(Main.ResManager.GetString("MB_PASSWORD_WRONG"));
                return;
            }
            // Two empty entries match, so Data can come back empty after a save.
            if (this.txtNew.Text != this.txtConfirm.Text)
            {
                MessageBox.Show(Main.ResManager.GetString("MB_PASSWORD_MISMATCH"));
                return;
            }
            // Data returns this value from now on; before a save it returns the password passed to
            // the constructor.
            this.m_strPassword = this.txtNew.Text;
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
