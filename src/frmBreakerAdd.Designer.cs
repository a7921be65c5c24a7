using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Data.SqlClient;

namespace Temcurve
{
    public partial class frmBreakerAdd : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer layout; pnlTr and pnlTr0 share one position, so only one should show.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkProperty4 = new System.Windows.Forms.CheckBox();
            this.chkLampProperty4 = new System.Windows.Forms.CheckBox();
            this.lblI4 = new System.Windows.Forms.Label();
            this.cmbI4 = new System.Windows.Forms.ComboBox();
            this.btnI4 = new System.Windows.Forms.Button();
            this.lblT4 = new System.Windows.Forms.Label();
            this.cmbT4 = new System.Windows.Forms.ComboBox();
            this.btnT4 = new System.Windows.Forms.Button();
            this.btnExpression4 = new System.Windows.Forms.Button();
            this.grbP1 = new System.Windows.Forms.GroupBox();
            this.pnlTr0 = new System.Windows.Forms.Panel();
            this.cmbTrp = new System.Windows.Forms.ComboBox();
            this.lblTrp = new System.Windows.Forms.Label();
            this.btnTrp = new System.Windows.Forms.Button();
            this.pnlTrp = new System.Windows.Forms.Panel();
            this.cmbTr0 = new System.Windows.Forms.ComboBox();
            this.lblTr0 = new System.Windows.Forms.Label();
            this.btnTr0 = new System.Windows.Forms.Button();
            this.pnlTr = new System.Windows.Forms.Panel();
            this.cmbT1 = new System.Windows.Forms.ComboBox();
            this.lblT1 = new System.Windows.Forms.Label();
            this.btnT1 = new System.Windows.Forms.Button();
            this.pnlIr1 = new System.Windows.Forms.Panel();
            this.lblIr1 = new System.Windows.Forms.Label();
            this.cmbIr1 = new System.Windows.Forms.ComboBox();
            this.btnIr1 = new System.Windows.Forms.Button();
            this.pnlIr = new System.Windows.Forms.Panel();
            this.lblI1 = new System.Windows.Forms.Label();
            this.cmbI1 = new System.Windows.Forms.ComboBox();
            this.btnI1 = new System.Windows.Forms.Button();
            this.pnlIr2 = new System.Windows.Forms.Panel();
            this.btnIr2 = new System.Windows.Forms.Button();
            this.cmbIr2 = new System.Windows.Forms.ComboBox();
            this.lblIr2 = new System.Windows.Forms.Label();
            this.btnExpression1 = new System.Windows.Forms.Button();
            this.chkProperty1 = new System.Windows.Forms.CheckBox();
            this.grbP4 = new System.Windows.Forms.GroupBox();
            this.grbP2 = new System.Windows.Forms.GroupBox();
            this.btnInverse = new System.Windows.Forms.Button();
            this.chkP250 = new System.Windows.Forms.CheckBox();
            this.chkP160 = new System.Windows.Forms.CheckBox();
            this.btnExpression2 = new System.Windows.Forms.Button();
            this.btnT2 = new System.Windows.Forms.Button();
            this.cmbT2 = new System.Windows.Forms.ComboBox();
            this.lblT2 = new System.Windows.Forms.Label();
            this.btnI2 = new System.Windows.Forms.Button();
            this.cmbI2 = new System.Windows.Forms.ComboBox();
            this.lblI2 = new System.Windows.Forms.Label();
            this.chkLampProperty2 = new System.Windows.Forms.CheckBox();
            this.chkProperty2 = new System.Windows.Forms.CheckBox();
            this.grbP3 = new System.Windows.Forms.GroupBox();
            this.txtI3Max = new System.Windows.Forms.TextBox();
            this.lblI3MAX = new System.Windows.Forms.Label();
            this.btnExpression3 = new System.Windows.Forms.Button();
            this.btnI3 = new System.Windows.Forms.Button();
            this.cmbI3 = new System.Windows.Forms.ComboBox();
            this.lblI3 = new System.Windows.Forms.Label();
            this.chkProperty3 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pnlOCR2 = new System.Windows.Forms.Panel();
            this.lblOCR2Step = new System.Windows.Forms.Label();
            this.lblOCR2Seitei = new System.Windows.Forms.Label();
            this.lblOCR2Hito = new System.Windows.Forms.Label();
            this.cmbOCR2Hito = new System.Windows.Forms.ComboBox();
            this.cmbOCR2Step = new System.Windows.Forms.ComboBox();
            this.cmbOCR2Seitei = new System.Windows.Forms.ComboBox();
            this.btnOCR2 = new System.Windows.Forms.Button();
            this.btnICT = new System.Windows.Forms.Button();
            this.cmbICT = new System.Windows.Forms.ComboBox();
            this.lblCTCurrent = new System.Windows.Forms.Label();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.lblMax = new System.Windows.Forms.Label();
            this.btnIn = new System.Windows.Forms.Button();
            this.txtBreakerDescC = new System.Windows.Forms.TextBox();
            this.lblBreakerDescC = new System.Windows.Forms.Label();
            this.cmbIn = new System.Windows.Forms.ComboBox();
            this.txtBreakerDescE = new System.Windows.Forms.TextBox();
            this.lblBreakerDescE = new System.Windows.Forms.Label();
            this.txtBreakerDescJ = new System.Windows.Forms.TextBox();
            this.lblBreakerDescJ = new System.Windows.Forms.Label();
            this.lblInCurrent = new System.Windows.Forms.Label();
            this.txtBreakerName = new System.Windows.Forms.TextBox();
            this.lblBreakerName = new System.Windows.Forms.Label();
            this.cmbBreakerSubType = new System.Windows.Forms.ComboBox();
            this.lblBreakerSubType = new System.Windows.Forms.Label();
            this.cmbBreakerType = new System.Windows.Forms.ComboBox();
            this.lblBreakerType = new System.Windows.Forms.Label();
            this.lblInExp = new System.Windows.Forms.Label();
            this.grbCSV = new System.Windows.Forms.GroupBox();
            this.btnThermal = new System.Windows.Forms.Button();
            this.cmbThermal = new System.Windows.Forms.ComboBox();
            this.lblThermal = new System.Windows.Forms.Label();
            this.btnMagnetic = new System.Windows.Forms.Button();
            this.cmbMagnetic = new System.Windows.Forms.ComboBox();
            this.lblMagnetic = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.btnHandInput = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.rdbHandInput = new System.Windows.Forms.RadioButton();
            this.rdbCSV = new System.Windows.Forms.RadioButton();
            this.grbDial = new System.Windows.Forms.GroupBox();
            this.lblDial = new System.Windows.Forms.Label();
            this.lblT2D = new System.Windows.Forms.Label();
            this.lblI2D = new System.Windows.Forms.Label();
            this.lblLTExp = new System.Windows.Forms.Label();
            this.lblT1D = new System.Windows.Forms.Label();
            this.cmbLTF7 = new System.Windows.Forms.ComboBox();
            this.cmbLTF6 = new System.Windows.Forms.ComboBox();
            this.cmbLTF5 = new System.Windows.Forms.ComboBox();
            this.cmbLTF4 = new System.Windows.Forms.ComboBox();
            this.cmbLTF3 = new System.Windows.Forms.ComboBox();
            this.cmbLTF2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLTF1 = new System.Windows.Forms.ComboBox();
            this.txtT27 = new System.Windows.Forms.TextBox();
            this.txtT26 = new System.Windows.Forms.TextBox();
            this.txtT25 = new System.Windows.Forms.TextBox();
            this.txtT24 = new System.Windows.Forms.TextBox();
            this.txtT23 = new System.Windows.Forms.TextBox();
            this.txtT22 = new System.Windows.Forms.TextBox();
            this.txtT21 = new System.Windows.Forms.TextBox();
            this.txtI27 = new System.Windows.Forms.TextBox();
            this.txtI26 = new System.Windows.Forms.TextBox();
            this.txtI25 = new System.Windows.Forms.TextBox();
            this.txtI24 = new System.Windows.Forms.TextBox();
            this.txtI23 = new System.Windows.Forms.TextBox();
            this.txtI22 = new System.Windows.Forms.TextBox();
            this.txtI21 = new System.Windows.Forms.TextBox();
            this.txtT17 = new System.Windows.Forms.TextBox();
            this.txtT16 = new System.Windows.Forms.TextBox();
            this.txtT15 = new System.Windows.Forms.TextBox();
            this.txtT14 = new System.Windows.Forms.TextBox();
            this.txtT13 = new System.Windows.Forms.TextBox();
            this.txtT12 = new System.Windows.Forms.TextBox();
            this.txtT11 = new System.Windows.Forms.TextBox();
            this.cmbDialNum = new System.Windows.Forms.ComboBox();
            this.lblDialNum = new System.Windows.Forms.Label();
            this.grbOCR1 = new System.Windows.Forms.GroupBox();
            this.txtTMStep = new System.Windows.Forms.TextBox();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.txtMaxTM = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMinTM = new System.Windows.Forms.TextBox();
            this.txtIMStep = new System.Windows.Forms.TextBox();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.txtMaxIM = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMinIM = new System.Windows.Forms.TextBox();
            this.lblCurrentMulti = new System.Windows.Forms.Label();
            this.lblTimeMulti = new System.Windows.Forms.Label();
            this.btnOCRExp = new System.Windows.Forms.Button();
            this.grbOCR2 = new System.Windows.Forms.GroupBox();
            this.chkDefinite = new System.Windows.Forms.CheckBox();
            this.btnMaximum = new System.Windows.Forms.Button();
            this.cmbMaximum = new System.Windows.Forms.ComboBox();
            this.lblMaximum = new System.Windows.Forms.Label();
            this.btnMinimum = new System.Windows.Forms.Button();
            this.cmbMinimum = new System.Windows.Forms.ComboBox();
            this.lblMinimum = new System.Windows.Forms.Label();
            this.txtIn = new System.Windows.Forms.NumericUpDown();
            this.grbP1.SuspendLayout();
            this.pnlTr0.SuspendLayout();
            this.pnlTrp.SuspendLayout();
            this.pnlTr.SuspendLayout();
            this.pnlIr1.SuspendLayout();
            this.pnlIr.SuspendLayout();
            this.pnlIr2.SuspendLayout();
            this.grbP4.SuspendLayout();
            this.grbP2.SuspendLayout();
            this.grbP3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.pnlOCR2.SuspendLayout();
            this.grbCSV.SuspendLayout();
            this.grbDial.SuspendLayout();
            this.grbOCR1.SuspendLayout();
            this.grbOCR2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIn)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(612, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 33);
            this.btnSave.TabIndex = 48;
            this.btnSave.Text = "設 定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_OnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(612, 54);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 33);
            this.btnCancel.TabIndex = 49;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
            // 
            // chkProperty4
            // 
            this.chkProperty4.AutoSize = true;
            this.chkProperty4.Location = new System.Drawing.Point(23, 20);
            this.chkProperty4.Name = "chkProperty4";
            this.chkProperty4.Size = new System.Drawing.Size(52, 17);
            this.chkProperty4.TabIndex = 32;
            this.chkProperty4.Text = "可能";
            this.chkProperty4.UseVisualStyleBackColor = true;
            this.chkProperty4.CheckedChanged += new System.EventHandler(this.chkProperty4_OnCheckedChanged);
            // 
            // chkLampProperty4
            // 
            this.chkLampProperty4.AutoSize = true;
            this.chkLampProperty4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkLampProperty4.Location = new System.Drawing.Point(244, 21);
            this.chkLampProperty4.Name = "chkLampProperty4";
            this.chkLampProperty4.Size = new System.Drawing.Size(79, 16);
            this.chkLampProperty4.TabIndex = 37;
            this.chkLampProperty4.Text = "ランプ特性";
            this.chkLampProperty4.UseVisualStyleBackColor = true;
            this.chkLampProperty4.CheckedChanged += new System.EventHandler(this.chkLampProperty4_OnCheckedChanged);
            // 
            // lblI4
            // 
            this.lblI4.AutoSize = true;
            this.lblI4.Location = new System.Drawing.Point(18, 50);
            this.lblI4.Name = "lblI4";
            this.lblI4.Size = new System.Drawing.Size(31, 13);
            this.lblI4.TabIndex = 55;
            this.lblI4.Text = "Ig(%)";
            // 
            // cmbI4
            // 
            this.cmbI4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbI4.FormattingEnabled = true;
            this.cmbI4.Location = new System.Drawing.Point(59, 48);
            this.cmbI4.Name = "cmbI4";
            this.cmbI4.Size = new System.Drawing.Size(75, 21);
            this.cmbI4.TabIndex = 33;
            // 
            // btnI4
            // 
            this.btnI4.Location = new System.Drawing.Point(140, 47);
            this.btnI4.Name = "btnI4";
            this.btnI4.Size = new System.Drawing.Size(109, 23);
            this.btnI4.TabIndex = 34;
            this.btnI4.Text = "作成";
            this.btnI4.UseVisualStyleBackColor = true;
            this.btnI4.Click += new System.EventHandler(this.btnI4_OnClick);
            // 
            // lblT4
            // 
            this.lblT4.AutoSize = true;
            this.lblT4.Location = new System.Drawing.Point(257, 52);
            this.lblT4.Name = "lblT4";
            this.lblT4.Size = new System.Drawing.Size(32, 13);
            this.lblT4.TabIndex = 56;
            this.lblT4.Text = "tg(s)";
            // 
            // cmbT4
            // 
            this.cmbT4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbT4.FormattingEnabled = true;
            this.cmbT4.Location = new System.Drawing.Point(302, 48);
            this.cmbT4.Name = "cmbT4";
            this.cmbT4.Size = new System.Drawing.Size(77, 21);
            this.cmbT4.TabIndex = 35;
            // 
            // btnT4
            // 
            this.btnT4.Location = new System.Drawing.Point(397, 47);
            this.btnT4.Name = "btnT4";
            this.btnT4.Size = new System.Drawing.Size(109, 23);
            this.btnT4.TabIndex = 36;
            this.btnT4.Text = "作成";
            this.btnT4.UseVisualStyleBackColor = true;
            this.btnT4.Click += new System.EventHandler(this.btnT4_OnClick);
            // 
            // btnExpression4
            // 
            this.btnExpression4.Location = new System.Drawing.Point(515, 47);
            this.btnExpression4.Name = "btnExpression4";
            this.btnExpression4.Size = new System.Drawing.Size(169, 23);
            this.btnExpression4.TabIndex = 38;
            this.btnExpression4.Text = "計算式";
            this.btnExpression4.UseVisualStyleBackColor = true;
            this.btnExpression4.Click += new System.EventHandler(this.btnExpression4_OnClick);
            // 
            // grbP1
            // 
            this.grbP1.Controls.Add(this.pnlTr0);
            this.grbP1.Controls.Add(this.pnlTrp);
            this.grbP1.Controls.Add(this.pnlTr);
            this.grbP1.Controls.Add(this.pnlIr1);
            this.grbP1.Controls.Add(this.pnlIr);
            this.grbP1.Controls.Add(this.pnlIr2);
            this.grbP1.Controls.Add(this.btnExpression1);
            this.grbP1.Controls.Add(this.chkProperty1);
            this.grbP1.Location = new System.Drawing.Point(4, 261);
            this.grbP1.Name = "grbP1";
            this.grbP1.Size = new System.Drawing.Size(699, 75);
            this.grbP1.TabIndex = 46;
            this.grbP1.TabStop = false;
            this.grbP1.Text = "長限時特性";
            // 
            // pnlTr0
            // 
            this.pnlTr0.Controls.Add(this.cmbTrp);
            this.pnlTr0.Controls.Add(this.lblTrp);
            this.pnlTr0.Controls.Add(this.btnTrp);
            this.pnlTr0.Location = new System.Drawing.Point(260, 45);
            this.pnlTr0.Name = "pnlTr0";
            this.pnlTr0.Size = new System.Drawing.Size(240, 24);
            this.pnlTr0.TabIndex = 64;
            // 
            // cmbTrp
            // 
            this.cmbTrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrp.FormattingEnabled = true;
            this.cmbTrp.Location = new System.Drawing.Point(46, 1);
            this.cmbTrp.Name = "cmbTrp";
            this.cmbTrp.Size = new System.Drawing.Size(77, 21);
            this.cmbTrp.TabIndex = 18;
            // 
            // lblTrp
            // 
            this.lblTrp.AutoSize = true;
            this.lblTrp.Location = new System.Drawing.Point(4, 5);
            this.lblTrp.Name = "lblTrp";
            this.lblTrp.Size = new System.Drawing.Size(32, 13);
            this.lblTrp.TabIndex = 48;
            this.lblTrp.Text = "tr(%)";
            // 
            // btnTrp
            // 
            this.btnTrp.Location = new System.Drawing.Point(128, 0);
            this.btnTrp.Name = "btnTrp";
            this.btnTrp.Size = new System.Drawing.Size(109, 23);
            this.btnTrp.TabIndex = 19;
            this.btnTrp.Text = "作成";
            this.btnTrp.UseVisualStyleBackColor = true;
            this.btnTrp.Click += new System.EventHandler(this.btnTrp_Click);
            // 
            // pnlTrp
            // 
            this.pnlTrp.Controls.Add(this.cmbTr0);
            this.pnlTrp.Controls.Add(this.lblTr0);
            this.pnlTrp.Controls.Add(this.btnTr0);
            this.pnlTrp.Location = new System.Drawing.Point(260, 17);
            this.pnlTrp.Name = "pnlTrp";
            this.pnlTrp.Size = new System.Drawing.Size(240, 24);
            this.pnlTrp.TabIndex = 62;
            // 
            // cmbTr0
            // 
            this.cmbTr0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTr0.FormattingEnabled = true;
            this.cmbTr0.Location = new System.Drawing.Point(46, 1);
            this.cmbTr0.Name = "cmbTr0";
            this.cmbTr0.Size = new System.Drawing.Size(77, 21);
            this.cmbTr0.TabIndex = 18;
            // 
            // lblTr0
            // 
            this.lblTr0.AutoSize = true;
            this.lblTr0.Location = new System.Drawing.Point(4, 5);
            this.lblTr0.Name = "lblTr0";
            this.lblTr0.Size = new System.Drawing.Size(33, 13);
            this.lblTr0.TabIndex = 48;
            this.lblTr0.Text = "t0(s)";
            // 
            // btnTr0
            // 
            this.btnTr0.Location = new System.Drawing.Point(128, 0);
            this.btnTr0.Name = "btnTr0";
            this.btnTr0.Size = new System.Drawing.Size(109, 23);
            this.btnTr0.TabIndex = 19;
            this.btnTr0.Text = "作成";
            this.btnTr0.UseVisualStyleBackColor = true;
            this.btnTr0.Click += new System.EventHandler(this.btnTr0_Click);
            // 
            // pnlTr
            // 
            this.pnlTr.Controls.Add(this.cmbT1);
            this.pnlTr.Controls.Add(this.lblT1);
            this.pnlTr.Controls.Add(this.btnT1);
            this.pnlTr.Location = new System.Drawing.Point(260, 45);
            this.pnlTr.Name = "pnlTr";
            this.pnlTr.Size = new System.Drawing.Size(240, 24);
            this.pnlTr.TabIndex = 61;
            // 
            // cmbT1
            // 
            this.cmbT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbT1.FormattingEnabled = true;
            this.cmbT1.Location = new System.Drawing.Point(46, 1);
            this.cmbT1.Name = "cmbT1";
            this.cmbT1.Size = new System.Drawing.Size(77, 21);
            this.cmbT1.TabIndex = 18;
            // 
            // lblT1
            // 
            this.lblT1.AutoSize = true;
            this.lblT1.Location = new System.Drawing.Point(4, 5);
            this.lblT1.Name = "lblT1";
            this.lblT1.Size = new System.Drawing.Size(34, 13);
            this.lblT1.TabIndex = 48;
            this.lblT1.Text = "tR(s)";
            // 
            // btnT1
            // 
            this.btnT1.Location = new System.Drawing.Point(128, 0);
            this.btnT1.Name = "btnT1";
            this.btnT1.Size = new System.Drawing.Size(109, 23);
            this.btnT1.TabIndex = 19;
            this.btnT1.Text = "作成";
            this.btnT1.UseVisualStyleBackColor = true;
            this.btnT1.Click += new System.EventHandler(this.btnT1_OnClick);
            // 
            // pnlIr1
            // 
            this.pnlIr1.Controls.Add(this.lblIr1);
            this.pnlIr1.Controls.Add(this.cmbIr1);
            this.pnlIr1.Controls.Add(this.btnIr1);
            this.pnlIr1.Location = new System.Drawing.Point(18, 16);
            this.pnlIr1.Name = "pnlIr1";
            this.pnlIr1.Size = new System.Drawing.Size(240, 24);
            this.pnlIr1.TabIndex = 60;
            // 
            // lblIr1
            // 
            this.lblIr1.AutoSize = true;
            this.lblIr1.Location = new System.Drawing.Point(5, 5);
            this.lblIr1.Name = "lblIr1";
            this.lblIr1.Size = new System.Drawing.Size(41, 13);
            this.lblIr1.TabIndex = 47;
            this.lblIr1.Text = "IR1(A)";
            // 
            // cmbIr1
            // 
            this.cmbIr1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIr1.FormattingEnabled = true;
            this.cmbIr1.Location = new System.Drawing.Point(46, 2);
            this.cmbIr1.Name = "cmbIr1";
            this.cmbIr1.Size = new System.Drawing.Size(77, 21);
            this.cmbIr1.TabIndex = 16;
            // 
            // btnIr1
            // 
            this.btnIr1.Location = new System.Drawing.Point(128, 0);
            this.btnIr1.Name = "btnIr1";
            this.btnIr1.Size = new System.Drawing.Size(109, 23);
            this.btnIr1.TabIndex = 17;
            this.btnIr1.Text = "作成";
            this.btnIr1.UseVisualStyleBackColor = true;
            this.btnIr1.Click += new System.EventHandler(this.btnIr1_Click);
            // 
            // pnlIr
            // 
            this.pnlIr.Controls.Add(this.lblI1);
            this.pnlIr.Controls.Add(this.cmbI1);
            this.pnlIr.Controls.Add(this.btnI1);
            this.pnlIr.Location = new System.Drawing.Point(18, 45);
            this.pnlIr.Name = "pnlIr";
            this.pnlIr.Size = new System.Drawing.Size(240, 24);
            this.pnlIr.TabIndex = 60;
            // 
            // lblI1
            // 
            this.lblI1.AutoSize = true;
            this.lblI1.Location = new System.Drawing.Point(3, 5);
            this.lblI1.Name = "lblI1";
            this.lblI1.Size = new System.Drawing.Size(33, 13);
            this.lblI1.TabIndex = 47;
            this.lblI1.Text = "IR(%)";
            // 
            // cmbI1
            // 
            this.cmbI1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbI1.FormattingEnabled = true;
            this.cmbI1.Location = new System.Drawing.Point(43, 1);
            this.cmbI1.Name = "cmbI1";
            this.cmbI1.Size = new System.Drawing.Size(75, 21);
            this.cmbI1.TabIndex = 16;
            // 
            // btnI1
            // 
            this.btnI1.Location = new System.Drawing.Point(124, 0);
            this.btnI1.Name = "btnI1";
            this.btnI1.Size = new System.Drawing.Size(109, 23);
            this.btnI1.TabIndex = 17;
            this.btnI1.Text = "作成";
            this.btnI1.UseVisualStyleBackColor = true;
            this.btnI1.Click += new System.EventHandler(this.btnI1_OnClick);
            // 
            // pnlIr2
            // 
            this.pnlIr2.Controls.Add(this.btnIr2);
            this.pnlIr2.Controls.Add(this.cmbIr2);
            this.pnlIr2.Controls.Add(this.lblIr2);
            this.pnlIr2.Location = new System.Drawing.Point(263, 16);
            this.pnlIr2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlIr2.Name = "pnlIr2";
            this.pnlIr2.Size = new System.Drawing.Size(368, 24);
            this.pnlIr2.TabIndex = 59;
            // 
            // btnIr2
            // 
            this.btnIr2.Location = new System.Drawing.Point(253, 0);
            this.btnIr2.Name = "btnIr2";
            this.btnIr2.Size = new System.Drawing.Size(109, 23);
            this.btnIr2.TabIndex = 50;
            this.btnIr2.Text = "作成";
            this.btnIr2.UseVisualStyleBackColor = true;
            this.btnIr2.Click += new System.EventHandler(this.btnIr2_Click);
            // 
            // cmbIr2
            // 
            this.cmbIr2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIr2.FormattingEnabled = true;
            this.cmbIr2.Location = new System.Drawing.Point(171, 1);
            this.cmbIr2.Name = "cmbIr2";
            this.cmbIr2.Size = new System.Drawing.Size(75, 21);
            this.cmbIr2.TabIndex = 49;
            // 
            // lblIr2
            // 
            this.lblIr2.AutoSize = true;
            this.lblIr2.Location = new System.Drawing.Point(5, 6);
            this.lblIr2.Name = "lblIr2";
            this.lblIr2.Size = new System.Drawing.Size(55, 13);
            this.lblIr2.TabIndex = 51;
            this.lblIr2.Text = "IR2 乗数";
            // 
            // btnExpression1
            // 
            this.btnExpression1.Location = new System.Drawing.Point(515, 45);
            this.btnExpression1.Name = "btnExpression1";
            this.btnExpression1.Size = new System.Drawing.Size(169, 23);
            this.btnExpression1.TabIndex = 20;
            this.btnExpression1.Text = "計算式";
            this.btnExpression1.UseVisualStyleBackColor = true;
            this.btnExpression1.Click += new System.EventHandler(this.btnExpression1_OnClick);
            // 
            // chkProperty1
            // 
            this.chkProperty1.AutoSize = true;
            this.chkProperty1.Location = new System.Drawing.Point(23, 20);
            this.chkProperty1.Name = "chkProperty1";
            this.chkProperty1.Size = new System.Drawing.Size(52, 17);
            this.chkProperty1.TabIndex = 15;
            this.chkProperty1.Text = "可能";
            this.chkProperty1.UseVisualStyleBackColor = true;
            this.chkProperty1.CheckedChanged += new System.EventHandler(this.chkProperty1_OnCheckedChanged);
            // 
            // grbP4
            // 
            this.grbP4.Controls.Add(this.btnExpression4);
            this.grbP4.Controls.Add(this.btnT4);
            this.grbP4.Controls.Add(this.cmbT4);
            this.grbP4.Controls.Add(this.lblT4);
            this.grbP4.Controls.Add(this.btnI4);
            this.grbP4.Controls.Add(this.cmbI4);
            this.grbP4.Controls.Add(this.lblI4);
            this.grbP4.Controls.Add(this.chkLampProperty4);
            this.grbP4.Controls.Add(this.chkProperty4);
            this.grbP4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbP4.Location = new System.Drawing.Point(4, 514);
            this.grbP4.Name = "grbP4";
            this.grbP4.Size = new System.Drawing.Size(699, 80);
            this.grbP4.TabIndex = 54;
            this.grbP4.TabStop = false;
            this.grbP4.Text = "地絡特性";
            // 
            // grbP2
            // 
            this.grbP2.Controls.Add(this.btnInverse);
            this.grbP2.Controls.Add(this.chkP250);
            this.grbP2.Controls.Add(this.chkP160);
            this.grbP2.Controls.Add(this.btnExpression2);
            this.grbP2.Controls.Add(this.btnT2);
            this.grbP2.Controls.Add(this.cmbT2);
            this.grbP2.Controls.Add(this.lblT2);
            this.grbP2.Controls.Add(this.btnI2);
            this.grbP2.Controls.Add(this.cmbI2);
            this.grbP2.Controls.Add(this.lblI2);
            this.grbP2.Controls.Add(this.chkLampProperty2);
            this.grbP2.Controls.Add(this.chkProperty2);
            this.grbP2.Location = new System.Drawing.Point(4, 342);
            this.grbP2.Name = "grbP2";
            this.grbP2.Size = new System.Drawing.Size(699, 83);
            this.grbP2.TabIndex = 49;
            this.grbP2.TabStop = false;
            this.grbP2.Text = "短限時特性";
            // 
            // btnInverse
            // 
            this.btnInverse.Location = new System.Drawing.Point(516, 16);
            this.btnInverse.Name = "btnInverse";
            this.btnInverse.Size = new System.Drawing.Size(169, 23);
            this.btnInverse.TabIndex = 53;
            this.btnInverse.Text = "計算式";
            this.btnInverse.UseVisualStyleBackColor = true;
            this.btnInverse.Click += new System.EventHandler(this.btnInverse_Click);
            // 
            // chkP250
            // 
            this.chkP250.AutoSize = true;
            this.chkP250.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkP250.Location = new System.Drawing.Point(422, 23);
            this.chkP250.Name = "chkP250";
            this.chkP250.Size = new System.Drawing.Size(87, 16);
            this.chkP250.TabIndex = 52;
            this.chkP250.Text = "P250/PS250";
            this.chkP250.UseVisualStyleBackColor = true;
            this.chkP250.CheckedChanged += new System.EventHandler(this.chkP250_CheckedChanged);
            // 
            // chkP160
            // 
            this.chkP160.AutoSize = true;
            this.chkP160.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkP160.Location = new System.Drawing.Point(365, 23);
            this.chkP160.Name = "chkP160";
            this.chkP160.Size = new System.Drawing.Size(49, 16);
            this.chkP160.TabIndex = 52;
            this.chkP160.Text = "P160";
            this.chkP160.UseVisualStyleBackColor = true;
            this.chkP160.CheckedChanged += new System.EventHandler(this.chkP160_CheckedChanged);
            // 
            // btnExpression2
            // 
            this.btnExpression2.Location = new System.Drawing.Point(515, 47);
            this.btnExpression2.Name = "btnExpression2";
            this.btnExpression2.Size = new System.Drawing.Size(169, 23);
            this.btnExpression2.TabIndex = 27;
            this.btnExpression2.Text = "計算式";
            this.btnExpression2.UseVisualStyleBackColor = true;
            this.btnExpression2.Click += new System.EventHandler(this.btnExpression2_OnClick);
            // 
            // btnT2
            // 
            this.btnT2.Location = new System.Drawing.Point(397, 47);
            this.btnT2.Name = "btnT2";
            this.btnT2.Size = new System.Drawing.Size(109, 23);
            this.btnT2.TabIndex = 25;
            this.btnT2.Text = "作成";
            this.btnT2.UseVisualStyleBackColor = true;
            this.btnT2.Click += new System.EventHandler(this.btnT2_OnClick);
            // 
            // cmbT2
            // 
            this.cmbT2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbT2.FormattingEnabled = true;
            this.cmbT2.Location = new System.Drawing.Point(302, 48);
            this.cmbT2.Name = "cmbT2";
            this.cmbT2.Size = new System.Drawing.Size(77, 21);
            this.cmbT2.TabIndex = 24;
            // 
            // lblT2
            // 
            this.lblT2.AutoSize = true;
            this.lblT2.Location = new System.Drawing.Point(260, 52);
            this.lblT2.Name = "lblT2";
            this.lblT2.Size = new System.Drawing.Size(38, 13);
            this.lblT2.TabIndex = 51;
            this.lblT2.Text = "tsd(s)";
            // 
            // btnI2
            // 
            this.btnI2.Location = new System.Drawing.Point(140, 47);
            this.btnI2.Name = "btnI2";
            this.btnI2.Size = new System.Drawing.Size(109, 23);
            this.btnI2.TabIndex = 23;
            this.btnI2.Text = "作成";
            this.btnI2.UseVisualStyleBackColor = true;
            this.btnI2.Click += new System.EventHandler(this.btnI2_OnClick);
            // 
            // cmbI2
            // 
            this.cmbI2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbI2.FormattingEnabled = true;
            this.cmbI2.Location = new System.Drawing.Point(59, 48);
            this.cmbI2.Name = "cmbI2";
            this.cmbI2.Size = new System.Drawing.Size(75, 21);
            this.cmbI2.TabIndex = 22;
            // 
            // lblI2
            // 
            this.lblI2.AutoSize = true;
            this.lblI2.Location = new System.Drawing.Point(18, 50);
            this.lblI2.Name = "lblI2";
            this.lblI2.Size = new System.Drawing.Size(37, 13);
            this.lblI2.TabIndex = 50;
            this.lblI2.Text = "Isd(%)";
            // 
            // chkLampProperty2
            // 
            this.chkLampProperty2.AutoSize = true;
            this.chkLampProperty2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkLampProperty2.Location = new System.Drawing.Point(244, 24);
            this.chkLampProperty2.Name = "chkLampProperty2";
            this.chkLampProperty2.Size = new System.Drawing.Size(79, 16);
            this.chkLampProperty2.TabIndex = 26;
            this.chkLampProperty2.Text = "ランプ特性";
            this.chkLampProperty2.UseVisualStyleBackColor = true;
            this.chkLampProperty2.CheckedChanged += new System.EventHandler(this.chkLampProperty2_OnCheckedChanged);
            // 
            // chkProperty2
            // 
            this.chkProperty2.AutoSize = true;
            this.chkProperty2.Location = new System.Drawing.Point(23, 23);
            this.chkProperty2.Name = "chkProperty2";
            this.chkProperty2.Size = new System.Drawing.Size(52, 17);
            this.chkProperty2.TabIndex = 21;
            this.chkProperty2.Text = "可能";
            this.chkProperty2.UseVisualStyleBackColor = true;
            this.chkProperty2.CheckedChanged += new System.EventHandler(this.chkProperty2_OnCheckedChanged);
            // 
            // grbP3
            // 
            this.grbP3.Controls.Add(this.txtI3Max);
            this.grbP3.Controls.Add(this.lblI3MAX);
            this.grbP3.Controls.Add(this.btnExpression3);
            this.grbP3.Controls.Add(this.btnI3);
            this.grbP3.Controls.Add(this.cmbI3);
            this.grbP3.Controls.Add(this.lblI3);
            this.grbP3.Controls.Add(this.chkProperty3);
            this.grbP3.Location = new System.Drawing.Point(4, 431);
            this.grbP3.Name = "grbP3";
            this.grbP3.Size = new System.Drawing.Size(699, 77);
            this.grbP3.TabIndex = 52;
            this.grbP3.TabStop = false;
            this.grbP3.Text = "瞬時特性";
            // 
            // txtI3Max
            // 
            this.txtI3Max.Location = new System.Drawing.Point(515, 43);
            this.txtI3Max.Name = "txtI3Max";
            this.txtI3Max.Size = new System.Drawing.Size(72, 20);
            this.txtI3Max.TabIndex = 56;
            // 
            // lblI3MAX
            // 
            this.lblI3MAX.AutoSize = true;
            this.lblI3MAX.Location = new System.Drawing.Point(440, 47);
            this.lblI3MAX.Name = "lblI3MAX";
            this.lblI3MAX.Size = new System.Drawing.Size(66, 13);
            this.lblI3MAX.TabIndex = 54;
            this.lblI3MAX.Text = "Max*Ict(%)";
            // 
            // btnExpression3
            // 
            this.btnExpression3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExpression3.Location = new System.Drawing.Point(256, 42);
            this.btnExpression3.Name = "btnExpression3";
            this.btnExpression3.Size = new System.Drawing.Size(169, 23);
            this.btnExpression3.TabIndex = 31;
            this.btnExpression3.Text = "パラメータ";
            this.btnExpression3.UseVisualStyleBackColor = true;
            this.btnExpression3.Click += new System.EventHandler(this.btnExpression3_OnClick);
            // 
            // btnI3
            // 
            this.btnI3.Location = new System.Drawing.Point(140, 42);
            this.btnI3.Name = "btnI3";
            this.btnI3.Size = new System.Drawing.Size(109, 23);
            this.btnI3.TabIndex = 30;
            this.btnI3.Text = "作成";
            this.btnI3.UseVisualStyleBackColor = true;
            this.btnI3.Click += new System.EventHandler(this.btnI3_OnClick);
            // 
            // cmbI3
            // 
            this.cmbI3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbI3.FormattingEnabled = true;
            this.cmbI3.Location = new System.Drawing.Point(59, 43);
            this.cmbI3.Name = "cmbI3";
            this.cmbI3.Size = new System.Drawing.Size(75, 21);
            this.cmbI3.TabIndex = 29;
            // 
            // lblI3
            // 
            this.lblI3.AutoSize = true;
            this.lblI3.Location = new System.Drawing.Point(19, 46);
            this.lblI3.Name = "lblI3";
            this.lblI3.Size = new System.Drawing.Size(28, 13);
            this.lblI3.TabIndex = 53;
            this.lblI3.Text = "Ii(%)";
            // 
            // chkProperty3
            // 
            this.chkProperty3.AutoSize = true;
            this.chkProperty3.Location = new System.Drawing.Point(23, 20);
            this.chkProperty3.Name = "chkProperty3";
            this.chkProperty3.Size = new System.Drawing.Size(52, 17);
            this.chkProperty3.TabIndex = 28;
            this.chkProperty3.Text = "可能";
            this.chkProperty3.UseVisualStyleBackColor = true;
            this.chkProperty3.CheckedChanged += new System.EventHandler(this.chkProperty3_OnCheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtIn);
            this.groupBox4.Controls.Add(this.pnlOCR2);
            this.groupBox4.Controls.Add(this.btnOCR2);
            this.groupBox4.Controls.Add(this.btnICT);
            this.groupBox4.Controls.Add(this.cmbICT);
            this.groupBox4.Controls.Add(this.lblCTCurrent);
            this.groupBox4.Controls.Add(this.txtMin);
            this.groupBox4.Controls.Add(this.lblMin);
            this.groupBox4.Controls.Add(this.txtMax);
            this.groupBox4.Controls.Add(this.lblMax);
            this.groupBox4.Controls.Add(this.btnIn);
            this.groupBox4.Controls.Add(this.txtBreakerDescC);
            this.groupBox4.Controls.Add(this.lblBreakerDescC);
            this.groupBox4.Controls.Add(this.cmbIn);
            this.groupBox4.Controls.Add(this.txtBreakerDescE);
            this.groupBox4.Controls.Add(this.lblBreakerDescE);
            this.groupBox4.Controls.Add(this.txtBreakerDescJ);
            this.groupBox4.Controls.Add(this.lblBreakerDescJ);
            this.groupBox4.Controls.Add(this.lblInCurrent);
            this.groupBox4.Controls.Add(this.txtBreakerName);
            this.groupBox4.Controls.Add(this.lblBreakerName);
            this.groupBox4.Controls.Add(this.cmbBreakerSubType);
            this.groupBox4.Controls.Add(this.lblBreakerSubType);
            this.groupBox4.Controls.Add(this.cmbBreakerType);
            this.groupBox4.Controls.Add(this.lblBreakerType);
            this.groupBox4.Controls.Add(this.lblInExp);
            this.groupBox4.Location = new System.Drawing.Point(5, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(601, 254);
            this.groupBox4.TabIndex = 40;
            this.groupBox4.TabStop = false;
            // 
            // pnlOCR2
            // 
            this.pnlOCR2.Controls.Add(this.lblOCR2Step);
            this.pnlOCR2.Controls.Add(this.lblOCR2Seitei);
            this.pnlOCR2.Controls.Add(this.lblOCR2Hito);
            this.pnlOCR2.Controls.Add(this.cmbOCR2Hito);
            this.pnlOCR2.Controls.Add(this.cmbOCR2Step);
            this.pnlOCR2.Controls.Add(this.cmbOCR2Seitei);
            this.pnlOCR2.Location = new System.Drawing.Point(139, 190);
            this.pnlOCR2.Name = "pnlOCR2";
            this.pnlOCR2.Size = new System.Drawing.Size(456, 60);
            this.pnlOCR2.TabIndex = 59;
            // 
            // lblOCR2Step
            // 
            this.lblOCR2Step.Location = new System.Drawing.Point(303, 35);
            this.lblOCR2Step.Name = "lblOCR2Step";
            this.lblOCR2Step.Size = new System.Drawing.Size(66, 18);
            this.lblOCR2Step.TabIndex = 46;
            this.lblOCR2Step.Text = "ステップ(A)";
            this.lblOCR2Step.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblOCR2Seitei
            // 
            this.lblOCR2Seitei.Location = new System.Drawing.Point(6, 35);
            this.lblOCR2Seitei.Name = "lblOCR2Seitei";
            this.lblOCR2Seitei.Size = new System.Drawing.Size(210, 18);
            this.lblOCR2Seitei.TabIndex = 46;
            this.lblOCR2Seitei.Text = "整定範囲(A)";
            this.lblOCR2Seitei.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblOCR2Hito
            // 
            this.lblOCR2Hito.Location = new System.Drawing.Point(3, 9);
            this.lblOCR2Hito.Name = "lblOCR2Hito";
            this.lblOCR2Hito.Size = new System.Drawing.Size(213, 18);
            this.lblOCR2Hito.TabIndex = 46;
            this.lblOCR2Hito.Text = "ヒートエレメント呼び(A)";
            this.lblOCR2Hito.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbOCR2Hito
            // 
            this.cmbOCR2Hito.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOCR2Hito.FormattingEnabled = true;
            this.cmbOCR2Hito.Location = new System.Drawing.Point(222, 6);
            this.cmbOCR2Hito.Name = "cmbOCR2Hito";
            this.cmbOCR2Hito.Size = new System.Drawing.Size(77, 21);
            this.cmbOCR2Hito.TabIndex = 16;
            // 
            // cmbOCR2Step
            // 
            this.cmbOCR2Step.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOCR2Step.FormattingEnabled = true;
            this.cmbOCR2Step.Location = new System.Drawing.Point(370, 32);
            this.cmbOCR2Step.Name = "cmbOCR2Step";
            this.cmbOCR2Step.Size = new System.Drawing.Size(77, 21);
            this.cmbOCR2Step.TabIndex = 18;
            // 
            // cmbOCR2Seitei
            // 
            this.cmbOCR2Seitei.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOCR2Seitei.FormattingEnabled = true;
            this.cmbOCR2Seitei.Location = new System.Drawing.Point(222, 32);
            this.cmbOCR2Seitei.Name = "cmbOCR2Seitei";
            this.cmbOCR2Seitei.Size = new System.Drawing.Size(77, 21);
            this.cmbOCR2Seitei.TabIndex = 18;
            // 
            // btnOCR2
            // 
            this.btnOCR2.Location = new System.Drawing.Point(20, 191);
            this.btnOCR2.Name = "btnOCR2";
            this.btnOCR2.Size = new System.Drawing.Size(109, 23);
            this.btnOCR2.TabIndex = 7;
            this.btnOCR2.Text = "編集";
            this.btnOCR2.UseVisualStyleBackColor = true;
            this.btnOCR2.Visible = false;
            this.btnOCR2.Click += new System.EventHandler(this.btnOCR2_Click);
            // 
            // btnICT
            // 
            this.btnICT.Location = new System.Drawing.Point(269, 192);
            this.btnICT.Name = "btnICT";
            this.btnICT.Size = new System.Drawing.Size(109, 23);
            this.btnICT.TabIndex = 54;
            this.btnICT.Text = "作成";
            this.btnICT.UseVisualStyleBackColor = true;
            this.btnICT.Click += new System.EventHandler(this.btnICT_Click);
            // 
            // cmbICT
            // 
            this.cmbICT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbICT.FormattingEnabled = true;
            this.cmbICT.Location = new System.Drawing.Point(184, 193);
            this.cmbICT.Name = "cmbICT";
            this.cmbICT.Size = new System.Drawing.Size(77, 21);
            this.cmbICT.TabIndex = 53;
            this.cmbICT.SelectedIndexChanged += new System.EventHandler(this.cmbICT_SelectedIndexChanged);
            // 
            // lblCTCurrent
            // 
            this.lblCTCurrent.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTCurrent.Location = new System.Drawing.Point(19, 197);
            this.lblCTCurrent.Name = "lblCTCurrent";
            this.lblCTCurrent.Size = new System.Drawing.Size(133, 20);
            this.lblCTCurrent.TabIndex = 52;
            this.lblCTCurrent.Text = "CT定格電流 Ict(A)";
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(262, 223);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(63, 20);
            this.txtMin.TabIndex = 9;
            // 
            // lblMin
            // 
            this.lblMin.Location = new System.Drawing.Point(184, 226);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(72, 19);
            this.lblMin.TabIndex = 51;
            this.lblMin.Text = "最小値";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMax
            // 
            this.txtMax.Location = new System.Drawing.Point(412, 223);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(61, 20);
            this.txtMax.TabIndex = 10;
            // 
            // lblMax
            // 
            this.lblMax.Location = new System.Drawing.Point(334, 226);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(72, 17);
            this.lblMax.TabIndex = 49;
            this.lblMax.Text = "最大値";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnIn
            // 
            this.btnIn.Location = new System.Drawing.Point(269, 222);
            this.btnIn.Name = "btnIn";
            this.btnIn.Size = new System.Drawing.Size(109, 23);
            this.btnIn.TabIndex = 8;
            this.btnIn.Text = "作成";
            this.btnIn.UseVisualStyleBackColor = true;
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            // 
            // txtBreakerDescC
            // 
            this.txtBreakerDescC.Location = new System.Drawing.Point(184, 165);
            this.txtBreakerDescC.Name = "txtBreakerDescC";
            this.txtBreakerDescC.Size = new System.Drawing.Size(402, 20);
            this.txtBreakerDescC.TabIndex = 6;
            // 
            // lblBreakerDescC
            // 
            this.lblBreakerDescC.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBreakerDescC.Location = new System.Drawing.Point(19, 168);
            this.lblBreakerDescC.Name = "lblBreakerDescC";
            this.lblBreakerDescC.Size = new System.Drawing.Size(159, 17);
            this.lblBreakerDescC.TabIndex = 48;
            this.lblBreakerDescC.Text = "遮断器説明";
            // 
            // cmbIn
            // 
            this.cmbIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIn.FormattingEnabled = true;
            this.cmbIn.Location = new System.Drawing.Point(184, 223);
            this.cmbIn.Name = "cmbIn";
            this.cmbIn.Size = new System.Drawing.Size(77, 21);
            this.cmbIn.TabIndex = 7;
            // 
            // txtBreakerDescE
            // 
            this.txtBreakerDescE.Location = new System.Drawing.Point(184, 137);
            this.txtBreakerDescE.Name = "txtBreakerDescE";
            this.txtBreakerDescE.Size = new System.Drawing.Size(402, 20);
            this.txtBreakerDescE.TabIndex = 5;
            // 
            // lblBreakerDescE
            // 
            this.lblBreakerDescE.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBreakerDescE.Location = new System.Drawing.Point(19, 139);
            this.lblBreakerDescE.Name = "lblBreakerDescE";
            this.lblBreakerDescE.Size = new System.Drawing.Size(159, 17);
            this.lblBreakerDescE.TabIndex = 46;
            this.lblBreakerDescE.Text = "遮断器説明";
            // 
            // txtBreakerDescJ
            // 
            this.txtBreakerDescJ.Location = new System.Drawing.Point(184, 107);
            this.txtBreakerDescJ.Name = "txtBreakerDescJ";
            this.txtBreakerDescJ.Size = new System.Drawing.Size(402, 20);
            this.txtBreakerDescJ.TabIndex = 4;
            // 
            // lblBreakerDescJ
            // 
            this.lblBreakerDescJ.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBreakerDescJ.Location = new System.Drawing.Point(19, 110);
            this.lblBreakerDescJ.Name = "lblBreakerDescJ";
            this.lblBreakerDescJ.Size = new System.Drawing.Size(159, 17);
            this.lblBreakerDescJ.TabIndex = 44;
            this.lblBreakerDescJ.Text = "遮断器説明";
            // 
            // lblInCurrent
            // 
            this.lblInCurrent.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInCurrent.Location = new System.Drawing.Point(19, 225);
            this.lblInCurrent.Name = "lblInCurrent";
            this.lblInCurrent.Size = new System.Drawing.Size(130, 18);
            this.lblInCurrent.TabIndex = 45;
            this.lblInCurrent.Text = "定格電流 In(A)";
            // 
            // txtBreakerName
            // 
            this.txtBreakerName.Location = new System.Drawing.Point(184, 78);
            this.txtBreakerName.Name = "txtBreakerName";
            this.txtBreakerName.Size = new System.Drawing.Size(402, 20);
            this.txtBreakerName.TabIndex = 3;
            // 
            // lblBreakerName
            // 
            this.lblBreakerName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBreakerName.Location = new System.Drawing.Point(19, 81);
            this.lblBreakerName.Name = "lblBreakerName";
            this.lblBreakerName.Size = new System.Drawing.Size(159, 17);
            this.lblBreakerName.TabIndex = 43;
            this.lblBreakerName.Text = "遮断器名";
            // 
            // cmbBreakerSubType
            // 
            this.cmbBreakerSubType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBreakerSubType.FormattingEnabled = true;
            this.cmbBreakerSubType.Location = new System.Drawing.Point(184, 48);
            this.cmbBreakerSubType.Name = "cmbBreakerSubType";
            this.cmbBreakerSubType.Size = new System.Drawing.Size(402, 21);
            this.cmbBreakerSubType.TabIndex = 2;
            this.cmbBreakerSubType.SelectedIndexChanged += new System.EventHandler(this.cmbBreakerSubType_OnSelectedIndexChanged);
            // 
            // lblBreakerSubType
            // 
            this.lblBreakerSubType.Location = new System.Drawing.Point(19, 52);
            this.lblBreakerSubType.Name = "lblBreakerSubType";
            this.lblBreakerSubType.Size = new System.Drawing.Size(159, 13);
            this.lblBreakerSubType.TabIndex = 42;
            this.lblBreakerSubType.Text = "遮断器形";
            // 
            // cmbBreakerType
            // 
            this.cmbBreakerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBreakerType.FormattingEnabled = true;
            this.cmbBreakerType.Location = new System.Drawing.Point(184, 18);
            this.cmbBreakerType.Name = "cmbBreakerType";
            this.cmbBreakerType.Size = new System.Drawing.Size(402, 21);
            this.cmbBreakerType.TabIndex = 1;
            this.cmbBreakerType.SelectedIndexChanged += new System.EventHandler(this.cmbBreakerType_OnSelectedIndexChanged);
            // 
            // lblBreakerType
            // 
            this.lblBreakerType.Location = new System.Drawing.Point(19, 22);
            this.lblBreakerType.Name = "lblBreakerType";
            this.lblBreakerType.Size = new System.Drawing.Size(159, 17);
            this.lblBreakerType.TabIndex = 41;
            this.lblBreakerType.Text = "遮断器種類";
            // 
            // lblInExp
            // 
            this.lblInExp.AutoSize = true;
            this.lblInExp.Location = new System.Drawing.Point(184, 225);
            this.lblInExp.Name = "lblInExp";
            this.lblInExp.Size = new System.Drawing.Size(182, 13);
            this.lblInExp.TabIndex = 55;
            this.lblInExp.Text = "In(A) = Ict * (0.5-0.63-0.8-1.0)";
            this.lblInExp.Visible = false;
            // 
            // grbCSV
            // 
            this.grbCSV.Controls.Add(this.btnThermal);
            this.grbCSV.Controls.Add(this.cmbThermal);
            this.grbCSV.Controls.Add(this.lblThermal);
            this.grbCSV.Controls.Add(this.btnMagnetic);
            this.grbCSV.Controls.Add(this.cmbMagnetic);
            this.grbCSV.Controls.Add(this.lblMagnetic);
            this.grbCSV.Controls.Add(this.txtFileName);
            this.grbCSV.Controls.Add(this.lblFileName);
            this.grbCSV.Controls.Add(this.btnHandInput);
            this.grbCSV.Controls.Add(this.btnBrowse);
            this.grbCSV.Controls.Add(this.rdbHandInput);
            this.grbCSV.Controls.Add(this.rdbCSV);
            this.grbCSV.Location = new System.Drawing.Point(4, 600);
            this.grbCSV.Name = "grbCSV";
            this.grbCSV.Size = new System.Drawing.Size(699, 114);
            this.grbCSV.TabIndex = 55;
            this.grbCSV.TabStop = false;
            // 
            // btnThermal
            // 
            this.btnThermal.Location = new System.Drawing.Point(575, 15);
            this.btnThermal.Name = "btnThermal";
            this.btnThermal.Size = new System.Drawing.Size(109, 23);
            this.btnThermal.TabIndex = 42;
            this.btnThermal.Text = "作成";
            this.btnThermal.UseVisualStyleBackColor = true;
            this.btnThermal.Click += new System.EventHandler(this.btnThermal_OnClick);
            // 
            // cmbThermal
            // 
            this.cmbThermal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThermal.FormattingEnabled = true;
            this.cmbThermal.Location = new System.Drawing.Point(481, 17);
            this.cmbThermal.Name = "cmbThermal";
            this.cmbThermal.Size = new System.Drawing.Size(88, 21);
            this.cmbThermal.TabIndex = 41;
            // 
            // lblThermal
            // 
            this.lblThermal.AutoSize = true;
            this.lblThermal.Location = new System.Drawing.Point(366, 20);
            this.lblThermal.Name = "lblThermal";
            this.lblThermal.Size = new System.Drawing.Size(65, 13);
            this.lblThermal.TabIndex = 64;
            this.lblThermal.Text = "サーマル(%)";
            // 
            // btnMagnetic
            // 
            this.btnMagnetic.Location = new System.Drawing.Point(229, 15);
            this.btnMagnetic.Name = "btnMagnetic";
            this.btnMagnetic.Size = new System.Drawing.Size(109, 23);
            this.btnMagnetic.TabIndex = 40;
            this.btnMagnetic.Text = "作成";
            this.btnMagnetic.UseVisualStyleBackColor = true;
            this.btnMagnetic.Click += new System.EventHandler(this.btnMagnetic_OnClick);
            // 
            // cmbMagnetic
            // 
            this.cmbMagnetic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMagnetic.FormattingEnabled = true;
            this.cmbMagnetic.Location = new System.Drawing.Point(134, 16);
            this.cmbMagnetic.Name = "cmbMagnetic";
            this.cmbMagnetic.Size = new System.Drawing.Size(88, 21);
            this.cmbMagnetic.TabIndex = 39;
            // 
            // lblMagnetic
            // 
            this.lblMagnetic.AutoSize = true;
            this.lblMagnetic.Location = new System.Drawing.Point(24, 20);
            this.lblMagnetic.Name = "lblMagnetic";
            this.lblMagnetic.Size = new System.Drawing.Size(97, 13);
            this.lblMagnetic.TabIndex = 61;
            this.lblMagnetic.Text = "瞬時引外し値(A)";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(300, 48);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(240, 20);
            this.txtFileName.TabIndex = 45;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(177, 51);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(70, 13);
            this.lblFileName.TabIndex = 4;
            this.lblFileName.Text = "ファイル名前";
            // 
            // btnHandInput
            // 
            this.btnHandInput.Location = new System.Drawing.Point(169, 77);
            this.btnHandInput.Name = "btnHandInput";
            this.btnHandInput.Size = new System.Drawing.Size(125, 29);
            this.btnHandInput.TabIndex = 47;
            this.btnHandInput.Text = "データ入力";
            this.btnHandInput.UseVisualStyleBackColor = true;
            this.btnHandInput.Click += new System.EventHandler(this.btnHandInput_OnClick);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(545, 45);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(24, 25);
            this.btnBrowse.TabIndex = 46;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_OnClick);
            // 
            // rdbHandInput
            // 
            this.rdbHandInput.AutoSize = true;
            this.rdbHandInput.Location = new System.Drawing.Point(27, 83);
            this.rdbHandInput.Name = "rdbHandInput";
            this.rdbHandInput.Size = new System.Drawing.Size(77, 17);
            this.rdbHandInput.TabIndex = 44;
            this.rdbHandInput.TabStop = true;
            this.rdbHandInput.Text = "手働入力";
            this.rdbHandInput.UseVisualStyleBackColor = true;
            this.rdbHandInput.CheckedChanged += new System.EventHandler(this.rdbHandInput_OnCheckedChanged);
            // 
            // rdbCSV
            // 
            this.rdbCSV.AutoSize = true;
            this.rdbCSV.Location = new System.Drawing.Point(27, 49);
            this.rdbCSV.Name = "rdbCSV";
            this.rdbCSV.Size = new System.Drawing.Size(133, 17);
            this.rdbCSV.TabIndex = 43;
            this.rdbCSV.TabStop = true;
            this.rdbCSV.Text = "CSVファイルから入力";
            this.rdbCSV.UseVisualStyleBackColor = true;
            this.rdbCSV.CheckedChanged += new System.EventHandler(this.rdbCSV_OnCheckedChanged);
            // 
            // grbDial
            // 
            this.grbDial.Controls.Add(this.lblDial);
            this.grbDial.Controls.Add(this.lblT2D);
            this.grbDial.Controls.Add(this.lblI2D);
            this.grbDial.Controls.Add(this.lblLTExp);
            this.grbDial.Controls.Add(this.lblT1D);
            this.grbDial.Controls.Add(this.cmbLTF7);
            this.grbDial.Controls.Add(this.cmbLTF6);
            this.grbDial.Controls.Add(this.cmbLTF5);
            this.grbDial.Controls.Add(this.cmbLTF4);
            this.grbDial.Controls.Add(this.cmbLTF3);
            this.grbDial.Controls.Add(this.cmbLTF2);
            this.grbDial.Controls.Add(this.label7);
            this.grbDial.Controls.Add(this.label6);
            this.grbDial.Controls.Add(this.label5);
            this.grbDial.Controls.Add(this.label4);
            this.grbDial.Controls.Add(this.label3);
            this.grbDial.Controls.Add(this.label2);
            this.grbDial.Controls.Add(this.label1);
            this.grbDial.Controls.Add(this.cmbLTF1);
            this.grbDial.Controls.Add(this.txtT27);
            this.grbDial.Controls.Add(this.txtT26);
            this.grbDial.Controls.Add(this.txtT25);
            this.grbDial.Controls.Add(this.txtT24);
            this.grbDial.Controls.Add(this.txtT23);
            this.grbDial.Controls.Add(this.txtT22);
            this.grbDial.Controls.Add(this.txtT21);
            this.grbDial.Controls.Add(this.txtI27);
            this.grbDial.Controls.Add(this.txtI26);
            this.grbDial.Controls.Add(this.txtI25);
            this.grbDial.Controls.Add(this.txtI24);
            this.grbDial.Controls.Add(this.txtI23);
            this.grbDial.Controls.Add(this.txtI22);
            this.grbDial.Controls.Add(this.txtI21);
            this.grbDial.Controls.Add(this.txtT17);
            this.grbDial.Controls.Add(this.txtT16);
            this.grbDial.Controls.Add(this.txtT15);
            this.grbDial.Controls.Add(this.txtT14);
            this.grbDial.Controls.Add(this.txtT13);
            this.grbDial.Controls.Add(this.txtT12);
            this.grbDial.Controls.Add(this.txtT11);
            this.grbDial.Controls.Add(this.cmbDialNum);
            this.grbDial.Controls.Add(this.lblDialNum);
            this.grbDial.Location = new System.Drawing.Point(709, 282);
            this.grbDial.Name = "grbDial";
            this.grbDial.Size = new System.Drawing.Size(663, 186);
            this.grbDial.TabIndex = 56;
            this.grbDial.TabStop = false;
            this.grbDial.Text = "ダイヤル特性";
            // 
            // lblDial
            // 
            this.lblDial.AutoSize = true;
            this.lblDial.Location = new System.Drawing.Point(11, 51);
            this.lblDial.Name = "lblDial";
            this.lblDial.Size = new System.Drawing.Size(73, 13);
            this.lblDial.TabIndex = 41;
            this.lblDial.Text = "ダイヤル番号";
            // 
            // lblT2D
            // 
            this.lblT2D.AutoSize = true;
            this.lblT2D.Location = new System.Drawing.Point(11, 163);
            this.lblT2D.Name = "lblT2D";
            this.lblT2D.Size = new System.Drawing.Size(140, 13);
            this.lblT2D.TabIndex = 40;
            this.lblT2D.Text = "Short Time Delay tsd(s)";
            // 
            // lblI2D
            // 
            this.lblI2D.AutoSize = true;
            this.lblI2D.Location = new System.Drawing.Point(11, 134);
            this.lblI2D.Name = "lblI2D";
            this.lblI2D.Size = new System.Drawing.Size(139, 13);
            this.lblI2D.TabIndex = 39;
            this.lblI2D.Text = "Short Time Delay Isd(%)";
            // 
            // lblLTExp
            // 
            this.lblLTExp.AutoSize = true;
            this.lblLTExp.Location = new System.Drawing.Point(11, 106);
            this.lblLTExp.Name = "lblLTExp";
            this.lblLTExp.Size = new System.Drawing.Size(149, 13);
            this.lblLTExp.TabIndex = 38;
            this.lblLTExp.Text = "Long Time Delay Formula";
            // 
            // lblT1D
            // 
            this.lblT1D.AutoSize = true;
            this.lblT1D.Location = new System.Drawing.Point(11, 77);
            this.lblT1D.Name = "lblT1D";
            this.lblT1D.Size = new System.Drawing.Size(131, 13);
            this.lblT1D.TabIndex = 37;
            this.lblT1D.Text = "Long Time Delay tR(s)";
            // 
            // cmbLTF7
            // 
            this.cmbLTF7.FormattingEnabled = true;
            this.cmbLTF7.Items.AddRange(new object[] {
            "200%",
            "600%"});
            this.cmbLTF7.Location = new System.Drawing.Point(576, 102);
            this.cmbLTF7.Name = "cmbLTF7";
            this.cmbLTF7.Size = new System.Drawing.Size(50, 21);
            this.cmbLTF7.TabIndex = 36;
            // 
            // cmbLTF6
            // 
            this.cmbLTF6.FormattingEnabled = true;
            this.cmbLTF6.Items.AddRange(new object[] {
            "200%",
            "600%"});
            this.cmbLTF6.Location = new System.Drawing.Point(523, 102);
            this.cmbLTF6.Name = "cmbLTF6";
            this.cmbLTF6.Size = new System.Drawing.Size(50, 21);
            this.cmbLTF6.TabIndex = 35;
            // 
            // cmbLTF5
            // 
            this.cmbLTF5.FormattingEnabled = true;
            this.cmbLTF5.Items.AddRange(new object[] {
            "200%",
            "600%"});
            this.cmbLTF5.Location = new System.Drawing.Point(470, 102);
            this.cmbLTF5.Name = "cmbLTF5";
            this.cmbLTF5.Size = new System.Drawing.Size(50, 21);
            this.cmbLTF5.TabIndex = 34;
            // 
            // cmbLTF4
            // 
            this.cmbLTF4.FormattingEnabled = true;
            this.cmbLTF4.Items.AddRange(new object[] {
            "200%",
            "600%"});
            this.cmbLTF4.Location = new System.Drawing.Point(417, 102);
            this.cmbLTF4.Name = "cmbLTF4";
            this.cmbLTF4.Size = new System.Drawing.Size(50, 21);
            this.cmbLTF4.TabIndex = 33;
            // 
            // cmbLTF3
            // 
            this.cmbLTF3.FormattingEnabled = true;
            this.cmbLTF3.Items.AddRange(new object[] {
            "200%",
            "600%"});
            this.cmbLTF3.Location = new System.Drawing.Point(364, 102);
            this.cmbLTF3.Name = "cmbLTF3";
            this.cmbLTF3.Size = new System.Drawing.Size(50, 21);
            this.cmbLTF3.TabIndex = 32;
            // 
            // cmbLTF2
            // 
            this.cmbLTF2.FormattingEnabled = true;
            this.cmbLTF2.Items.AddRange(new object[] {
            "200%",
            "600%"});
            this.cmbLTF2.Location = new System.Drawing.Point(311, 102);
            this.cmbLTF2.Name = "cmbLTF2";
            this.cmbLTF2.Size = new System.Drawing.Size(50, 21);
            this.cmbLTF2.TabIndex = 31;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(594, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "7";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(543, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(489, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "5";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(437, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(385, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(331, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(278, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "1";
            // 
            // cmbLTF1
            // 
            this.cmbLTF1.FormattingEnabled = true;
            this.cmbLTF1.Items.AddRange(new object[] {
            "200%",
            "600%"});
            this.cmbLTF1.Location = new System.Drawing.Point(258, 102);
            this.cmbLTF1.Name = "cmbLTF1";
            this.cmbLTF1.Size = new System.Drawing.Size(50, 21);
            this.cmbLTF1.TabIndex = 23;
            // 
            // txtT27
            // 
            this.txtT27.Location = new System.Drawing.Point(576, 161);
            this.txtT27.Name = "txtT27";
            this.txtT27.Size = new System.Drawing.Size(50, 20);
            this.txtT27.TabIndex = 22;
            // 
            // txtT26
            // 
            this.txtT26.Location = new System.Drawing.Point(523, 161);
            this.txtT26.Name = "txtT26";
            this.txtT26.Size = new System.Drawing.Size(50, 20);
            this.txtT26.TabIndex = 21;
            // 
            // txtT25
            // 
            this.txtT25.Location = new System.Drawing.Point(469, 161);
            this.txtT25.Name = "txtT25";
            this.txtT25.Size = new System.Drawing.Size(50, 20);
            this.txtT25.TabIndex = 20;
            // 
            // txtT24
            // 
            this.txtT24.Location = new System.Drawing.Point(416, 161);
            this.txtT24.Name = "txtT24";
            this.txtT24.Size = new System.Drawing.Size(50, 20);
            this.txtT24.TabIndex = 19;
            // 
            // txtT23
            // 
            this.txtT23.Location = new System.Drawing.Point(364, 161);
            this.txtT23.Name = "txtT23";
            this.txtT23.Size = new System.Drawing.Size(50, 20);
            this.txtT23.TabIndex = 18;
            // 
            // txtT22
            // 
            this.txtT22.Location = new System.Drawing.Point(311, 161);
            this.txtT22.Name = "txtT22";
            this.txtT22.Size = new System.Drawing.Size(50, 20);
            this.txtT22.TabIndex = 17;
            // 
            // txtT21
            // 
            this.txtT21.Location = new System.Drawing.Point(258, 161);
            this.txtT21.Name = "txtT21";
            this.txtT21.Size = new System.Drawing.Size(50, 20);
            this.txtT21.TabIndex = 16;
            // 
            // txtI27
            // 
            this.txtI27.Location = new System.Drawing.Point(576, 131);
            this.txtI27.Name = "txtI27";
            this.txtI27.Size = new System.Drawing.Size(50, 20);
            this.txtI27.TabIndex = 15;
            // 
            // txtI26
            // 
            this.txtI26.Location = new System.Drawing.Point(523, 131);
            this.txtI26.Name = "txtI26";
            this.txtI26.Size = new System.Drawing.Size(50, 20);
            this.txtI26.TabIndex = 14;
            // 
            // txtI25
            // 
            this.txtI25.Location = new System.Drawing.Point(470, 131);
            this.txtI25.Name = "txtI25";
            this.txtI25.Size = new System.Drawing.Size(50, 20);
            this.txtI25.TabIndex = 13;
            // 
            // txtI24
            // 
            this.txtI24.Location = new System.Drawing.Point(417, 131);
            this.txtI24.Name = "txtI24";
            this.txtI24.Size = new System.Drawing.Size(50, 20);
            this.txtI24.TabIndex = 12;
            // 
            // txtI23
            // 
            this.txtI23.Location = new System.Drawing.Point(364, 131);
            this.txtI23.Name = "txtI23";
            this.txtI23.Size = new System.Drawing.Size(50, 20);
            this.txtI23.TabIndex = 11;
            // 
            // txtI22
            // 
            this.txtI22.Location = new System.Drawing.Point(311, 131);
            this.txtI22.Name = "txtI22";
            this.txtI22.Size = new System.Drawing.Size(50, 20);
            this.txtI22.TabIndex = 10;
            // 
            // txtI21
            // 
            this.txtI21.Location = new System.Drawing.Point(258, 131);
            this.txtI21.Name = "txtI21";
            this.txtI21.Size = new System.Drawing.Size(50, 20);
            this.txtI21.TabIndex = 9;
            // 
            // txtT17
            // 
            this.txtT17.Location = new System.Drawing.Point(576, 74);
            this.txtT17.Name = "txtT17";
            this.txtT17.Size = new System.Drawing.Size(50, 20);
            this.txtT17.TabIndex = 8;
            // 
            // txtT16
            // 
            this.txtT16.Location = new System.Drawing.Point(523, 74);
            this.txtT16.Name = "txtT16";
            this.txtT16.Size = new System.Drawing.Size(50, 20);
            this.txtT16.TabIndex = 7;
            // 
            // txtT15
            // 
            this.txtT15.Location = new System.Drawing.Point(470, 74);
            this.txtT15.Name = "txtT15";
            this.txtT15.Size = new System.Drawing.Size(50, 20);
            this.txtT15.TabIndex = 6;
            // 
            // txtT14
            // 
            this.txtT14.Location = new System.Drawing.Point(417, 74);
            this.txtT14.Name = "txtT14";
            this.txtT14.Size = new System.Drawing.Size(50, 20);
            this.txtT14.TabIndex = 5;
            // 
            // txtT13
            // 
            this.txtT13.Location = new System.Drawing.Point(364, 74);
            this.txtT13.Name = "txtT13";
            this.txtT13.Size = new System.Drawing.Size(50, 20);
            this.txtT13.TabIndex = 4;
            // 
            // txtT12
            // 
            this.txtT12.Location = new System.Drawing.Point(311, 74);
            this.txtT12.Name = "txtT12";
            this.txtT12.Size = new System.Drawing.Size(50, 20);
            this.txtT12.TabIndex = 3;
            // 
            // txtT11
            // 
            this.txtT11.Location = new System.Drawing.Point(258, 74);
            this.txtT11.Name = "txtT11";
            this.txtT11.Size = new System.Drawing.Size(50, 20);
            this.txtT11.TabIndex = 2;
            // 
            // cmbDialNum
            // 
            this.cmbDialNum.FormattingEnabled = true;
            this.cmbDialNum.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cmbDialNum.Location = new System.Drawing.Point(149, 23);
            this.cmbDialNum.Name = "cmbDialNum";
            this.cmbDialNum.Size = new System.Drawing.Size(41, 21);
            this.cmbDialNum.TabIndex = 1;
            this.cmbDialNum.SelectedIndexChanged += new System.EventHandler(this.cmbDialNum_SelectedIndexChanged);
            // 
            // lblDialNum
            // 
            this.lblDialNum.AutoSize = true;
            this.lblDialNum.Location = new System.Drawing.Point(11, 25);
            this.lblDialNum.Name = "lblDialNum";
            this.lblDialNum.Size = new System.Drawing.Size(60, 13);
            this.lblDialNum.TabIndex = 0;
            this.lblDialNum.Text = "ダイヤル数";
            // 
            // grbOCR1
            // 
            this.grbOCR1.Controls.Add(this.txtTMStep);
            this.grbOCR1.Controls.Add(this.lblStep2);
            this.grbOCR1.Controls.Add(this.txtMaxTM);
            this.grbOCR1.Controls.Add(this.label11);
            this.grbOCR1.Controls.Add(this.txtMinTM);
            this.grbOCR1.Controls.Add(this.txtIMStep);
            this.grbOCR1.Controls.Add(this.lblStep1);
            this.grbOCR1.Controls.Add(this.txtMaxIM);
            this.grbOCR1.Controls.Add(this.label8);
            this.grbOCR1.Controls.Add(this.txtMinIM);
            this.grbOCR1.Controls.Add(this.lblCurrentMulti);
            this.grbOCR1.Controls.Add(this.lblTimeMulti);
            this.grbOCR1.Controls.Add(this.btnOCRExp);
            this.grbOCR1.Location = new System.Drawing.Point(709, 474);
            this.grbOCR1.Name = "grbOCR1";
            this.grbOCR1.Size = new System.Drawing.Size(663, 76);
            this.grbOCR1.TabIndex = 57;
            this.grbOCR1.TabStop = false;
            // 
            // txtTMStep
            // 
            this.txtTMStep.Location = new System.Drawing.Point(390, 47);
            this.txtTMStep.Name = "txtTMStep";
            this.txtTMStep.Size = new System.Drawing.Size(61, 20);
            this.txtTMStep.TabIndex = 35;
            // 
            // lblStep2
            // 
            this.lblStep2.AutoSize = true;
            this.lblStep2.Location = new System.Drawing.Point(348, 50);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(31, 13);
            this.lblStep2.TabIndex = 34;
            this.lblStep2.Text = "step";
            // 
            // txtMaxTM
            // 
            this.txtMaxTM.Location = new System.Drawing.Point(274, 47);
            this.txtMaxTM.Name = "txtMaxTM";
            this.txtMaxTM.Size = new System.Drawing.Size(61, 20);
            this.txtMaxTM.TabIndex = 33;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(254, 51);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 13);
            this.label11.TabIndex = 32;
            this.label11.Text = "-";
            // 
            // txtMinTM
            // 
            this.txtMinTM.Location = new System.Drawing.Point(187, 47);
            this.txtMinTM.Name = "txtMinTM";
            this.txtMinTM.Size = new System.Drawing.Size(61, 20);
            this.txtMinTM.TabIndex = 31;
            // 
            // txtIMStep
            // 
            this.txtIMStep.Location = new System.Drawing.Point(390, 18);
            this.txtIMStep.Name = "txtIMStep";
            this.txtIMStep.Size = new System.Drawing.Size(61, 20);
            this.txtIMStep.TabIndex = 30;
            // 
            // lblStep1
            // 
            this.lblStep1.AutoSize = true;
            this.lblStep1.Location = new System.Drawing.Point(348, 21);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(31, 13);
            this.lblStep1.TabIndex = 29;
            this.lblStep1.Text = "step";
            // 
            // txtMaxIM
            // 
            this.txtMaxIM.Location = new System.Drawing.Point(274, 18);
            this.txtMaxIM.Name = "txtMaxIM";
            this.txtMaxIM.Size = new System.Drawing.Size(61, 20);
            this.txtMaxIM.TabIndex = 28;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(254, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 13);
            this.label8.TabIndex = 27;
            this.label8.Text = "-";
            // 
            // txtMinIM
            // 
            this.txtMinIM.Location = new System.Drawing.Point(187, 18);
            this.txtMinIM.Name = "txtMinIM";
            this.txtMinIM.Size = new System.Drawing.Size(61, 20);
            this.txtMinIM.TabIndex = 26;
            // 
            // lblCurrentMulti
            // 
            this.lblCurrentMulti.AutoSize = true;
            this.lblCurrentMulti.Location = new System.Drawing.Point(15, 21);
            this.lblCurrentMulti.Name = "lblCurrentMulti";
            this.lblCurrentMulti.Size = new System.Drawing.Size(125, 13);
            this.lblCurrentMulti.TabIndex = 23;
            this.lblCurrentMulti.Text = "Current multiplier IM";
            // 
            // lblTimeMulti
            // 
            this.lblTimeMulti.AutoSize = true;
            this.lblTimeMulti.Location = new System.Drawing.Point(15, 50);
            this.lblTimeMulti.Name = "lblTimeMulti";
            this.lblTimeMulti.Size = new System.Drawing.Size(113, 13);
            this.lblTimeMulti.TabIndex = 20;
            this.lblTimeMulti.Text = "Time multiplier TM";
            // 
            // btnOCRExp
            // 
            this.btnOCRExp.Location = new System.Drawing.Point(460, 31);
            this.btnOCRExp.Name = "btnOCRExp";
            this.btnOCRExp.Size = new System.Drawing.Size(169, 23);
            this.btnOCRExp.TabIndex = 7;
            this.btnOCRExp.Text = "計算式";
            this.btnOCRExp.UseVisualStyleBackColor = true;
            this.btnOCRExp.Click += new System.EventHandler(this.btnOCRExp_Click);
            // 
            // grbOCR2
            // 
            this.grbOCR2.Controls.Add(this.chkDefinite);
            this.grbOCR2.Controls.Add(this.btnMaximum);
            this.grbOCR2.Controls.Add(this.cmbMaximum);
            this.grbOCR2.Controls.Add(this.lblMaximum);
            this.grbOCR2.Controls.Add(this.btnMinimum);
            this.grbOCR2.Controls.Add(this.cmbMinimum);
            this.grbOCR2.Controls.Add(this.lblMinimum);
            this.grbOCR2.Location = new System.Drawing.Point(709, 556);
            this.grbOCR2.Name = "grbOCR2";
            this.grbOCR2.Size = new System.Drawing.Size(663, 59);
            this.grbOCR2.TabIndex = 58;
            this.grbOCR2.TabStop = false;
            this.grbOCR2.Text = "有効範囲";
            // 
            // chkDefinite
            // 
            this.chkDefinite.AutoSize = true;
            this.chkDefinite.Location = new System.Drawing.Point(330, 65);
            this.chkDefinite.Name = "chkDefinite";
            this.chkDefinite.Size = new System.Drawing.Size(196, 17);
            this.chkDefinite.TabIndex = 13;
            this.chkDefinite.Text = "Definite Characteristic Is*100";
            this.chkDefinite.UseVisualStyleBackColor = true;
            // 
            // btnMaximum
            // 
            this.btnMaximum.Location = new System.Drawing.Point(548, 18);
            this.btnMaximum.Name = "btnMaximum";
            this.btnMaximum.Size = new System.Drawing.Size(109, 23);
            this.btnMaximum.TabIndex = 12;
            this.btnMaximum.Text = "編集";
            this.btnMaximum.UseVisualStyleBackColor = true;
            this.btnMaximum.Click += new System.EventHandler(this.btnMaximum_Click);
            // 
            // cmbMaximum
            // 
            this.cmbMaximum.FormattingEnabled = true;
            this.cmbMaximum.Location = new System.Drawing.Point(465, 21);
            this.cmbMaximum.Name = "cmbMaximum";
            this.cmbMaximum.Size = new System.Drawing.Size(77, 21);
            this.cmbMaximum.TabIndex = 11;
            // 
            // lblMaximum
            // 
            this.lblMaximum.AutoSize = true;
            this.lblMaximum.Location = new System.Drawing.Point(348, 26);
            this.lblMaximum.Name = "lblMaximum";
            this.lblMaximum.Size = new System.Drawing.Size(87, 13);
            this.lblMaximum.TabIndex = 10;
            this.lblMaximum.Text = "Maximum (*Is)";
            // 
            // btnMinimum
            // 
            this.btnMinimum.Location = new System.Drawing.Point(219, 19);
            this.btnMinimum.Name = "btnMinimum";
            this.btnMinimum.Size = new System.Drawing.Size(109, 23);
            this.btnMinimum.TabIndex = 9;
            this.btnMinimum.Text = "編集";
            this.btnMinimum.UseVisualStyleBackColor = true;
            this.btnMinimum.Click += new System.EventHandler(this.btnMinimum_Click);
            // 
            // cmbMinimum
            // 
            this.cmbMinimum.FormattingEnabled = true;
            this.cmbMinimum.Location = new System.Drawing.Point(132, 20);
            this.cmbMinimum.Name = "cmbMinimum";
            this.cmbMinimum.Size = new System.Drawing.Size(77, 21);
            this.cmbMinimum.TabIndex = 8;
            // 
            // lblMinimum
            // 
            this.lblMinimum.AutoSize = true;
            this.lblMinimum.Location = new System.Drawing.Point(17, 24);
            this.lblMinimum.Name = "lblMinimum";
            this.lblMinimum.Size = new System.Drawing.Size(85, 13);
            this.lblMinimum.TabIndex = 7;
            this.lblMinimum.Text = "Minimum (*Is)";
            // 
            // txtIn
            // 
            this.txtIn.Location = new System.Drawing.Point(184, 224);
            this.txtIn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtIn.Name = "txtIn";
            this.txtIn.Size = new System.Drawing.Size(64, 20);
            this.txtIn.TabIndex = 59;
            this.txtIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // frmBreakerAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1411, 720);
            this.Controls.Add(this.grbOCR2);
            this.Controls.Add(this.grbOCR1);
            this.Controls.Add(this.grbDial);
            this.Controls.Add(this.grbCSV);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.grbP2);
            this.Controls.Add(this.grbP1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbP4);
            this.Controls.Add(this.grbP3);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBreakerAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "遮断器プロパティー設定";
            this.grbP1.ResumeLayout(false);
            this.grbP1.PerformLayout();
            this.pnlTr0.ResumeLayout(false);
            this.pnlTr0.PerformLayout();
            this.pnlTrp.ResumeLayout(false);
            this.pnlTrp.PerformLayout();
            this.pnlTr.ResumeLayout(false);
            this.pnlTr.PerformLayout();
            this.pnlIr1.ResumeLayout(false);
            this.pnlIr1.PerformLayout();
            this.pnlIr.ResumeLayout(false);
            this.pnlIr.PerformLayout();
            this.pnlIr2.ResumeLayout(false);
            this.pnlIr2.PerformLayout();
            this.grbP4.ResumeLayout(false);
            this.grbP4.PerformLayout();
            this.grbP2.ResumeLayout(false);
            this.grbP2.PerformLayout();
            this.grbP3.ResumeLayout(false);
            this.grbP3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.pnlOCR2.ResumeLayout(false);
            this.grbCSV.ResumeLayout(false);
            this.grbCSV.PerformLayout();
            this.grbDial.ResumeLayout(false);
            this.grbDial.PerformLayout();
            this.grbOCR1.ResumeLayout(false);
            this.grbOCR1.PerformLayout();
            this.grbOCR2.ResumeLayout(false);
            this.grbOCR2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIn)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
