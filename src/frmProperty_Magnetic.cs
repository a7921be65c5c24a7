/*
 * Shows a modal property editor for a single breaker's curve. The constructor copies the caller's
 * BreakerData into m_Breaker, and the controls are filled from that copy. Display text and layout
 * are then adjusted by breaker type and display mode. The Set button writes the control values
 * back into the copy and passes it to Main.ChangeBreakerProperty. The thermal list is shown as
 * percentages of the selected rated current. The magnetic list is shown either as absolute values
 * or as multiples of that current; in the multiples case the B, C and D radio buttons stay in step
 * with the list selection.
 */
using System;
using System.Windows.Forms;

namespace Temcurve
{
    public class frmProperty_Magnetic : Form
    {
        /// <summary>
        /// Becomes true when Set is pressed and false when Close is pressed; it starts false
        /// because the constructor calls Clear.
        /// </summary>
        private bool m_bSavedState;
        /// <summary>
        /// The working copy that the dialog edits. The Data property hands it back, so callers see
        /// the edited values only after Set has written them in.
        /// </summary>
        private BreakerData m_Breaker;
        private System.ComponentModel.IContainer components;
        private Button btnCancel;
        private Button btnSave;
        private GroupBox grbColor;
        private Button btnColor;
        private GroupBox grbReflection;
        private Label lblFrom_1;
        private Label lblTo_1;
        private TextBox txtFrom;
        private TextBox txtTo;
        private Label lblFrom;
        private Label lblTo;
        private GroupBox grbRatedCurrent;
        private Label lblRatedCurrent;
        private Label lblTitle;
        private GroupBox grbThermal;
        private ListBox lstThermal;
        private GroupBox grbMagnetic;
        private ListBox lstMagnetic;
        private RadioButton rdbMag_D;
        private RadioButton rdbMag_C;
        private RadioButton rdbMag_B;
        private ColorDialog dlgColorSelect;
        private GroupBox grbBandType;
        private NumericUpDown nudMiddleThick;
        private CheckBox chkMinView;
        private CheckBox chkMaxView;
        private RadioButton rdbSmall;
        private RadioButton rdbWide;
        private GroupBox grbAnnot;
        private TextBox txtDesc;

        public bool SavedState
        {
            get => m_bSavedState;
        }

        public BreakerData Data
        {
            get => m_Breaker;
        }

        /// <summary>
        /// Clear runs before the copy and before the controls are filled, so the list boxes start
        /// empty. InitializeControlNames runs last because it overrides captions and, for some
        /// breaker types, the layout that InitializeControls left behind.
        /// </summary>
        public frmProperty_Magnetic(BreakerData brkData)
        {
            InitializeComponent();
            Clear();
            m_Breaker.clone(brkData);
            InitializeControls();
            InitializeControlNames();
        }

