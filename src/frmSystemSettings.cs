/*
 * Edits device-wide settings in a fixed-size modal form: default colors for six device types, a
 * default voltage, the horizontal and vertical DXF output decade sizes, the time and current range
 * limits, the UI language and a password. The constructor builds the controls, fills m_devData
 * from the caller's data through clone, copies its values into the controls, and then replaces the
 * designer's Japanese texts with resource strings. Color buttons hold their color as BackColor
 * until Save, which parses all seven text boxes back into m_devData, sets SavedState and closes;
 * Cancel clears SavedState and closes. A language change is pushed to Main at once, apart from
 * Save or Cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Temcurve
{
    public class frmSystemSettings : Form
    {
        #region Windows Designer generated code

        /// <summary>
        /// No component is ever added to this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private GroupBox grbEtc;
        private TextBox txtDefVoltage;
        private Label lblDefVoltage;
        private Button btnSave;
        private Button btnCancel;
        private TextBox txtTimeDecade;
        private TextBox txtCurrentDecade;
        private GroupBox grbSetColor;
        private Button btnElecAMCCB;
        private Label lblElecAMCCB;
        private Button btnTherMCCB;
        private Label lblTherMCCB;
        private Button btnMCB;
        private Label lblMCB;
        private Button btnRelay;
        private Label lblRelay;
        private Button btnFuse;
        private Label lblFuse;
        private GroupBox grbArea;
        private TextBox txtMaxCurrent;
        private TextBox txtMaxTime;
        private TextBox txtMinCurrent;
        private Label lblCurrent;
        private TextBox txtMinTime;
        private Label lblTime;
        private Label lblMax;
        private Label lblMin;
        private Label lblDecade;
        private Label lblTimeDecade;
        private Label lblCurrentDecade;
        /// <summary>
        /// One ColorDialog is shared by all six color buttons and its Color is never preset, so it
        /// opens on the color last picked for any button, not on the clicked button's current
        /// color.
        /// </summary>
        private ColorDialog dlgColorSelect;
        /// <summary>
        /// label1, label2 and label3 are unit captions: label1 and label2 read "mm" beside the two
        /// decade boxes, and label3 reads "V" beside the voltage box.
        /// </summary>
        private Label label2;
        private Label label1;
        private Label lblLanguage;
        private ComboBox cmbLanguage;
        private Button btnPassword;
        private Label label3;
        private Button btnGT;
        private Label lblGT;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds three group boxes: colors on the left; voltage, decade, language and password on
        /// the right; and the time and current range below, plus Save and Cancel. Layout is
        /// suspended on each container while children are added and resumed at the end, so
        /// positions are computed once. The click and SelectedIndexChanged handlers are wired here,
        /// so they already exist when InitializeControls sets the combo box.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbEtc = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPassword = new System.Windows.Forms.Button();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTimeDecade = new System.Windows.Forms.Label();
            this.lblCurrentDecade = new System.Windows.Forms.Label();
            this.lblDecade = new System.Windows.Forms.Label();
            this.txtTimeDecade = new System.Windows.Forms.TextBox();
            this.txtCurrentDecade = new System.Windows.Forms.TextBox();
            this.txtDefVoltage = new System.Windows.Forms.TextBox();
            this.lblDefVoltage = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbSetColor = new System.Windows.Forms.GroupBox();
            this.btnGT = new System.Windows.Forms.Button();
            this.lblGT = new System.Windows.Forms.Label();
            this.btnRelay = new System.Windows.Forms.Button();
            this.lblRelay = new System.Windows.Forms.Label();
            this.btnFuse = new System.Windows.Forms.Button();
            this.lblFuse = new System.Windows.Forms.Label();
            this.btnMCB = new System.Windows.Forms.Button();
            this.lblMCB = new System.Windows.Forms.Label();
            this.btnTherMCCB = new System.Windows.Forms.Button();
            this.lblTherMCCB = new System.Windows.Forms.Label();
            this.btnElecAMCCB = new System.Windows.Forms.Button();
            this.lblElecAMCCB = new System.Windows.Forms.Label();
            this.grbArea = new System.Windows.Forms.GroupBox();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.txtMaxCurrent = new System.Windows.Forms.TextBox();
            this.txtMaxTime = new System.Windows.Forms.TextBox();
            this.txtMinCurrent = new System.Windows.Forms.TextBox();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.txtMinTime = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.dlgColorSelect = new System.Windows.Forms.ColorDialog();
            this.grbEtc.SuspendLayout();
            this.grbSetColor.SuspendLayout();
            this.grbArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbEtc
            // 
            this.grbEtc.Controls.Add(this.label3);
            this.grbEtc.Controls.Add(this.btnPassword);
            this.grbEtc.Controls.Add(this.cmbLanguage);
            this.grbEtc.Controls.Add(this.lblLanguage);
            this.grbEtc.Controls.Add(this.label2);
            this.grbEtc.Controls.Add(this.label1);
            this.grbEtc.Controls.Add(this.lblTimeDecade);
            this.grbEtc.Controls.Add(this.lblCurrentDecade);
            this.grbEtc.Controls.Add(this.lblDecade);
            this.grbEtc.Controls.Add(this.txtTimeDecade);
            this.grbEtc.Controls.Add(this.txtCurrentDecade);
            this.grbEtc.Controls.Add(this.txtDefVoltage);
            this.grbEtc.Controls.Add(this.lblDefVoltage);
            this.grbEtc.Location = new System.Drawing.Point(362, 16);
            this.grbEtc.Name = "grbEtc";
            this.grbEtc.Size = new System.Drawing.Size(194, 199);
            this.grbEtc.TabIndex = 21;
            this.grbEtc.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(160, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "V";
            // 
            // btnPassword
            // 
            this.btnPassword.Location = new System.Drawing.Point(78, 163);
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.Size = new System.Drawing.Size(95, 22);
            this.btnPassword.TabIndex = 31;
            this.btnPassword.Text = "変更";
            this.btnPassword.UseVisualStyleBackColor = true;
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_OnClick);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(78, 132);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(95, 21);
            this.cmbLanguage.TabIndex = 29;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_OnSelectedIndexChanged);
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(13, 135);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(59, 13);
            this.lblLanguage.TabIndex = 28;
            this.lblLanguage.Text = "言語設定";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "mm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(160, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "mm";
            // 
            // lblTimeDecade
            // 
            this.lblTimeDecade.Location = new System.Drawing.Point(19, 101);
            this.lblTimeDecade.Name = "lblTimeDecade";
            this.lblTimeDecade.Size = new System.Drawing.Size(76, 16);
            this.lblTimeDecade.TabIndex = 25;
            this.lblTimeDecade.Text = "縦";
            this.lblTimeDecade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrentDecade
            // 
            this.lblCurrentDecade.Location = new System.Drawing.Point(19, 68);
            this.lblCurrentDecade.Name = "lblCurrentDecade";
            this.lblCurrentDecade.Size = new System.Drawing.Size(76, 16);
            this.lblCurrentDecade.TabIndex = 24;
            this.lblCurrentDecade.Text = "横";
            this.lblCurrentDecade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDecade
            // 
            this.lblDecade.AutoSize = true;
            this.lblDecade.Location = new System.Drawing.Point(13, 46);
            this.lblDecade.Name = "lblDecade";
            this.lblDecade.Size = new System.Drawing.Size(104, 13);
            this.lblDecade.TabIndex = 23;
            this.lblDecade.Text = "DXF出力ディケード";
            // 
            // txtTimeDecade
            // 
            this.txtTimeDecade.Location = new System.Drawing.Point(107, 101);
            this.txtTimeDecade.Name = "txtTimeDecade";
            this.txtTimeDecade.Size = new System.Drawing.Size(52, 20);
            this.txtTimeDecade.TabIndex = 8;
            // 
            // txtCurrentDecade
            // 
            this.txtCurrentDecade.Location = new System.Drawing.Point(107, 68);
            this.txtCurrentDecade.Name = "txtCurrentDecade";
            this.txtCurrentDecade.Size = new System.Drawing.Size(52, 20);
            this.txtCurrentDecade.TabIndex = 7;
            // 
            // txtDefVoltage
            // 
            this.txtDefVoltage.Location = new System.Drawing.Point(107, 15);
            this.txtDefVoltage.Name = "txtDefVoltage";
            this.txtDefVoltage.Size = new System.Drawing.Size(52, 20);
            this.txtDefVoltage.TabIndex = 6;
            // 
            // lblDefVoltage
            // 
            this.lblDefVoltage.Location = new System.Drawing.Point(3, 15);
            this.lblDefVoltage.Name = "lblDefVoltage";
            this.lblDefVoltage.Size = new System.Drawing.Size(92, 20);
            this.lblDefVoltage.TabIndex = 22;
            this.lblDefVoltage.Text = "標準電圧";
            this.lblDefVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(358, 332);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 30);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "設 定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_OnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(460, 332);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 30);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
            // 
            // grbSetColor
            // 
            this.grbSetColor.Controls.Add(this.btnGT);
            this.grbSetColor.Controls.Add(this.lblGT);
            this.grbSetColor.Controls.Add(this.btnRelay);
            this.grbSetColor.Controls.Add(this.lblRelay);
            this.grbSetColor.Controls.Add(this.btnFuse);
            this.grbSetColor.Controls.Add(this.lblFuse);
            this.grbSetColor.Controls.Add(this.btnMCB);
            this.grbSetColor.Controls.Add(this.lblMCB);
            this.grbSetColor.Controls.Add(this.btnTherMCCB);
            this.grbSetColor.Controls.Add(this.lblTherMCCB);
            this.grbSetColor.Controls.Add(this.btnElecAMCCB);
            this.grbSetColor.Controls.Add(this.lblElecAMCCB);
            this.grbSetColor.Location = new System.Drawing.Point(12, 12);
            this.grbSetColor.Name = "grbSetColor";
            this.grbSetColor.Size = new System.Drawing.Size(342, 199);
            this.grbSetColor.TabIndex = 15;
            this.grbSetColor.TabStop = false;
            this.grbSetColor.Text = "遮断器標準色設定";
            // 
            // btnGT
            // 
            this.btnGT.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGT.Location = new System.Drawing.Point(306, 165);
            this.btnGT.Name = "btnGT";
            this.btnGT.Size = new System.Drawing.Size(20, 20);
            this.btnGT.TabIndex = 21;
            this.btnGT.UseVisualStyleBackColor = true;
            this.btnGT.Click += new System.EventHandler(this.btnGT_OnClick);
            // 
            // lblGT
            // 
            this.lblGT.AutoSize = true;
            this.lblGT.Location = new System.Drawing.Point(17, 170);
            this.lblGT.Name = "lblGT";
            this.lblGT.Size = new System.Drawing.Size(139, 13);
            this.lblGT.TabIndex = 22;
            this.lblGT.Text = "Generator Transformer";
            // 
            // btnRelay
            // 
            this.btnRelay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRelay.Location = new System.Drawing.Point(306, 135);
            this.btnRelay.Name = "btnRelay";
            this.btnRelay.Size = new System.Drawing.Size(20, 20);
            this.btnRelay.TabIndex = 5;
            this.btnRelay.UseVisualStyleBackColor = true;
            this.btnRelay.Click += new System.EventHandler(this.btnRelay_OnClick);
            // 
            // lblRelay
            // 
            this.lblRelay.AutoSize = true;
            this.lblRelay.Location = new System.Drawing.Point(17, 140);
            this.lblRelay.Name = "lblRelay";
            this.lblRelay.Size = new System.Drawing.Size(37, 13);
            this.lblRelay.TabIndex = 20;
            this.lblRelay.Text = "Relay";
            // 
            // btnFuse
            // 
            this.btnFuse.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFuse.Location = new System.Drawing.Point(306, 105);
            this.btnFuse.Name = "btnFuse";
            this.btnFuse.Size = new System.Drawing.Size(20, 20);
            this.btnFuse.TabIndex = 4;
            this.btnFuse.UseVisualStyleBackColor = true;
            this.btnFuse.Click += new System.EventHandler(this.btnFuse_OnClick);
            // 
            // lblFuse
            // 
            this.lblFuse.AutoSize = true;
            this.lblFuse.Location = new System.Drawing.Point(17, 110);
            this.lblFuse.Name = "lblFuse";
            this.lblFuse.Size = new System.Drawing.Size(34, 13);
            this.lblFuse.TabIndex = 19;
            this.lblFuse.Text = "Fuse";
            // 
            // btnMCB
            // 
            this.btnMCB.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnMCB.Location = new System.Drawing.Point(306, 75);
            this.btnMCB.Name = "btnMCB";
            this.btnMCB.Size = new System.Drawing.Size(20, 20);
            this.btnMCB.TabIndex = 3;
            this.btnMCB.UseVisualStyleBackColor = true;
            this.btnMCB.Click += new System.EventHandler(this.btnMCB_OnClick);
            // 
            // lblMCB
            // 
            this.lblMCB.AutoSize = true;
            this.lblMCB.Location = new System.Drawing.Point(17, 80);
            this.lblMCB.Name = "lblMCB";
            this.lblMCB.Size = new System.Drawing.Size(34, 13);
            this.lblMCB.TabIndex = 18;
            this.lblMCB.Text = "MCB";
            // 
            // btnTherMCCB
            // 
            this.btnTherMCCB.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTherMCCB.Location = new System.Drawing.Point(306, 45);
            this.btnTherMCCB.Name = "btnTherMCCB";
            this.btnTherMCCB.Size = new System.Drawing.Size(20, 20);
            this.btnTherMCCB.TabIndex = 2;
            this.btnTherMCCB.UseVisualStyleBackColor = true;
            this.btnTherMCCB.Click += new System.EventHandler(this.btnTherMCCB_OnClick);
            // 
            // lblTherMCCB
            // 
            this.lblTherMCCB.AutoSize = true;
            this.lblTherMCCB.Location = new System.Drawing.Point(17, 50);
            this.lblTherMCCB.Name = "lblTherMCCB";
            this.lblTherMCCB.Size = new System.Drawing.Size(163, 13);
            this.lblTherMCCB.TabIndex = 17;
            this.lblTherMCCB.Text = "Thermal Magenetic (MCCB)";
            // 
            // btnElecAMCCB
            // 
            this.btnElecAMCCB.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnElecAMCCB.Location = new System.Drawing.Point(306, 15);
            this.btnElecAMCCB.Name = "btnElecAMCCB";
            this.btnElecAMCCB.Size = new System.Drawing.Size(20, 20);
            this.btnElecAMCCB.TabIndex = 1;
            this.btnElecAMCCB.UseVisualStyleBackColor = true;
            this.btnElecAMCCB.Click += new System.EventHandler(this.btnElecAMCCB_OnClick);
            // 
            // lblElecAMCCB
            // 
            this.lblElecAMCCB.AutoSize = true;
            this.lblElecAMCCB.Location = new System.Drawing.Point(17, 20);
            this.lblElecAMCCB.Name = "lblElecAMCCB";
            this.lblElecAMCCB.Size = new System.Drawing.Size(145, 13);
            this.lblElecAMCCB.TabIndex = 16;
            this.lblElecAMCCB.Text = "Electronic (ACB+MCCB)";
            // 
            // grbArea
            // 
            this.grbArea.Controls.Add(this.lblMax);
            this.grbArea.Controls.Add(this.lblMin);
            this.grbArea.Controls.Add(this.txtMaxCurrent);
            this.grbArea.Controls.Add(this.txtMaxTime);
            this.grbArea.Controls.Add(this.txtMinCurrent);
            this.grbArea.Controls.Add(this.lblCurrent);
            this.grbArea.Controls.Add(this.txtMinTime);
            this.grbArea.Controls.Add(this.lblTime);
            this.grbArea.Location = new System.Drawing.Point(12, 221);
            this.grbArea.Name = "grbArea";
            this.grbArea.Size = new System.Drawing.Size(544, 100);
            this.grbArea.TabIndex = 28;
            this.grbArea.TabStop = false;
            this.grbArea.Text = "区間設定";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(336, 16);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(46, 13);
            this.lblMax.TabIndex = 30;
            this.lblMax.Text = "最大値";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(187, 16);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(46, 13);
            this.lblMin.TabIndex = 29;
            this.lblMin.Text = "最小値";
            // 
            // txtMaxCurrent
            // 
            this.txtMaxCurrent.Location = new System.Drawing.Point(296, 68);
            this.txtMaxCurrent.Name = "txtMaxCurrent";
            this.txtMaxCurrent.Size = new System.Drawing.Size(123, 20);
            this.txtMaxCurrent.TabIndex = 12;
            // 
            // txtMaxTime
            // 
            this.txtMaxTime.Location = new System.Drawing.Point(296, 39);
            this.txtMaxTime.Name = "txtMaxTime";
            this.txtMaxTime.Size = new System.Drawing.Size(123, 20);
            this.txtMaxTime.TabIndex = 10;
            // 
            // txtMinCurrent
            // 
            this.txtMinCurrent.Location = new System.Drawing.Point(147, 68);
            this.txtMinCurrent.Name = "txtMinCurrent";
            this.txtMinCurrent.Size = new System.Drawing.Size(123, 20);
            this.txtMinCurrent.TabIndex = 11;
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Location = new System.Drawing.Point(17, 71);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(66, 13);
            this.lblCurrent.TabIndex = 32;
            this.lblCurrent.Text = "電流軸 (A)";
            // 
            // txtMinTime
            // 
            this.txtMinTime.Location = new System.Drawing.Point(147, 39);
            this.txtMinTime.Name = "txtMinTime";
            this.txtMinTime.Size = new System.Drawing.Size(123, 20);
            this.txtMinTime.TabIndex = 9;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(17, 42);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(78, 13);
            this.lblTime.TabIndex = 31;
            this.lblTime.Text = "時間軸 (sec)";
            // 
            // frmSystemSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 374);
            this.Controls.Add(this.grbArea);
            this.Controls.Add(this.grbSetColor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbEtc);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSystemSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "システム設定";
            this.grbEtc.ResumeLayout(false);
            this.grbEtc.PerformLayout();
            this.grbSetColor.ResumeLayout(false);
            this.grbSetColor.PerformLayout();
            this.grbArea.ResumeLayout(false);
            this.grbArea.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Starts false and is set only by Save (true) and Cancel (false), so closing through the
        /// title bar reports the dialog as not saved.
        /// </summary>
        private bool m_bSavedState;
        public bool SavedState
        {
            get { return m_bSavedState; }
        }
        /// <summary>
        /// Still null while the constructor runs, because the caller can only assign it afterwards;
        /// the language handler tests it, so the SelectedIndex changes made in InitializeControls
        /// do not start a language switch.
        /// </summary>
        public Main MainObject = null;

        /// <summary>
        /// Working copy that the controls edit and Data exposes; only the constructor, Save and the
        /// password dialog write to it.
        /// </summary>
        private DeviceData m_devData;
        public DeviceData Data
        {
            get { return m_devData; }
        }

        /// <summary>
        /// Order matters: the controls must exist before InitializeControls writes to them, and
        /// InitializeControlNames runs last so the resource texts and dialog font replace the
        /// designer defaults.
        /// </summary>
        public frmSystemSettings(DeviceData devData)
        {
            this.InitializeComponent();

            // Fills m_devData by calling clone on the field with the caller's data; every later
            // edit in this form goes to m_devData.
            m_devData.clone(devData);

            this.InitializeControls();
            this.InitializeControlNames();
        }

        /// <summary>
        /// Copies m_devData into the controls: colors become button BackColor, numbers go in as
        /// ToString text, and the language becomes the combo index.
        /// </summary>
        private void InitializeControls()
        {
            // 色登録
            this.btnElecAMCCB.BackColor = m_devData.clrElecAMCB;
            this.btnTherMCCB.BackColor = m_devData.clrTherMCCB;
            this.btnMCB.BackColor = m_devData.clrMCB;
            this.btnRelay.BackColor = m_devData.clrRelay;
            this.btnFuse.BackColor = m_devData.clrFuse;
            this.btnGT.BackColor = m_devData.clrGT;

            // フォーマット,出力
            this.txtDefVoltage.Text = m_devData.defVoltage.ToString();
            this.txtCurrentDecade.Text = m_devData.curDecade.ToString();
            this.txtTimeDecade.Text = m_devData.timeDecade.ToString();

            // レンジ
            this.txtMinCurrent.Text = m_devData.minCurrent.ToString();
            this.txtMaxCurrent.Text = m_devData.maxCurrent.ToString();
            this.txtMinTime.Text = m_devData.minTime.ToString();
            this.txtMaxTime.Text = m_devData.maxTime.ToString();

            // 言語設定コンボボックス初期化
            this.cmbLanguage.Items.Add("Japanese");
            // The order of these items fixes the index each language maps to in the switch below
            // and the string Save stores, so the list and the switch must change together.
            this.cmbLanguage.Items.Add("English");
            this.cmbLanguage.Items.Add("Chinese");
            this.cmbLanguage.Items.Add("Spanish");
            this.cmbLanguage.Items.Add("Italian");
            this.cmbLanguage.Items.Add("Russian");
            this.cmbLanguage.Items.Add("Swedish");
            // Index 0 is the fallback: a langInfo that matches no case reaches default and keeps
            // Japanese selected.
            this.cmbLanguage.SelectedIndex = 0;
            this.cmbLanguage.Enabled = true;

            // 言語情報設定
            switch (m_devData.langInfo)
            {
                // Each case selects the item with the same text, e.g. langInfo "Spanish" selects
                // index 3.
                case "Japanese":
                    this.cmbLanguage.SelectedIndex = 0;
                    break;
                case "English":
                    this.cmbLanguage.SelectedIndex = 1;
                    break;
                case "Chinese":
                    this.cmbLanguage.SelectedIndex = 2;
                    break;
                case "Spanish":
                    this.cmbLanguage.SelectedIndex = 3;
                    break;
                case "Italian":
                    this.cmbLanguage.SelectedIndex = 4;
                    break;
                case "Russian":
                    this.cmbLanguage.SelectedIndex = 5;
                    break;
                case "Swedish":
                    this.cmbLanguage.SelectedIndex = 6;
                    break;
                default:
                    break;
            }
        }

        // フォームのコントロールのテキストを初期化します
        private void InitializeControlNames()
        {
            // Runs at construction and again after each language change. A failure anywhere shows
            // the exception message, and any control not yet reached keeps its earlier text.
            try
            {
                // フォーム表示制御
                Main.SetDialogFont(this, Main.g_CurrentFontName);

                this.Text = Main.ResManager.GetString("SYSTEMSETTINGS_TITLE");
                this.grbSetColor.Text = Main.ResManager.GetString("SYSTEMSETTINGS_COLOR");
                this.lblElecAMCCB.Text = Main.ResManager.GetString("SYSTEMSETTINGS_ELECAMCCB");
                this.lblTherMCCB.Text = Main.ResManager.GetString("SYSTEMSETTINGS_THERMCCB");
                this.lblMCB.Text = Main.ResManager.GetString("SYSTEMSETTINGS_MCB");
                this.lblFuse.Text = Main.ResManager.GetString("SYSTEMSETTINGS_FUSE");
                this.lblRelay.Text = Main.ResManager.GetString("SYSTEMSETTINGS_RELAY");
                this.lblGT.Text = Main.ResManager.GetString("SYSTEMSETTINGS_GT");
                this.lblDefVoltage.Text = Main.ResManager.GetString("SYSTEMSETTINGS_DEFVOLTAGE");
                this.lblDecade.Text = Main.ResManager.GetString("SYSTEMSETTINGS_DXFDECADE");
                this.lblCurrentDecade.Text = Main.ResManager.GetString("SYSTEMSETTINGS_CURDECADE");
                this.lblTimeDecade.Text = Main.ResManager.GetString("SYSTEMSETTINGS_TIMEDECADE");
                this.grbArea.Text = Main.ResManager.GetString("SYSTEMSETTINGS_AREA");
                this.lblTime.Text = Main.ResManager.GetString("SYSTEMSETTINGS_TIME");
                this.lblCurrent.Text = Main.ResManager.GetString("SYSTEMSETTINGS_CURRENT");
                this.lblMin.Text = Main.ResManager.GetString("SYSTEMSETTINGS_MIN");
                this.lblMax.Text = Main.ResManager.GetString("SYSTEMSETTINGS_MAX");
                this.lblLanguage.Text = Main.ResManager.GetString("SYSTEMSETTINGS_LANGUAGE");
                this.btnSave.Text = Main.ResManager.GetString("BUTTON_SET");
                this.btnCancel.Text = Main.ResManager.GetString("BUTTON_CANCEL");
                this.btnPassword.Text = Main.ResManager.GetString("PASSWORD_PASS");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // イベントハンドラ
        private void btnSave_OnClick(System.Object sender, System.EventArgs e)
        {
            // Set before parsing; no bad input can stop the save, because each field is parsed
            // inside its own try and falls back to 0.
            m_bSavedState = true;

            // 色情報再登録
            m_devData.clrElecAMCB = this.btnElecAMCCB.BackColor;
            m_devData.clrTherMCCB = this.btnTherMCCB.BackColor;
            m_devData.clrMCB = this.btnMCB.BackColor;
            m_devData.clrRelay = this.btnRelay.BackColor;
            m_devData.clrFuse = this.btnFuse.BackColor;
            m_devData.clrGT = this.btnGT.BackColor;

            // フォーマット設定
            try
            {
                // Empty text and text Convert.ToSingle rejects both store 0, e.g. "12a" gives 0.
                // Parsing uses the current culture's number format, so "1,5" and "1.5" may read
                // differently. The other six fields follow the same rule.
                if (this.txtDefVoltage.Text == "")
                {
                    m_devData.defVoltage = 0F;
                }
                else
                {
                    m_devData.defVoltage = Convert.ToSingle(this.txtDefVoltage.Text);
                }
            }
            catch (Exception)
            {
                m_devData.defVoltage = 0F;
            }

            try
            {
                if (this.txtCurrentDecade.Text == "")
                {
                    m_devData.curDecade = 0F;
                }
                else
                {
                    m_devData.curDecade = Convert.ToSingle(this.txtCurrentDecade.Text);
                }
            }
            catch (Exception)
            {
                m_devData.curDecade = 0F;
            }

            try
            {
                if (this.txtTimeDecade.Text == "")
                {
                    m_devData.timeDecade = 0F;
                }
                else
                {
                    m_devData.timeDecade = Convert.ToSingle(this.txtTimeDecade.Text);
                }
            }
            catch (Exception)
            {
                m_devData.timeDecade = 0F;
            }

            // 出力範囲区間 (時間軸)
            try
            {
                // Each range bound is parsed on its own, with no check against its partner.
                if (this.txtMinTime.Text == "")
                {
                    m_devData.minTime = 0F;
                }
                else
                {
                    m_devData.minTime = Convert.ToSingle(this.txtMinTime.Text);
                }
            }
            catch (Exception)
            {
                m_devData.minTime = 0F;
            }

            try
            {
                if (this.txtMaxTime.Text == "")
                {
                    m_devData.maxTime = 0F;
                }
                else
                {
                    m_devData.maxTime = Convert.ToSingle(this.txtMaxTime.Text);
                }
            }
            catch (Exception)
            {
                m_devData.maxTime = 0F;
            }

            // 出力範囲区間 (電流軸)
            try
            {
                if (this.txtMinCurrent.Text == "")
                {
                    m_devData.minCurrent = 0F;
                }
                else
                {
                    m_devData.minCurrent = Convert.ToSingle(this.txtMinCurrent.Text);
                }
            }
            catch (Exception)
            {
                m_devData.minCurrent = 0F;
            }

            try
            {
                if (this.txtMaxCurrent.Text == "")
                {
                    m_devData.maxCurrent = 0F;
                }
                else
                {
                    m_devData.maxCurrent = Convert.ToSingle(this.txtMaxCurrent.Text);
                }
            }
            catch (Exception)
            {
                m_devData.maxCurrent = 0F;
            }
            
            // 言語情報取得
            if (this.cmbLanguage.SelectedIndex >= 0)
            {
                // Stores the item's text, which is the same string the constructor's switch
                // matches when the dialog is next opened.
                m_devData.langInfo = this.cmbLanguage.Items[this.cmbLanguage.SelectedIndex].ToString();
            }
            else
            {
                // With no selection, Japanese is stored, matching index 0 in the combo list.
                m_devData.langInfo = "Japanese";
            }

            // m_devData stays on the form after Close so the caller can still read it through
            // Data.
            this.Close();
        }

        private void btnCancel_OnClick(System.Object sender, System.EventArgs e)
        {
            // Leaves m_devData as it is, including any password already set through the password
            // dialog; SavedState false is the only sign of a cancel.
            m_bSavedState = false;
            this.Close();
        }

        private void btnElecAMCCB_OnClick(System.Object sender, System.EventArgs e)
        {
            // Cancelling the color dialog keeps the button's existing color.
            if (this.dlgColorSelect.ShowDialog() == DialogResult.OK)
            {
                this.btnElecAMCCB.BackColor = this.dlgColorSelect.Color;
            }
        }

        private void btnTherMCCB_OnClick(System.Object sender, System.EventArgs e)
        {
            if (this.dlgColorSelect.ShowDialog() == DialogResult.OK)
            {
                this.btnTherMCCB.BackColor = this.dlgColorSelect.Color;
            }
        }

        private void btnMCB_OnClick(System.Object sender, System.EventArgs e)
        {
            if (this.dlgColorSelect.ShowDialog() == DialogResult.OK)
            {
                this.btnMCB.BackColor = this.dlgColorSelect.Color;
            }
        }

        private void btnFuse_OnClick(System.Object sender, System.EventArgs e)
        {
            if (this.dlgColorSelect.ShowDialog() == DialogResult.OK)
            {
                this.btnFuse.BackColor = this.dlgColorSelect.Color;
            }
        }

        private void btnRelay_OnClick(System.Object sender, System.EventArgs e)
        {
            if (this.dlgColorSelect.ShowDialog() == DialogResult.OK)
            {
                this.btnRelay.BackColor = this.dlgColorSelect.Color;
            }
        }

        private void btnGT_OnClick(System.Object sender, System.EventArgs e)
        {
            if (this.dlgColorSelect.ShowDialog() == DialogResult.OK)
            {
                this.btnGT.BackColor = this.dlgColorSelect.Color;
            }
        }

        private void btnPassword_OnClick(object sender, System.EventArgs e)
        {
            // Passes in the current password; only when that dialog reports SavedState is its Data
            // copied into m_devData.
            frmPassReg f = new frmPassReg(m_devData.password);
            f.ShowDialog();

            if (f.SavedState == true)
            {
                m_devData.password = f.Data;
            }
            // A form shown with ShowDialog is not disposed on close, so it is disposed here, after
            // its Data has been read.
            f.Dispose();
        }

        private void cmbLanguage_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Runs only when MainObject is set, which rules out the SelectedIndex assignments made
            // during construction.
            if(MainObject != null)
            {
                // Writes to Main.DevData, not m_devData, and MainObject applies it at once, so the
                // new language stays in effect even if this dialog is then cancelled;
                // InitializeControlNames then reloads this form's own texts in that language.
                Main.DevData.langInfo = this.cmbLanguage.Items[this.cmbLanguage.SelectedIndex].ToString();
                MainObject.ChangeLanguageSetting();

                // 初期化
                this.InitializeControlNames();
            }
        }
    }
}