        private void InitializeControls()
        {
            try
            {
                // In display mode only the narrow band option is offered. The Small radio button
                // and the thickness box move up to the row the hidden Wide controls used.
                if (Main.DisplayMode == true)
                {
                    rdbWide.Visible = false;
                    chkMaxView.Visible = false;
                    chkMinView.Visible = false;
                    rdbSmall.Top = 46;
                    nudMiddleThick.Top = 46;
                }
                lblTitle.Text = m_Breaker.name;
                // Picks the description field for the current UI language. Any language other than
                // Japanese or Chinese falls back to the English text; btnSave_OnClick uses the
                // same mapping when writing it back.
                switch (Main.DevData.langInfo)
                {
                    case "Japanese":
                        txtDesc.Text = m_Breaker.descJ;
                        break;

                    case "English":
                        txtDesc.Text = m_Breaker.descE;
                        break;

                    case "Chinese":
                        txtDesc.Text = m_Breaker.descC;
                        break;

                    default:
                        txtDesc.Text = m_Breaker.descE;
                        break;
                }
                // The rated current shown is the entry of the In array at index In_DI. The thermal
                // and magnetic lists below are scaled by this same value.
                lblRatedCurrent.Text = m_Breaker.In[m_Breaker.In_DI].ToString();
                txtFrom.Text = m_Breaker.rFrom.ToString();
                txtTo.Text = m_Breaker.rTo.ToString();
                btnColor.BackColor = m_Breaker.color;
                if (m_Breaker.bandType == true)
                    rdbWide.Checked = true;
                else
                    rdbSmall.Checked = true;
                // showType is a bit set: 0x1 is the maximum-side view and 0x2 the minimum-side
                // view. For example, showType 3 checks both boxes and 0 checks neither.
                if ((m_Breaker.showType & 0x1) == 0x1)
                    chkMaxView.Checked = true;
                else
                    chkMaxView.Checked = false;
                if ((m_Breaker.showType & 0x2) == 0x2)
                    chkMinView.Checked = true;
                else
                    chkMinView.Checked = false;
                nudMiddleThick.Value = m_Breaker.middleThick;

                if (m_Breaker.data2.I1 != null)
                {
                    for (int i = 0; i < m_Breaker.data2.I1_Count; i++)
                    {
                        // I1 entries are percentages of the rated current. With In = 20 and I1[i]
                        // = 125, the row shows 20 * 125 / 100 = 25.
                        float value = m_Breaker.In[m_Breaker.In_DI] * m_Breaker.data2.I1[i] / 100;
                        lstThermal.Items.Add(value.ToString());
                    }

                    // A stored index outside the list leaves nothing selected. Pressing Set then
                    // stores -1 for it.
                    if (m_Breaker.data2.I1_DI >= 0 && m_Breaker.data2.I1_DI < m_Breaker.data2.I1_Count)
                        lstThermal.SelectedIndex = m_Breaker.data2.I1_DI;
                }

                if (m_Breaker.data2.I3 != null)
                {
                    // Type 0 means the I3 entries are absolute currents, so the B, C and D
                    // shortcuts, which are multiples of In, stay disabled.
                    if (m_Breaker.data2.I3_Type == 0)
                    {   // 絶対値
                        rdbMag_B.Enabled = false;
                        rdbMag_C.Enabled = false;
                        rdbMag_D.Enabled = false;
                        lstMagnetic.Enabled = true;

                        for (int i = 0; i < m_Breaker.data2.I3_Count; i++)
                        {
                            float value = m_Breaker.data2.I3[i];
                            lstMagnetic.Items.Add(value.ToString());
                        }

                        if (m_Breaker.data2.I3_DI >= 0 && m_Breaker.data2.I3_DI < m_Breaker.data2.I3_Count)
                            lstMagnetic.SelectedIndex = m_Breaker.data2.I3_DI;
                    }
                    else
                    {   // In倍数
                        lstMagnetic.Enabled = true;
                        rdbMag_B.Enabled = false;
                        rdbMag_C.Enabled = false;
                        rdbMag_D.Enabled = false;

                        for (int i = 0; i < m_Breaker.data2.I3_Count; i++)
                        {
                            // Any other type treats I3 entries as multiples of In. With In = 20,
                            // the entries 4, 7.5 and 15 display as 80, 150 and 300, and each of
                            // those entries also enables its radio button.
                            float value = m_Breaker.In[m_Breaker.In_DI] * m_Breaker.data2.I3[i];
                            lstMagnetic.Items.Add(value.ToString());

                            if (m_Breaker.data2.I3[i] == 4)
                                rdbMag_B.Enabled = true;
                            else if (m_Breaker.data2.I3[i] == 7.5f)
                                rdbMag_C.Enabled = true;
                            else if (m_Breaker.data2.I3[i] == 15)
                                rdbMag_D.Enabled = true;
                        }

                        if (m_Breaker.data2.I3_DI >= 0 && m_Breaker.data2.I3_DI < m_Breaker.data2.I3_Count)
                        {
                            lstMagnetic.SelectedIndex = m_Breaker.data2.I3_DI;
                            // Checking a radio button raises its CheckedChanged handler, which
                            // calls SetSelectedValue and selects the same row again.
                            if (m_Breaker.data2.I3[m_Breaker.data2.I3_DI] == 4)
                                rdbMag_B.Checked = true;
                            else if (m_Breaker.data2.I3[m_Breaker.data2.I3_DI] == 7.5f)
                                rdbMag_C.Checked = true;
                            else if (m_Breaker.data2.I3[m_Breaker.data2.I3_DI] == 15)
                                rdbMag_D.Checked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtils.Error(ex);
            }
        }

        private void InitializeControlNames()
        {
            try
            {
                Main.SetDialogFont(this, Main.g_CurrentFontName);
                Text = Main.ResManager.GetString("PROPERTY_TITLE");

                // Re-applies the title's 12 pt bold style after SetDialogFont, keeping whatever
                // font family that call set.
                lblTitle.Font = new System.Drawing.Font(lblTitle.Font.Name, 12f, System.Drawing.FontStyle.Bold);

                lblFrom.Text = Main.ResManager.GetString("BREAKER_REFLECTION_FROM");
                lblTo.Text = Main.ResManager.GetString("BREAKER_REFLECTION_TO");
                grbAnnot.Text = Main.ResManager.GetString("BREAKER_ANNOT");
                grbRatedCurrent.Text = Main.ResManager.GetString("BREAKER_RC");
                grbReflection.Text = Main.ResManager.GetString("BREAKER_REFLECTION");
                grbColor.Text = Main.ResManager.GetString("BREAKER_COLOR");
                grbBandType.Text = Main.ResManager.GetString("BREAKER_BANDTYPE");
                rdbWide.Text = Main.ResManager.GetString("BREAKER_WIDE");
                rdbSmall.Text = Main.ResManager.GetString("BREAKER_SMALL");
                chkMaxView.Text = Main.ResManager.GetString("BREAKER_MAXVIEW");
                chkMinView.Text = Main.ResManager.GetString("BREAKER_MINVIEW");
                grbThermal.Text = Main.ResManager.GetString("BREAKER_RC_1");
                grbMagnetic.Text = Main.ResManager.GetString("BREAKER_MAGNETIC");
                rdbMag_B.Text = Main.ResManager.GetString("BREAKER_MAGNETIC_B");
                rdbMag_C.Text = Main.ResManager.GetString("BREAKER_MAGNETIC_C");
                rdbMag_D.Text = Main.ResManager.GetString("BREAKER_MAGNETIC_D");
                btnSave.Text = Main.ResManager.GetString("BUTTON_SET");
                btnCancel.Text = Main.ResManager.GetString("BUTTON_CLOSE");

                // Breaker types 1 and 2 use a different caption for the rated-current group.
                if (m_Breaker.type >= 1 && m_Breaker.type <= 2)
                {
                    grbRatedCurrent.Text = Main.ResManager.GetString("BREAKER_RC_2");
                }
                // Types 3 and 5 have no thermal or magnetic selection. The dialog is shortened to
                // 270 and the buttons are moved up into the freed space.
                if (m_Breaker.type == 3 || m_Breaker.type == 5)
                {
                    Height = 270;
                    grbThermal.Visible = false;
                    grbMagnetic.Visible = false;
                    btnSave.Top = 196;
                    btnCancel.Top = 196;
                    lblTitle.Top = 7;
                }
            }
            catch (Exception ex)
            {
                // Here errors go to a message box, whereas InitializeControls only logs them.
                MessageBox.Show(ex.Message);
            }
        }

        private void Clear()
        {
            m_bSavedState = false;
            lblTitle.Text = "";
            lblRatedCurrent.Text = "";
            txtDesc.Text = "";
            txtTo.Text = "";
            txtFrom.Text = "";

            lstThermal.Items.Clear();
            lstMagnetic.Items.Clear();
        }

        /// <summary>
        /// This handler and the two below run on every change of Checked, whether the button is
        /// being checked or unchecked. Each one selects the list row for its multiple.
        /// </summary>
        private void rdbMag_B_OnCheckedChanged(object sender, EventArgs e)
        {
            SetSelectedValue(4);
        }

        private void rdbMag_C_OnCheckedChanged(object sender, EventArgs e)
        {
            SetSelectedValue(7.5f);
        }

        private void rdbMag_D_OnCheckedChanged(object sender, EventArgs e)
        {
            SetSelectedValue(15);
        }

        /// <summary>
        /// Finds the first list row whose parsed text exactly equals value times the rated current.
        /// With In = 20 and value 7.5, it looks for 150. If no row matches, the current selection
        /// is left unchanged.
        /// </summary>
        private void SetSelectedValue(float value)
        {
            for (int i = 0; i < lstMagnetic.Items.Count; i++)
            {
                float temp = Convert.ToSingle(lstMagnetic.Items[i]);
                if (temp == value * m_Breaker.In[m_Breaker.In_DI])
                {
                    lstMagnetic.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Keeps the radio buttons in step with a clicked row, but only when I3_Type is exactly 1.
        /// A row that is not 4, 7.5 or 15 times In changes no radio button.
        /// </summary>
        private void lstMagnetic_OnClick(object sender, EventArgs e)
        {
            if (m_Breaker.data2.I3_Type == 1)
            {   // In倍数
                if (lstMagnetic.SelectedIndex >= 0)
                {
                    float value = Convert.ToSingle(lstMagnetic.Items[lstMagnetic.SelectedIndex]);

                    if (value == 4 * m_Breaker.In[m_Breaker.In_DI])
                        rdbMag_B.Checked = true;
                    else if (value == 7.5f * m_Breaker.In[m_Breaker.In_DI])
                        rdbMag_C.Checked = true;
                    else if (value == 15 * m_Breaker.In[m_Breaker.In_DI])
                        rdbMag_D.Checked = true;
                }
            }
        }

        /// <summary>
        /// Writes every control back into m_Breaker and applies it, but leaves the dialog open. Set
        /// can be pressed several times before Close.
        /// </summary>
        private void btnSave_OnClick(object sender, EventArgs e)
        {
            m_bSavedState = true;
            switch (Main.DevData.langInfo)
            {
                case "Japanese":
                    m_Breaker.descJ = txtDesc.Text;
                    break;

                case "English":
                    m_Breaker.descE = txtDesc.Text;
                    break;

                case "Chinese":
                    m_Breaker.descC = txtDesc.Text;
                    break;

                default:
                    m_Breaker.descE = txtDesc.Text;
                    break;
            }
            // Text that does not parse as a number, such as an empty box or "abc", is stored as 0
            // rather than rejected.
            try { m_Breaker.rTo = Convert.ToSingle(txtTo.Text); } catch (Exception) { m_Breaker.rTo = 0; }
            try { m_Breaker.rFrom = Convert.ToSingle(txtFrom.Text); } catch (Exception) { m_Breaker.rFrom = 0; }
            m_Breaker.color = btnColor.BackColor;
            // If neither band radio button is checked, bandType keeps its previous value.
            if (rdbWide.Checked == true)
                m_Breaker.bandType = true;
            else if (rdbSmall.Checked == true)
                m_Breaker.bandType = false;

            // The flags are rebuilt from zero so that clearing a checkbox also clears its bit.
            m_Breaker.showType = 0;
            if (chkMaxView.Checked == true)
                m_Breaker.showType |= 0x1;
            if (chkMinView.Checked == true)
                m_Breaker.showType |= 0x2;

            // NumericUpDown holds a decimal, and Convert.ToInt32 rounds it to the nearest integer,
            // with halves going to the even number.
            m_Breaker.middleThick = Convert.ToInt32(nudMiddleThick.Value);
            // SelectedIndex is -1 when no row is selected. For breaker types 3 and 5 the lists are
            // hidden, so whatever index they hold is stored as it is.
            m_Breaker.data2.I1_DI = lstThermal.SelectedIndex;
            m_Breaker.data2.I3_DI = lstMagnetic.SelectedIndex;

            // The project is marked as changed and saving is enabled after the breaker is applied,
            // so the new values can be written to the project file.
            Main.ChangeBreakerProperty(m_Breaker);
            Main.m_Project.StateChanged = true;
            Main.EnableSaveProject();
        }

        /// <summary>
        /// Clears SavedState, but any earlier Set has already been applied through
        /// Main.ChangeBreakerProperty and stays in effect.
        /// </summary>
        private void btnCancel_OnClick(object sender, EventArgs e)
        {
            m_bSavedState = false;
            Close();
        }

        /// <summary>
        /// The chosen colour is held only as the button's background until Set copies it into
        /// m_Breaker.color.
        /// </summary>
        private void btnColor_OnClick(object sender, EventArgs e)
        {
            if (dlgColorSelect.ShowDialog() == DialogResult.OK)
            {
                btnColor.BackColor = dlgColorSelect.Color;
            }
        }

        /// <summary>
        /// Wide enables the maximum and minimum view checkboxes and disables the thickness box.
        /// This handler and rdbSmall_OnCheckedChanged both run as the pair toggles, and they leave
        /// the controls in the same state.
        /// </summary>
        private void rdbWide_OnCheckedChanged(object sender, EventArgs e)
        {
            if (rdbWide.Checked == true)
            {
                chkMinView.Enabled = true;
                chkMaxView.Enabled = true;
                nudMiddleThick.Enabled = false;
            }
            else
            {
                chkMinView.Enabled = false;
                chkMaxView.Enabled = false;
                nudMiddleThick.Enabled = true;
            }
        }

        private void rdbSmall_OnCheckedChanged(object sender, EventArgs e)
        {
            if (rdbSmall.Checked == true)
            {
                chkMinView.Enabled = false;
                chkMaxView.Enabled = false;
                nudMiddleThick.Enabled = true;
            }
            else
            {
                chkMinView.Enabled = true;
                chkMaxView.Enabled = true;
                nudMiddleThick.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grbColor = new System.Windows.Forms.GroupBox();
            this.btnColor = new System.Windows.Forms.Button();
            this.grbReflection = new System.Windows.Forms.GroupBox();
            this.lblFrom_1 = new System.Windows.Forms.Label();
            this.lblTo_1 = new System.Windows.Forms.Label();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.grbRatedCurrent = new System.Windows.Forms.GroupBox();
            this.lblRatedCurrent = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.grbThermal = new System.Windows.Forms.GroupBox();
            this.lstThermal = new System.Windows.Forms.ListBox();
            this.grbMagnetic = new System.Windows.Forms.GroupBox();
            this.lstMagnetic = new System.Windows.Forms.ListBox();
            this.rdbMag_D = new System.Windows.Forms.RadioButton();
            this.rdbMag_C = new System.Windows.Forms.RadioButton();
            this.rdbMag_B = new System.Windows.Forms.RadioButton();
            this.dlgColorSelect = new System.Windows.Forms.ColorDialog();
            this.grbBandType = new System.Windows.Forms.GroupBox();
            this.nudMiddleThick = new System.Windows.Forms.NumericUpDown();
            this.chkMinView = new System.Windows.Forms.CheckBox();
            this.chkMaxView = new System.Windows.Forms.CheckBox();
            this.rdbSmall = new System.Windows.Forms.RadioButton();
            this.rdbWide = new System.Windows.Forms.RadioButton();
            this.grbAnnot = new System.Windows.Forms.GroupBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.grbColor.SuspendLayout();
            this.grbReflection.SuspendLayout();
            this.grbRatedCurrent.SuspendLayout();
            this.grbThermal.SuspendLayout();
            this.grbMagnetic.SuspendLayout();
            this.grbBandType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMiddleThick)).BeginInit();
            this.grbAnnot.SuspendLayout();
            this.SuspendLayout();
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(352, 442);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 41;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
            //
            // btnSave
            //
            this.btnSave.Location = new System.Drawing.Point(240, 442);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "設 定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_OnClick);
            //
            // grbColor
            //
            this.grbColor.Controls.Add(this.btnColor);
            this.grbColor.Location = new System.Drawing.Point(143, 89);
            this.grbColor.Name = "grbColor";
            this.grbColor.Size = new System.Drawing.Size(100, 98);
            this.grbColor.TabIndex = 45;
            this.grbColor.TabStop = false;
            this.grbColor.Text = "Color";
            //
            // btnColor
            //
            this.btnColor.Location = new System.Drawing.Point(19, 21);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(68, 64);
            this.btnColor.TabIndex = 7;
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.btnColor_OnClick);
            //
            // grbReflection
            //
            this.grbReflection.Controls.Add(this.lblFrom_1);
            this.grbReflection.Controls.Add(this.lblTo_1);
            this.grbReflection.Controls.Add(this.txtFrom);
            this.grbReflection.Controls.Add(this.txtTo);
            this.grbReflection.Controls.Add(this.lblFrom);
            this.grbReflection.Controls.Add(this.lblTo);
            this.grbReflection.Location = new System.Drawing.Point(9, 89);
            this.grbReflection.Name = "grbReflection";
            this.grbReflection.Size = new System.Drawing.Size(130, 98);
            this.grbReflection.TabIndex = 44;
            this.grbReflection.TabStop = false;
            this.grbReflection.Text = "Reflection";
            //
            // lblFrom_1
            //
            this.lblFrom_1.AutoSize = true;
            this.lblFrom_1.Location = new System.Drawing.Point(98, 29);
            this.lblFrom_1.Name = "lblFrom_1";
            this.lblFrom_1.Size = new System.Drawing.Size(13, 12);
            this.lblFrom_1.TabIndex = 36;
            this.lblFrom_1.Text = "V";
            //
            // lblTo_1
            //
            this.lblTo_1.AutoSize = true;
            this.lblTo_1.Location = new System.Drawing.Point(98, 63);
            this.lblTo_1.Name = "lblTo_1";
            this.lblTo_1.Size = new System.Drawing.Size(13, 12);
            this.lblTo_1.TabIndex = 38;
            this.lblTo_1.Text = "V";
            //
            // txtFrom
            //
            this.txtFrom.Location = new System.Drawing.Point(52, 25);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(45, 19);
            this.txtFrom.TabIndex = 5;
            //
            // txtTo
            //
            this.txtTo.Location = new System.Drawing.Point(52, 59);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(45, 19);
            this.txtTo.TabIndex = 6;
            //
            // lblFrom
            //
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(9, 27);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(31, 12);
            this.lblFrom.TabIndex = 35;
            this.lblFrom.Text = "From";
            //
            // lblTo
            //
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(10, 61);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(18, 12);
            this.lblTo.TabIndex = 37;
            this.lblTo.Text = "To";
            //
            // grbRatedCurrent
            //
            this.grbRatedCurrent.Controls.Add(this.lblRatedCurrent);
            this.grbRatedCurrent.Location = new System.Drawing.Point(9, 33);
            this.grbRatedCurrent.Name = "grbRatedCurrent";
            this.grbRatedCurrent.Size = new System.Drawing.Size(153, 49);
            this.grbRatedCurrent.TabIndex = 43;
            this.grbRatedCurrent.TabStop = false;
            this.grbRatedCurrent.Text = "Normal Rating";
            //
            // lblRatedCurrent
            //
            this.lblRatedCurrent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRatedCurrent.Location = new System.Drawing.Point(36, 20);
            this.lblRatedCurrent.Name = "lblRatedCurrent";
            this.lblRatedCurrent.Size = new System.Drawing.Size(71, 18);
            this.lblRatedCurrent.TabIndex = 32;
            this.lblRatedCurrent.Text = "100";
            //
            // lblTitle
            //
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Green;
            this.lblTitle.Location = new System.Drawing.Point(21, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(420, 21);
            this.lblTitle.TabIndex = 42;
            this.lblTitle.Text = "AME-LS-1";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // grbThermal
            //
            this.grbThermal.Controls.Add(this.lstThermal);
            this.grbThermal.Location = new System.Drawing.Point(10, 196);
            this.grbThermal.Name = "grbThermal";
            this.grbThermal.Size = new System.Drawing.Size(225, 231);
            this.grbThermal.TabIndex = 48;
            this.grbThermal.TabStop = false;
            this.grbThermal.Text = "Thermal";
            //
            // lstThermal
            //
            this.lstThermal.FormattingEnabled = true;
            this.lstThermal.ItemHeight = 12;
            this.lstThermal.Location = new System.Drawing.Point(20, 34);
            this.lstThermal.Name = "lstThermal";
            this.lstThermal.Size = new System.Drawing.Size(194, 184);
            this.lstThermal.TabIndex = 0;
            //
            // grbMagnetic
            //
            this.grbMagnetic.Controls.Add(this.lstMagnetic);
            this.grbMagnetic.Controls.Add(this.rdbMag_D);
            this.grbMagnetic.Controls.Add(this.rdbMag_C);
            this.grbMagnetic.Controls.Add(this.rdbMag_B);
            this.grbMagnetic.Location = new System.Drawing.Point(241, 196);
            this.grbMagnetic.Name = "grbMagnetic";
            this.grbMagnetic.Size = new System.Drawing.Size(211, 231);
            this.grbMagnetic.TabIndex = 49;
            this.grbMagnetic.TabStop = false;
            this.grbMagnetic.Text = "Magnetic";
            //
            // lstMagnetic
            //
            this.lstMagnetic.FormattingEnabled = true;
            this.lstMagnetic.ItemHeight = 12;
            this.lstMagnetic.Location = new System.Drawing.Point(20, 93);
            this.lstMagnetic.Name = "lstMagnetic";
            this.lstMagnetic.Size = new System.Drawing.Size(128, 124);
            this.lstMagnetic.TabIndex = 3;
            this.lstMagnetic.Click += new System.EventHandler(this.lstMagnetic_OnClick);
            //
            // rdbMag_D
            //
            this.rdbMag_D.AutoSize = true;
            this.rdbMag_D.Location = new System.Drawing.Point(21, 66);
            this.rdbMag_D.Name = "rdbMag_D";
            this.rdbMag_D.Size = new System.Drawing.Size(75, 16);
            this.rdbMag_D.TabIndex = 2;
            this.rdbMag_D.TabStop = true;
            this.rdbMag_D.Text = "D (15.0倍)";
            this.rdbMag_D.UseVisualStyleBackColor = true;
            this.rdbMag_D.CheckedChanged += new System.EventHandler(this.rdbMag_D_OnCheckedChanged);
            //
            // rdbMag_C
            //
            this.rdbMag_C.AutoSize = true;
            this.rdbMag_C.Location = new System.Drawing.Point(21, 45);
            this.rdbMag_C.Name = "rdbMag_C";
            this.rdbMag_C.Size = new System.Drawing.Size(69, 16);
            this.rdbMag_C.TabIndex = 1;
            this.rdbMag_C.TabStop = true;
            this.rdbMag_C.Text = "C (7.5倍)";
            this.rdbMag_C.UseVisualStyleBackColor = true;
            this.rdbMag_C.CheckedChanged += new System.EventHandler(this.rdbMag_C_OnCheckedChanged);
            //
            // rdbMag_B
            //
            this.rdbMag_B.AutoSize = true;
            this.rdbMag_B.Location = new System.Drawing.Point(21, 24);
            this.rdbMag_B.Name = "rdbMag_B";
            this.rdbMag_B.Size = new System.Drawing.Size(69, 16);
            this.rdbMag_B.TabIndex = 0;
            this.rdbMag_B.TabStop = true;
            this.rdbMag_B.Text = "B (4.0倍)";
            this.rdbMag_B.UseVisualStyleBackColor = true;
            this.rdbMag_B.CheckedChanged += new System.EventHandler(this.rdbMag_B_OnCheckedChanged);
            //
            // grbBandType
            //
            this.grbBandType.Controls.Add(this.nudMiddleThick);
            this.grbBandType.Controls.Add(this.chkMinView);
            this.grbBandType.Controls.Add(this.chkMaxView);
            this.grbBandType.Controls.Add(this.rdbSmall);
            this.grbBandType.Controls.Add(this.rdbWide);
            this.grbBandType.Location = new System.Drawing.Point(247, 89);
            this.grbBandType.Name = "grbBandType";
            this.grbBandType.Size = new System.Drawing.Size(205, 98);
            this.grbBandType.TabIndex = 50;
            this.grbBandType.TabStop = false;
            this.grbBandType.Text = "Band Type";
            //
            // nudMiddleThick
            //
            this.nudMiddleThick.Location = new System.Drawing.Point(134, 66);
            this.nudMiddleThick.Name = "nudMiddleThick";
            this.nudMiddleThick.Size = new System.Drawing.Size(65, 19);
            this.nudMiddleThick.TabIndex = 14;
            //
            // chkMinView
            //
            this.chkMinView.AutoSize = true;
            this.chkMinView.Location = new System.Drawing.Point(134, 41);
            this.chkMinView.Name = "chkMinView";
            this.chkMinView.Size = new System.Drawing.Size(60, 16);
            this.chkMinView.TabIndex = 13;
            this.chkMinView.Text = "最小側";
            this.chkMinView.UseVisualStyleBackColor = true;
            //
            // chkMaxView
            //
            this.chkMaxView.AutoSize = true;
            this.chkMaxView.Location = new System.Drawing.Point(134, 17);
            this.chkMaxView.Name = "chkMaxView";
            this.chkMaxView.Size = new System.Drawing.Size(60, 16);
            this.chkMaxView.TabIndex = 12;
            this.chkMaxView.Text = "最大側";
            this.chkMaxView.UseVisualStyleBackColor = true;
            //
            // rdbSmall
            //
            this.rdbSmall.AutoSize = true;
            this.rdbSmall.Location = new System.Drawing.Point(6, 68);
            this.rdbSmall.Name = "rdbSmall";
            this.rdbSmall.Size = new System.Drawing.Size(45, 16);
            this.rdbSmall.TabIndex = 9;
            this.rdbSmall.TabStop = true;
            this.rdbSmall.Text = "狭い";
            this.rdbSmall.UseVisualStyleBackColor = true;
            this.rdbSmall.CheckedChanged += new System.EventHandler(this.rdbSmall_OnCheckedChanged);
            //
            // rdbWide
            //
            this.rdbWide.AutoSize = true;
            this.rdbWide.Location = new System.Drawing.Point(6, 18);
            this.rdbWide.Name = "rdbWide";
            this.rdbWide.Size = new System.Drawing.Size(45, 16);
            this.rdbWide.TabIndex = 8;
            this.rdbWide.TabStop = true;
            this.rdbWide.Text = "広い";
            this.rdbWide.UseVisualStyleBackColor = true;
            this.rdbWide.CheckedChanged += new System.EventHandler(this.rdbWide_OnCheckedChanged);
            //
            // grbAnnot
            //
            this.grbAnnot.Controls.Add(this.txtDesc);
            this.grbAnnot.Location = new System.Drawing.Point(168, 34);
            this.grbAnnot.Name = "grbAnnot";
            this.grbAnnot.Size = new System.Drawing.Size(284, 49);
            this.grbAnnot.TabIndex = 51;
            this.grbAnnot.TabStop = false;
            this.grbAnnot.Text = "Annotation";
            //
            // txtDesc
            //
            this.txtDesc.Location = new System.Drawing.Point(14, 20);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(264, 19);
            this.txtDesc.TabIndex = 48;
            //
            // frmProperty_Magnetic
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 495);
            this.Controls.Add(this.grbAnnot);
            this.Controls.Add(this.grbBandType);
            this.Controls.Add(this.grbMagnetic);
            this.Controls.Add(this.grbThermal);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbColor);
            this.Controls.Add(this.grbReflection);
            this.Controls.Add(this.grbRatedCurrent);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProperty_Magnetic";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Electronic Device";
            this.grbColor.ResumeLayout(false);
            this.grbReflection.ResumeLayout(false);
            this.grbReflection.PerformLayout();
            this.grbRatedCurrent.ResumeLayout(false);
            this.grbThermal.ResumeLayout(false);
            this.grbMagnetic.ResumeLayout(false);
            this.grbMagnetic.PerformLayout();
            this.grbBandType.ResumeLayout(false);
            this.grbBandType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMiddleThick)).EndInit();
            this.grbAnnot.ResumeLayout(false);
            this.grbAnnot.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
