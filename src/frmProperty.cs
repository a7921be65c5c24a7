/*
 * A modal-style dialog for editing one breaker's curve settings. The constructor builds the
 * layout, resets the controls with Clear and takes the passed data into m_Breaker.
 * InitializeControls then shows or hides control groups by type and subtype and fills the combo
 * boxes from the data1 lists and their _DI indices. InitializeControlNames applies the localized
 * captions. After that, event handlers write selections back into m_Breaker as the user works.
 * btnSave_OnClick validates with CheckValid, copies the remaining control state in and passes
 * m_Breaker to Main.ChangeBreakerProperty. The isInit flag keeps some handlers from recomputing
 * while the constructor fires them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace Temcurve
{
	/// <summary>
	/// Several group boxes share one spot on the form: grbBaseCurrent, grpAcbCount and grbIn all
	/// sit at 236,35, and grbcmbIn overlaps them. InitializeControls decides which one is visible
	/// for the loaded breaker, so moving one of them in the designer affects every layout.
	/// </summary>
	public class frmProperty : Form
	{
		#region Data Member

		//------------------------------------------------

		private IContainer components = null;

		//------------------------------------------------

		private Label lblTitle;

		//------------------------------------------------

		private GroupBox grbRatedCurrent;
		/// <summary>
		/// Shares its position with txtRatedCurrent. InitializeControls shows exactly one of the
		/// two: the label for read-only ratings, the text box for editable or computed ones.
		/// </summary>
		private Label lblRatedCurrent;

		/// <summary>
		/// Its four radio buttons map to Ibc values 0 to 3, in the order rbBaseCurrent1 to
		/// rbBaseCurrent4.
		/// </summary>
		private GroupBox grbBaseCurrent;
		private RadioButton rbBaseCurrent4;
		private RadioButton rbBaseCurrent3;
		private RadioButton rbBaseCurrent2;
		private RadioButton rbBaseCurrent1;

		/// <summary>
		/// txtFrom and txtTo are parsed as floats on save; text that fails to parse stores 0.
		/// </summary>
		private GroupBox grbReflection;
		private Label lblTo;
		private Label lblTo_1;
		private TextBox txtTo;
		private Label lblFrom_1;
		private TextBox txtFrom;
		private Label lblFrom;

		/// <summary>
		/// Holds only btnColor, whose BackColor is the working value of the curve colour until
		/// save.
		/// </summary>
		private GroupBox grbColor;
		/// <summary>
		/// Chooses wide or narrow band. The wide option enables the max and min view checkboxes;
		/// the narrow option enables the thickness box instead.
		/// </summary>
		private GroupBox grbBandType;

		private Button btnSave;
		private Button btnCancel;

		/// <summary>
		/// grbP1 to grbP4 are the four curve sections. Each has a chkPn checkbox that enables or
		/// disables that section's combo boxes and is saved as data1.validN.
		/// </summary>
		private GroupBox grbP1;
		private GroupBox grbT1;
		private ComboBox cmbT1;
		private GroupBox grbI1;
		private ComboBox cmbI1;
		private CheckBox chkP1;

		private GroupBox grbP2;
		private CheckBox chkLamp2;
		private GroupBox grbT2;
		private ComboBox cmbT2;
		private GroupBox grbI2;
		private ComboBox cmbI2;
		private CheckBox chkP2;

		private GroupBox grbP3;
		private CheckBox chkP3;
		private GroupBox grbI3;
		private ComboBox cmbI3;

		private GroupBox grbP4;
		private CheckBox chkLamp4;
		private GroupBox grbT4;
		private ComboBox cmbT4;
		private GroupBox grbI4;
		private ComboBox cmbI4;
		private CheckBox chkP4;

		private Button btnColor;
		private ColorDialog dlgColorSelect;
		private RadioButton rdbSmall;
		private RadioButton rdbWide;
		private CheckBox chkMinView;
		private CheckBox chkMaxView;
		private NumericUpDown nudMiddleThick;

		private TextBox txtRatedCurrent;

		//------------------------------------------------

		private bool m_bSavedState;
		/// <summary>
		/// Working copy that every handler edits in place. The Data property hands it back to the
		/// caller.
		/// </summary>
		private BreakerData m_Breaker;

		//------------------------------------------------

		private GroupBox grbDial_L;
		/// <summary>
		/// The five buttons map to data1.Dial_DI 0 to 4. They are used only for type 0, subtypes 2
		/// and 3.
		/// </summary>
		private RadioButton rdbDial_L4;
		private RadioButton rdbDial_L3;
		private RadioButton rdbDial_L2;
		private RadioButton rdbDial_L1;
		private RadioButton rdbDial_L5;

		/// <summary>
		/// Seven buttons for type 1, subtypes 2 to 5. Each one drives T1, I2 and T2 to the same
		/// index at once.
		/// </summary>
		private GroupBox grbDial;
		private RadioButton rdbDial_4;
		private RadioButton rdbDial_3;
		private RadioButton rdbDial_2;
		private RadioButton rdbDial_1;
		private RadioButton rdbDial_7;
		private RadioButton rdbDial_6;
		private RadioButton rdbDial_5;

		/// <summary>
		/// Filled from m_Breaker.In only for type 1 with subtype 0 or 1. Its selection writes In_DI
		/// directly.
		/// </summary>
		private GroupBox grbcmbIn;
		private ComboBox cmbIn;

		/// <summary>
		/// Read-only display of data1.I3max. For subtypes 11 to 13 it is recomputed from In and the
		/// I3 selection.
		/// </summary>
		private GroupBox grbI3max;
		private TextBox txtI3max;

		/// <summary>
		/// Unit count used by four named breakers. The rated current is shown per unit and
		/// multiplied back on save.
		/// </summary>
		private GroupBox grpAcbCount;
		private NumericUpDown txtAcbCount;

		/// <summary>
		/// Ir1 and Ir2 are used for type 1, subtypes 11 to 13. In subtypes 11 and 12, I1 is their
		/// product rather than a free choice.
		/// </summary>
		private ComboBox cmbIr1;
		private ComboBox cmbIr2;
		private GroupBox grpIr2;
		private GroupBox grpIr1;
		/// <summary>
		/// Disabled and always holds a single computed item: the I1 selection times the I2
		/// percentage, divided by 100.
		/// </summary>
		private GroupBox grbI2Isd;
		private ComboBox cmbI2Isd;
		/// <summary>
		/// Disabled and holds a single computed item: In times the I4 percentage, divided by 100.
		/// </summary>
		private GroupBox grbI4Ig;
		private ComboBox cmbI4Ig;
		/// <summary>
		/// cmbT0 and cmbTp replace cmbT1 for type 1, subtypes 14 and 15. They save into Tr0_DI and
		/// Trp_DI.
		/// </summary>
		private GroupBox grbT0;
		private ComboBox cmbT0;
		private GroupBox grbTp;
		private ComboBox cmbTp;
		/// <summary>
		/// Numeric In entry for type 1, subtypes 14 to 17. Its range comes from the breaker's data
		/// when the dialog opens.
		/// </summary>
		private GroupBox grbIn;
		private NumericUpDown txtIn;
		/// <summary>
		/// Replaces cmbT2 for subtypes 16 and 17. On save, its value is mapped back to an index in
		/// data1.T2.
		/// </summary>
		private GroupBox grbT2_2;
		private NumericUpDown txtT2;

		/// <summary>
		/// True while the constructor fills controls. ComputeSubType11_13 and resetCmbI2 check it
		/// so that handlers fired by that filling do not rebuild lists from half-loaded state.
		/// </summary>
		private bool isInit = false;

		//------------------------------------------------

		#endregion

		#region Constructor

		protected override void Dispose(bool disposing)
		{
			// components is only created by designer code that uses it; when it is null there is
			// nothing extra to dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated layout. The event handlers attached here are live before
		/// InitializeControls runs. Setting Checked or SelectedIndex there therefore already
		/// triggers the handlers further down, which is why the constructor sets isInit first.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.grbRatedCurrent = new System.Windows.Forms.GroupBox();
			this.txtRatedCurrent = new System.Windows.Forms.TextBox();
			this.lblRatedCurrent = new System.Windows.Forms.Label();
			this.grbBaseCurrent = new System.Windows.Forms.GroupBox();
			this.rbBaseCurrent4 = new System.Windows.Forms.RadioButton();
			this.rbBaseCurrent3 = new System.Windows.Forms.RadioButton();
			this.rbBaseCurrent2 = new System.Windows.Forms.RadioButton();
			this.rbBaseCurrent1 = new System.Windows.Forms.RadioButton();
			this.grbDial = new System.Windows.Forms.GroupBox();
			this.rdbDial_7 = new System.Windows.Forms.RadioButton();
			this.rdbDial_6 = new System.Windows.Forms.RadioButton();
			this.rdbDial_5 = new System.Windows.Forms.RadioButton();
			this.rdbDial_4 = new System.Windows.Forms.RadioButton();
			this.rdbDial_3 = new System.Windows.Forms.RadioButton();
			this.rdbDial_2 = new System.Windows.Forms.RadioButton();
			this.rdbDial_1 = new System.Windows.Forms.RadioButton();
			this.grbReflection = new System.Windows.Forms.GroupBox();
			this.txtFrom = new System.Windows.Forms.TextBox();
			this.lblFrom_1 = new System.Windows.Forms.Label();
			this.lblTo_1 = new System.Windows.Forms.Label();
			this.txtTo = new System.Windows.Forms.TextBox();
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.grbColor = new System.Windows.Forms.GroupBox();
			this.btnColor = new System.Windows.Forms.Button();
			this.grbBandType = new System.Windows.Forms.GroupBox();
			this.nudMiddleThick = new System.Windows.Forms.NumericUpDown();
			this.chkMinView = new System.Windows.Forms.CheckBox();
			this.chkMaxView = new System.Windows.Forms.CheckBox();
			this.rdbSmall = new System.Windows.Forms.RadioButton();
			this.rdbWide = new System.Windows.Forms.RadioButton();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grbP1 = new System.Windows.Forms.GroupBox();
			this.grbTp = new System.Windows.Forms.GroupBox();
			this.cmbTp = new System.Windows.Forms.ComboBox();
			this.grbT0 = new System.Windows.Forms.GroupBox();
			this.cmbT0 = new System.Windows.Forms.ComboBox();
			this.grpIr2 = new System.Windows.Forms.GroupBox();
			this.cmbIr2 = new System.Windows.Forms.ComboBox();
			this.grpIr1 = new System.Windows.Forms.GroupBox();
			this.cmbIr1 = new System.Windows.Forms.ComboBox();
			this.grbDial_L = new System.Windows.Forms.GroupBox();
			this.rdbDial_L5 = new System.Windows.Forms.RadioButton();
			this.rdbDial_L4 = new System.Windows.Forms.RadioButton();
			this.rdbDial_L3 = new System.Windows.Forms.RadioButton();
			this.rdbDial_L2 = new System.Windows.Forms.RadioButton();
			this.rdbDial_L1 = new System.Windows.Forms.RadioButton();
			this.grbT1 = new System.Windows.Forms.GroupBox();
			this.cmbT1 = new System.Windows.Forms.ComboBox();
			this.grbI1 = new System.Windows.Forms.GroupBox();
			this.cmbI1 = new System.Windows.Forms.ComboBox();
			this.chkP1 = new System.Windows.Forms.CheckBox();
			this.grbP2 = new System.Windows.Forms.GroupBox();
			this.grbT2_2 = new System.Windows.Forms.GroupBox();
			this.txtT2 = new System.Windows.Forms.NumericUpDown();
			this.grbI2Isd = new System.Windows.Forms.GroupBox();
			this.cmbI2Isd = new System.Windows.Forms.ComboBox();
			this.chkLamp2 = new System.Windows.Forms.CheckBox();
			this.grbT2 = new System.Windows.Forms.GroupBox();
			this.cmbT2 = new System.Windows.Forms.ComboBox();
			this.grbI2 = new System.Windows.Forms.GroupBox();
			this.cmbI2 = new System.Windows.Forms.ComboBox();
			this.chkP2 = new System.Windows.Forms.CheckBox();
			this.grbP3 = new System.Windows.Forms.GroupBox();
			this.grbI3max = new System.Windows.Forms.GroupBox();
			this.txtI3max = new System.Windows.Forms.TextBox();
			this.chkP3 = new System.Windows.Forms.CheckBox();
			this.grbI3 = new System.Windows.Forms.GroupBox();
			this.cmbI3 = new System.Windows.Forms.ComboBox();
			this.grbP4 = new System.Windows.Forms.GroupBox();
			this.grbI4Ig = new System.Windows.Forms.GroupBox();
			this.cmbI4Ig = new System.Windows.Forms.ComboBox();
			this.chkLamp4 = new System.Windows.Forms.CheckBox();
			this.grbT4 = new System.Windows.Forms.GroupBox();
			this.cmbT4 = new System.Windows.Forms.ComboBox();
			this.grbI4 = new System.Windows.Forms.GroupBox();
			this.cmbI4 = new System.Windows.Forms.ComboBox();
			this.chkP4 = new System.Windows.Forms.CheckBox();
			this.dlgColorSelect = new System.Windows.Forms.ColorDialog();
			this.grbcmbIn = new System.Windows.Forms.GroupBox();
			this.cmbIn = new System.Windows.Forms.ComboBox();
			this.grpAcbCount = new System.Windows.Forms.GroupBox();
			this.txtAcbCount = new System.Windows.Forms.NumericUpDown();
			this.grbIn = new System.Windows.Forms.GroupBox();
			this.txtIn = new System.Windows.Forms.NumericUpDown();
			this.grbRatedCurrent.SuspendLayout();
			this.grbBaseCurrent.SuspendLayout();
			this.grbDial.SuspendLayout();
			this.grbReflection.SuspendLayout();
			this.grbColor.SuspendLayout();
			this.grbBandType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMiddleThick)).BeginInit();
			this.grbP1.SuspendLayout();
			this.grbTp.SuspendLayout();
			this.grbT0.SuspendLayout();
			this.grpIr2.SuspendLayout();
			this.grpIr1.SuspendLayout();
			this.grbDial_L.SuspendLayout();
			this.grbT1.SuspendLayout();
			this.grbI1.SuspendLayout();
			this.grbP2.SuspendLayout();
			this.grbT2_2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtT2)).BeginInit();
			this.grbI2Isd.SuspendLayout();
			this.grbT2.SuspendLayout();
			this.grbI2.SuspendLayout();
			this.grbP3.SuspendLayout();
			this.grbI3max.SuspendLayout();
			this.grbI3.SuspendLayout();
			this.grbP4.SuspendLayout();
			this.grbI4Ig.SuspendLayout();
			this.grbT4.SuspendLayout();
			this.grbI4.SuspendLayout();
			this.grbcmbIn.SuspendLayout();
			this.grpAcbCount.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAcbCount)).BeginInit();
			this.grbIn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtIn)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.Green;
			this.lblTitle.Location = new System.Drawing.Point(87, 9);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(423, 23);
			this.lblTitle.TabIndex = 30;
			this.lblTitle.Text = "AME-LS-1";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// grbRatedCurrent
			// 
			this.grbRatedCurrent.Controls.Add(this.txtRatedCurrent);
			this.grbRatedCurrent.Controls.Add(this.lblRatedCurrent);
			this.grbRatedCurrent.Location = new System.Drawing.Point(7, 35);
			this.grbRatedCurrent.Name = "grbRatedCurrent";
			this.grbRatedCurrent.Size = new System.Drawing.Size(223, 45);
			this.grbRatedCurrent.TabIndex = 31;
			this.grbRatedCurrent.TabStop = false;
			this.grbRatedCurrent.Text = "Normal Rating";
			// 
			// txtRatedCurrent
			// 
			this.txtRatedCurrent.Location = new System.Drawing.Point(43, 18);
			this.txtRatedCurrent.Name = "txtRatedCurrent";
			this.txtRatedCurrent.Size = new System.Drawing.Size(71, 20);
			this.txtRatedCurrent.TabIndex = 0;
			this.txtRatedCurrent.TextChanged += new System.EventHandler(this.txtRatedCurrent_TextChanged);
			// 
			// lblRatedCurrent
			// 
			this.lblRatedCurrent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRatedCurrent.Location = new System.Drawing.Point(43, 19);
			this.lblRatedCurrent.Name = "lblRatedCurrent";
			this.lblRatedCurrent.Size = new System.Drawing.Size(71, 20);
			this.lblRatedCurrent.TabIndex = 32;
			this.lblRatedCurrent.Text = "100";
			this.lblRatedCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grbBaseCurrent
			// 
			this.grbBaseCurrent.Controls.Add(this.rbBaseCurrent4);
			this.grbBaseCurrent.Controls.Add(this.rbBaseCurrent3);
			this.grbBaseCurrent.Controls.Add(this.rbBaseCurrent2);
			this.grbBaseCurrent.Controls.Add(this.rbBaseCurrent1);
			this.grbBaseCurrent.Location = new System.Drawing.Point(236, 35);
			this.grbBaseCurrent.Name = "grbBaseCurrent";
			this.grbBaseCurrent.Size = new System.Drawing.Size(365, 45);
			this.grbBaseCurrent.TabIndex = 33;
			this.grbBaseCurrent.TabStop = false;
			this.grbBaseCurrent.Text = "Base Current";
			// 
			// rbBaseCurrent4
			// 
			this.rbBaseCurrent4.AutoSize = true;
			this.rbBaseCurrent4.Location = new System.Drawing.Point(207, 20);
			this.rbBaseCurrent4.Name = "rbBaseCurrent4";
			this.rbBaseCurrent4.Size = new System.Drawing.Size(42, 17);
			this.rbBaseCurrent4.TabIndex = 4;
			this.rbBaseCurrent4.TabStop = true;
			this.rbBaseCurrent4.Text = "1.0";
			this.rbBaseCurrent4.UseVisualStyleBackColor = true;
			// 
			// rbBaseCurrent3
			// 
			this.rbBaseCurrent3.AutoSize = true;
			this.rbBaseCurrent3.Location = new System.Drawing.Point(145, 20);
			this.rbBaseCurrent3.Name = "rbBaseCurrent3";
			this.rbBaseCurrent3.Size = new System.Drawing.Size(49, 17);
			this.rbBaseCurrent3.TabIndex = 3;
			this.rbBaseCurrent3.TabStop = true;
			this.rbBaseCurrent3.Text = "0.80";
			this.rbBaseCurrent3.UseVisualStyleBackColor = true;
			// 
			// rbBaseCurrent2
			// 
			this.rbBaseCurrent2.AutoSize = true;
			this.rbBaseCurrent2.Location = new System.Drawing.Point(81, 20);
			this.rbBaseCurrent2.Name = "rbBaseCurrent2";
			this.rbBaseCurrent2.Size = new System.Drawing.Size(49, 17);
			this.rbBaseCurrent2.TabIndex = 2;
			this.rbBaseCurrent2.TabStop = true;
			this.rbBaseCurrent2.Text = "0.63";
			this.rbBaseCurrent2.UseVisualStyleBackColor = true;
			// 
			// rbBaseCurrent1
			// 
			this.rbBaseCurrent1.AutoSize = true;
			this.rbBaseCurrent1.Location = new System.Drawing.Point(18, 20);
			this.rbBaseCurrent1.Name = "rbBaseCurrent1";
			this.rbBaseCurrent1.Size = new System.Drawing.Size(49, 17);
			this.rbBaseCurrent1.TabIndex = 1;
			this.rbBaseCurrent1.TabStop = true;
			this.rbBaseCurrent1.Text = "0.50";
			this.rbBaseCurrent1.UseVisualStyleBackColor = true;
			// 
			// grbDial
			// 
			this.grbDial.Controls.Add(this.rdbDial_7);
			this.grbDial.Controls.Add(this.rdbDial_6);
			this.grbDial.Controls.Add(this.rdbDial_5);
			this.grbDial.Controls.Add(this.rdbDial_4);
			this.grbDial.Controls.Add(this.rdbDial_3);
			this.grbDial.Controls.Add(this.rdbDial_2);
			this.grbDial.Controls.Add(this.rdbDial_1);
			this.grbDial.Location = new System.Drawing.Point(7, 607);
			this.grbDial.Name = "grbDial";
			this.grbDial.Size = new System.Drawing.Size(265, 45);
			this.grbDial.TabIndex = 34;
			this.grbDial.TabStop = false;
			this.grbDial.Text = "Dial";
			// 
			// rdbDial_7
			// 
			this.rdbDial_7.AutoSize = true;
			this.rdbDial_7.Location = new System.Drawing.Point(224, 20);
			this.rdbDial_7.Name = "rdbDial_7";
			this.rdbDial_7.Size = new System.Drawing.Size(32, 17);
			this.rdbDial_7.TabIndex = 7;
			this.rdbDial_7.TabStop = true;
			this.rdbDial_7.Text = "7";
			this.rdbDial_7.UseVisualStyleBackColor = true;
			this.rdbDial_7.CheckedChanged += new System.EventHandler(this.rdbDial_7_CheckedChanged);
			// 
			// rdbDial_6
			// 
			this.rdbDial_6.AutoSize = true;
			this.rdbDial_6.Location = new System.Drawing.Point(189, 20);
			this.rdbDial_6.Name = "rdbDial_6";
			this.rdbDial_6.Size = new System.Drawing.Size(32, 17);
			this.rdbDial_6.TabIndex = 6;
			this.rdbDial_6.TabStop = true;
			this.rdbDial_6.Text = "6";
			this.rdbDial_6.UseVisualStyleBackColor = true;
			this.rdbDial_6.CheckedChanged += new System.EventHandler(this.rdbDial_6_CheckedChanged);
			// 
			// rdbDial_5
			// 
			this.rdbDial_5.AutoSize = true;
			this.rdbDial_5.Location = new System.Drawing.Point(154, 20);
			this.rdbDial_5.Name = "rdbDial_5";
			this.rdbDial_5.Size = new System.Drawing.Size(32, 17);
			this.rdbDial_5.TabIndex = 5;
			this.rdbDial_5.TabStop = true;
			this.rdbDial_5.Text = "5";
			this.rdbDial_5.UseVisualStyleBackColor = true;
			this.rdbDial_5.CheckedChanged += new System.EventHandler(this.rdbDial_5_CheckedChanged);
			// 
			// rdbDial_4
			// 
			this.rdbDial_4.AutoSize = true;
			this.rdbDial_4.Location = new System.Drawing.Point(119, 20);
			this.rdbDial_4.Name = "rdbDial_4";
			this.rdbDial_4.Size = new System.Drawing.Size(32, 17);
			this.rdbDial_4.TabIndex = 4;
			this.rdbDial_4.TabStop = true;
			this.rdbDial_4.Text = "4";
			this.rdbDial_4.UseVisualStyleBackColor = true;
			this.rdbDial_4.CheckedChanged += new System.EventHandler(this.rdbDial_4_CheckedChanged);
			// 
			// rdbDial_3
			// 
			this.rdbDial_3.AutoSize = true;
			this.rdbDial_3.Location = new System.Drawing.Point(84, 20);
			this.rdbDial_3.Name = "rdbDial_3";
			this.rdbDial_3.Size = new System.Drawing.Size(32, 17);
			this.rdbDial_3.TabIndex = 3;
			this.rdbDial_3.TabStop = true;
			this.rdbDial_3.Text = "3";
			this.rdbDial_3.UseVisualStyleBackColor = true;
			this.rdbDial_3.CheckedChanged += new System.EventHandler(this.rdbDial_3_CheckedChanged);
			// 
			// rdbDial_2
			// 
			this.rdbDial_2.AutoSize = true;
			this.rdbDial_2.Location = new System.Drawing.Point(49, 20);
			this.rdbDial_2.Name = "rdbDial_2";
			this.rdbDial_2.Size = new System.Drawing.Size(32, 17);
			this.rdbDial_2.TabIndex = 2;
			this.rdbDial_2.TabStop = true;
			this.rdbDial_2.Text = "2";
			this.rdbDial_2.UseVisualStyleBackColor = true;
			this.rdbDial_2.CheckedChanged += new System.EventHandler(this.rdbDial_2_CheckedChanged);
			// 
			// rdbDial_1
			// 
			this.rdbDial_1.AutoSize = true;
			this.rdbDial_1.Location = new System.Drawing.Point(14, 20);
			this.rdbDial_1.Name = "rdbDial_1";
			this.rdbDial_1.Size = new System.Drawing.Size(32, 17);
			this.rdbDial_1.TabIndex = 1;
			this.rdbDial_1.TabStop = true;
			this.rdbDial_1.Text = "1";
			this.rdbDial_1.UseVisualStyleBackColor = true;
			this.rdbDial_1.CheckedChanged += new System.EventHandler(this.rdbDial_1_CheckedChanged);
			// 
			// grbReflection
			// 
			this.grbReflection.Controls.Add(this.txtFrom);
			this.grbReflection.Controls.Add(this.lblFrom_1);
			this.grbReflection.Controls.Add(this.lblTo_1);
			this.grbReflection.Controls.Add(this.txtTo);
			this.grbReflection.Controls.Add(this.lblFrom);
			this.grbReflection.Controls.Add(this.lblTo);
			this.grbReflection.Location = new System.Drawing.Point(7, 86);
			this.grbReflection.Name = "grbReflection";
			this.grbReflection.Size = new System.Drawing.Size(130, 99);
			this.grbReflection.TabIndex = 34;
			this.grbReflection.TabStop = false;
			this.grbReflection.Text = "Reflection";
			// 
			// txtFrom
			// 
			this.txtFrom.Location = new System.Drawing.Point(55, 27);
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.Size = new System.Drawing.Size(45, 20);
			this.txtFrom.TabIndex = 5;
			this.txtFrom.Text = "10000";
			// 
			// lblFrom_1
			// 
			this.lblFrom_1.AutoSize = true;
			this.lblFrom_1.Location = new System.Drawing.Point(101, 32);
			this.lblFrom_1.Name = "lblFrom_1";
			this.lblFrom_1.Size = new System.Drawing.Size(15, 13);
			this.lblFrom_1.TabIndex = 36;
			this.lblFrom_1.Text = "V";
			// 
			// lblTo_1
			// 
			this.lblTo_1.AutoSize = true;
			this.lblTo_1.Location = new System.Drawing.Point(101, 69);
			this.lblTo_1.Name = "lblTo_1";
			this.lblTo_1.Size = new System.Drawing.Size(15, 13);
			this.lblTo_1.TabIndex = 38;
			this.lblTo_1.Text = "V";
			// 
			// txtTo
			// 
			this.txtTo.Location = new System.Drawing.Point(55, 64);
			this.txtTo.Name = "txtTo";
			this.txtTo.Size = new System.Drawing.Size(45, 20);
			this.txtTo.TabIndex = 6;
			// 
			// lblFrom
			// 
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new System.Drawing.Point(6, 30);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(36, 13);
			this.lblFrom.TabIndex = 35;
			this.lblFrom.Text = "From";
			// 
			// lblTo
			// 
			this.lblTo.AutoSize = true;
			this.lblTo.Location = new System.Drawing.Point(7, 67);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(22, 13);
			this.lblTo.TabIndex = 37;
			this.lblTo.Text = "To";
			// 
			// grbColor
			// 
			this.grbColor.Controls.Add(this.btnColor);
			this.grbColor.Location = new System.Drawing.Point(142, 87);
			this.grbColor.Name = "grbColor";
			this.grbColor.Size = new System.Drawing.Size(78, 98);
			this.grbColor.TabIndex = 39;
			this.grbColor.TabStop = false;
			this.grbColor.Text = "Color";
			// 
			// btnColor
			// 
			this.btnColor.Location = new System.Drawing.Point(15, 34);
			this.btnColor.Name = "btnColor";
			this.btnColor.Size = new System.Drawing.Size(49, 41);
			this.btnColor.TabIndex = 7;
			this.btnColor.UseVisualStyleBackColor = true;
			this.btnColor.Click += new System.EventHandler(this.btnColor_OnClick);
			// 
			// grbBandType
			// 
			this.grbBandType.Controls.Add(this.nudMiddleThick);
			this.grbBandType.Controls.Add(this.chkMinView);
			this.grbBandType.Controls.Add(this.chkMaxView);
			this.grbBandType.Controls.Add(this.rdbSmall);
			this.grbBandType.Controls.Add(this.rdbWide);
			this.grbBandType.Location = new System.Drawing.Point(225, 87);
			this.grbBandType.Name = "grbBandType";
			this.grbBandType.Size = new System.Drawing.Size(376, 98);
			this.grbBandType.TabIndex = 40;
			this.grbBandType.TabStop = false;
			this.grbBandType.Text = "Band Type";
			// 
			// nudMiddleThick
			// 
			this.nudMiddleThick.Location = new System.Drawing.Point(156, 64);
			this.nudMiddleThick.Name = "nudMiddleThick";
			this.nudMiddleThick.Size = new System.Drawing.Size(65, 20);
			this.nudMiddleThick.TabIndex = 14;
			// 
			// chkMinView
			// 
			this.chkMinView.AutoSize = true;
			this.chkMinView.Location = new System.Drawing.Point(156, 45);
			this.chkMinView.Name = "chkMinView";
			this.chkMinView.Size = new System.Drawing.Size(65, 17);
			this.chkMinView.TabIndex = 13;
			this.chkMinView.Text = "最小側";
			this.chkMinView.UseVisualStyleBackColor = true;
			// 
			// chkMaxView
			// 
			this.chkMaxView.AutoSize = true;
			this.chkMaxView.Location = new System.Drawing.Point(156, 21);
			this.chkMaxView.Name = "chkMaxView";
			this.chkMaxView.Size = new System.Drawing.Size(65, 17);
			this.chkMaxView.TabIndex = 12;
			this.chkMaxView.Text = "最大側";
			this.chkMaxView.UseVisualStyleBackColor = true;
			// 
			// rdbSmall
			// 
			this.rdbSmall.AutoSize = true;
			this.rdbSmall.Location = new System.Drawing.Point(22, 69);
			this.rdbSmall.Name = "rdbSmall";
			this.rdbSmall.Size = new System.Drawing.Size(49, 17);
			this.rdbSmall.TabIndex = 9;
			this.rdbSmall.TabStop = true;
			this.rdbSmall.Text = "狭い";
			this.rdbSmall.UseVisualStyleBackColor = true;
			this.rdbSmall.CheckedChanged += new System.EventHandler(this.rdbSmall_OnCheckedChanged);
			// 
			// rdbWide
			// 
			this.rdbWide.AutoSize = true;
			this.rdbWide.Location = new System.Drawing.Point(22, 19);
			this.rdbWide.Name = "rdbWide";
			this.rdbWide.Size = new System.Drawing.Size(49, 17);
			this.rdbWide.TabIndex = 8;
			this.rdbWide.TabStop = true;
			this.rdbWide.Text = "広い";
			this.rdbWide.UseVisualStyleBackColor = true;
			this.rdbWide.CheckedChanged += new System.EventHandler(this.rdbWide_OnCheckedChanged);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(387, 616);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(99, 30);
			this.btnSave.TabIndex = 26;
			this.btnSave.Text = "設 定";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_OnClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(505, 616);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(99, 30);
			this.btnCancel.TabIndex = 27;
			this.btnCancel.Text = "閉じる";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
			// 
			// grbP1
			// 
			this.grbP1.Controls.Add(this.grbTp);
			this.grbP1.Controls.Add(this.grbT0);
			this.grbP1.Controls.Add(this.grpIr2);
			this.grbP1.Controls.Add(this.grpIr1);
			this.grbP1.Controls.Add(this.grbDial_L);
			this.grbP1.Controls.Add(this.grbT1);
			this.grbP1.Controls.Add(this.grbI1);
			this.grbP1.Controls.Add(this.chkP1);
			this.grbP1.Location = new System.Drawing.Point(7, 190);
			this.grbP1.Name = "grbP1";
			this.grbP1.Size = new System.Drawing.Size(597, 110);
			this.grbP1.TabIndex = 42;
			this.grbP1.TabStop = false;
			this.grbP1.Text = "Standard Inverse";
			// 
			// grbTp
			// 
			this.grbTp.Controls.Add(this.cmbTp);
			this.grbTp.Location = new System.Drawing.Point(84, 62);
			this.grbTp.Name = "grbTp";
			this.grbTp.Size = new System.Drawing.Size(122, 44);
			this.grbTp.TabIndex = 65;
			this.grbTp.TabStop = false;
			this.grbTp.Text = "Delay (sec)";
			// 
			// cmbTp
			// 
			this.cmbTp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTp.FormattingEnabled = true;
			this.cmbTp.Location = new System.Drawing.Point(6, 16);
			this.cmbTp.Name = "cmbTp";
			this.cmbTp.Size = new System.Drawing.Size(109, 21);
			this.cmbTp.TabIndex = 15;
			// 
			// grbT0
			// 
			this.grbT0.Controls.Add(this.cmbT0);
			this.grbT0.Location = new System.Drawing.Point(29, 62);
			this.grbT0.Name = "grbT0";
			this.grbT0.Size = new System.Drawing.Size(122, 44);
			this.grbT0.TabIndex = 64;
			this.grbT0.TabStop = false;
			this.grbT0.Text = "Delay (sec)";
			// 
			// cmbT0
			// 
			this.cmbT0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbT0.FormattingEnabled = true;
			this.cmbT0.Location = new System.Drawing.Point(6, 16);
			this.cmbT0.Name = "cmbT0";
			this.cmbT0.Size = new System.Drawing.Size(109, 21);
			this.cmbT0.TabIndex = 15;
			// 
			// grpIr2
			// 
			this.grpIr2.Controls.Add(this.cmbIr2);
			this.grpIr2.Location = new System.Drawing.Point(480, 12);
			this.grpIr2.Name = "grpIr2";
			this.grpIr2.Size = new System.Drawing.Size(96, 47);
			this.grpIr2.TabIndex = 63;
			this.grpIr2.TabStop = false;
			this.grpIr2.Text = "IR2(A)";
			// 
			// cmbIr2
			// 
			this.cmbIr2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIr2.FormattingEnabled = true;
			this.cmbIr2.Location = new System.Drawing.Point(6, 18);
			this.cmbIr2.Name = "cmbIr2";
			this.cmbIr2.Size = new System.Drawing.Size(75, 21);
			this.cmbIr2.TabIndex = 49;
			this.cmbIr2.SelectedIndexChanged += new System.EventHandler(this.cmbIr2_SelectedIndexChanged);
			// 
			// grpIr1
			// 
			this.grpIr1.Controls.Add(this.cmbIr1);
			this.grpIr1.Location = new System.Drawing.Point(380, 12);
			this.grpIr1.Name = "grpIr1";
			this.grpIr1.Size = new System.Drawing.Size(92, 47);
			this.grpIr1.TabIndex = 63;
			this.grpIr1.TabStop = false;
			this.grpIr1.Text = "IR1(A)";
			// 
			// cmbIr1
			// 
			this.cmbIr1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIr1.FormattingEnabled = true;
			this.cmbIr1.Location = new System.Drawing.Point(6, 18);
			this.cmbIr1.Name = "cmbIr1";
			this.cmbIr1.Size = new System.Drawing.Size(77, 21);
			this.cmbIr1.TabIndex = 16;
			this.cmbIr1.SelectedIndexChanged += new System.EventHandler(this.cmbIr1_SelectedIndexChanged);
			// 
			// grbDial_L
			// 
			this.grbDial_L.Controls.Add(this.rdbDial_L5);
			this.grbDial_L.Controls.Add(this.rdbDial_L4);
			this.grbDial_L.Controls.Add(this.rdbDial_L3);
			this.grbDial_L.Controls.Add(this.rdbDial_L2);
			this.grbDial_L.Controls.Add(this.rdbDial_L1);
			this.grbDial_L.Location = new System.Drawing.Point(157, 65);
			this.grbDial_L.Name = "grbDial_L";
			this.grbDial_L.Size = new System.Drawing.Size(267, 40);
			this.grbDial_L.TabIndex = 45;
			this.grbDial_L.TabStop = false;
			// 
			// rdbDial_L5
			// 
			this.rdbDial_L5.AutoSize = true;
			this.rdbDial_L5.Location = new System.Drawing.Point(212, 15);
			this.rdbDial_L5.Name = "rdbDial_L5";
			this.rdbDial_L5.Size = new System.Drawing.Size(40, 17);
			this.rdbDial_L5.TabIndex = 4;
			this.rdbDial_L5.TabStop = true;
			this.rdbDial_L5.Text = "I4t";
			this.rdbDial_L5.UseVisualStyleBackColor = true;
			this.rdbDial_L5.CheckedChanged += new System.EventHandler(this.rdbDial_L5_CheckedChanged);
			// 
			// rdbDial_L4
			// 
			this.rdbDial_L4.AutoSize = true;
			this.rdbDial_L4.Location = new System.Drawing.Point(166, 15);
			this.rdbDial_L4.Name = "rdbDial_L4";
			this.rdbDial_L4.Size = new System.Drawing.Size(40, 17);
			this.rdbDial_L4.TabIndex = 3;
			this.rdbDial_L4.TabStop = true;
			this.rdbDial_L4.Text = "I3t";
			this.rdbDial_L4.UseVisualStyleBackColor = true;
			this.rdbDial_L4.CheckedChanged += new System.EventHandler(this.rdbDial_L4_CheckedChanged);
			// 
			// rdbDial_L3
			// 
			this.rdbDial_L3.AutoSize = true;
			this.rdbDial_L3.Location = new System.Drawing.Point(120, 15);
			this.rdbDial_L3.Name = "rdbDial_L3";
			this.rdbDial_L3.Size = new System.Drawing.Size(40, 17);
			this.rdbDial_L3.TabIndex = 2;
			this.rdbDial_L3.TabStop = true;
			this.rdbDial_L3.Text = "I2t";
			this.rdbDial_L3.UseVisualStyleBackColor = true;
			this.rdbDial_L3.CheckedChanged += new System.EventHandler(this.rdbDial_L3_CheckedChanged);
			// 
			// rdbDial_L2
			// 
			this.rdbDial_L2.AutoSize = true;
			this.rdbDial_L2.Location = new System.Drawing.Point(72, 15);
			this.rdbDial_L2.Name = "rdbDial_L2";
			this.rdbDial_L2.Size = new System.Drawing.Size(33, 17);
			this.rdbDial_L2.TabIndex = 1;
			this.rdbDial_L2.TabStop = true;
			this.rdbDial_L2.Text = "It";
			this.rdbDial_L2.UseVisualStyleBackColor = true;
			this.rdbDial_L2.CheckedChanged += new System.EventHandler(this.rdbDial_L2_CheckedChanged);
			// 
			// rdbDial_L1
			// 
			this.rdbDial_L1.AutoSize = true;
			this.rdbDial_L1.Location = new System.Drawing.Point(11, 15);
			this.rdbDial_L1.Name = "rdbDial_L1";
			this.rdbDial_L1.Size = new System.Drawing.Size(57, 17);
			this.rdbDial_L1.TabIndex = 0;
			this.rdbDial_L1.TabStop = true;
			this.rdbDial_L1.Text = "I0.02t";
			this.rdbDial_L1.UseVisualStyleBackColor = true;
			this.rdbDial_L1.CheckedChanged += new System.EventHandler(this.rdbDial_L1_CheckedChanged);
			// 
			// grbT1
			// 
			this.grbT1.Controls.Add(this.cmbT1);
			this.grbT1.Location = new System.Drawing.Point(302, 18);
			this.grbT1.Name = "grbT1";
			this.grbT1.Size = new System.Drawing.Size(122, 44);
			this.grbT1.TabIndex = 44;
			this.grbT1.TabStop = false;
			this.grbT1.Text = "Delay (sec)";
			// 
			// cmbT1
			// 
			this.cmbT1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbT1.FormattingEnabled = true;
			this.cmbT1.Location = new System.Drawing.Point(6, 16);
			this.cmbT1.Name = "cmbT1";
			this.cmbT1.Size = new System.Drawing.Size(109, 21);
			this.cmbT1.TabIndex = 15;
			this.cmbT1.SelectedIndexChanged += new System.EventHandler(this.cmbT1_SelectedIndexChanged);
			// 
			// grbI1
			// 
			this.grbI1.Controls.Add(this.cmbI1);
			this.grbI1.Location = new System.Drawing.Point(157, 18);
			this.grbI1.Name = "grbI1";
			this.grbI1.Size = new System.Drawing.Size(143, 44);
			this.grbI1.TabIndex = 43;
			this.grbI1.TabStop = false;
			this.grbI1.Text = "Pickup (%)";
			// 
			// cmbI1
			// 
			this.cmbI1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbI1.FormattingEnabled = true;
			this.cmbI1.Location = new System.Drawing.Point(6, 16);
			this.cmbI1.Name = "cmbI1";
			this.cmbI1.Size = new System.Drawing.Size(131, 21);
			this.cmbI1.TabIndex = 14;
			this.cmbI1.SelectedIndexChanged += new System.EventHandler(this.cmbI1_SelectedIndexChanged);
			// 
			// chkP1
			// 
			this.chkP1.AutoSize = true;
			this.chkP1.Location = new System.Drawing.Point(10, 27);
			this.chkP1.Name = "chkP1";
			this.chkP1.Size = new System.Drawing.Size(52, 17);
			this.chkP1.TabIndex = 13;
			this.chkP1.Text = "表示";
			this.chkP1.UseVisualStyleBackColor = true;
			this.chkP1.CheckedChanged += new System.EventHandler(this.chkP1_OnCheckedChanged);
			// 
			// grbP2
			// 
			this.grbP2.Controls.Add(this.grbT2_2);
			this.grbP2.Controls.Add(this.grbI2Isd);
			this.grbP2.Controls.Add(this.chkLamp2);
			this.grbP2.Controls.Add(this.grbT2);
			this.grbP2.Controls.Add(this.grbI2);
			this.grbP2.Controls.Add(this.chkP2);
			this.grbP2.Location = new System.Drawing.Point(7, 304);
			this.grbP2.Margin = new System.Windows.Forms.Padding(0);
			this.grbP2.Name = "grbP2";
			this.grbP2.Size = new System.Drawing.Size(597, 110);
			this.grbP2.TabIndex = 45;
			this.grbP2.TabStop = false;
			this.grbP2.Text = "STD";
			// 
			// grbT2_2
			// 
			this.grbT2_2.Controls.Add(this.txtT2);
			this.grbT2_2.Location = new System.Drawing.Point(408, 53);
			this.grbT2_2.Name = "grbT2_2";
			this.grbT2_2.Size = new System.Drawing.Size(180, 44);
			this.grbT2_2.TabIndex = 49;
			this.grbT2_2.TabStop = false;
			this.grbT2_2.Text = "Delay (sec)";
			// 
			// txtT2
			// 
			this.txtT2.DecimalPlaces = 2;
			this.txtT2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.txtT2.Location = new System.Drawing.Point(6, 19);
			this.txtT2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtT2.Name = "txtT2";
			this.txtT2.Size = new System.Drawing.Size(76, 20);
			this.txtT2.TabIndex = 2;
			this.txtT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtT2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// grbI2Isd
			// 
			this.grbI2Isd.Controls.Add(this.cmbI2Isd);
			this.grbI2Isd.Location = new System.Drawing.Point(225, 60);
			this.grbI2Isd.Name = "grbI2Isd";
			this.grbI2Isd.Size = new System.Drawing.Size(180, 44);
			this.grbI2Isd.TabIndex = 48;
			this.grbI2Isd.TabStop = false;
			this.grbI2Isd.Text = "Pickup current (A)";
			// 
			// cmbI2Isd
			// 
			this.cmbI2Isd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbI2Isd.FormattingEnabled = true;
			this.cmbI2Isd.Location = new System.Drawing.Point(6, 16);
			this.cmbI2Isd.Name = "cmbI2Isd";
			this.cmbI2Isd.Size = new System.Drawing.Size(131, 21);
			this.cmbI2Isd.TabIndex = 14;
			// 
			// chkLamp2
			// 
			this.chkLamp2.AutoSize = true;
			this.chkLamp2.Location = new System.Drawing.Point(115, 26);
			this.chkLamp2.Name = "chkLamp2";
			this.chkLamp2.Size = new System.Drawing.Size(81, 17);
			this.chkLamp2.TabIndex = 17;
			this.chkLamp2.Text = "ランプ特性";
			this.chkLamp2.UseVisualStyleBackColor = true;
			// 
			// grbT2
			// 
			this.grbT2.Controls.Add(this.cmbT2);
			this.grbT2.Location = new System.Drawing.Point(408, 10);
			this.grbT2.Name = "grbT2";
			this.grbT2.Size = new System.Drawing.Size(180, 44);
			this.grbT2.TabIndex = 47;
			this.grbT2.TabStop = false;
			this.grbT2.Text = "Delay (sec)";
			// 
			// cmbT2
			// 
			this.cmbT2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbT2.FormattingEnabled = true;
			this.cmbT2.Location = new System.Drawing.Point(6, 16);
			this.cmbT2.Name = "cmbT2";
			this.cmbT2.Size = new System.Drawing.Size(109, 21);
			this.cmbT2.TabIndex = 19;
			this.cmbT2.SelectedIndexChanged += new System.EventHandler(this.cmbT2_SelectedIndexChanged);
			// 
			// grbI2
			// 
			this.grbI2.Controls.Add(this.cmbI2);
			this.grbI2.Location = new System.Drawing.Point(225, 10);
			this.grbI2.Name = "grbI2";
			this.grbI2.Size = new System.Drawing.Size(180, 44);
			this.grbI2.TabIndex = 46;
			this.grbI2.TabStop = false;
			this.grbI2.Text = "Pickup (%)";
			// 
			// cmbI2
			// 
			this.cmbI2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbI2.FormattingEnabled = true;
			this.cmbI2.Location = new System.Drawing.Point(6, 16);
			this.cmbI2.Name = "cmbI2";
			this.cmbI2.Size = new System.Drawing.Size(131, 21);
			this.cmbI2.TabIndex = 18;
			this.cmbI2.SelectedIndexChanged += new System.EventHandler(this.cmbI2_SelectedIndexChanged);
			// 
			// chkP2
			// 
			this.chkP2.AutoSize = true;
			this.chkP2.Location = new System.Drawing.Point(10, 27);
			this.chkP2.Name = "chkP2";
			this.chkP2.Size = new System.Drawing.Size(52, 17);
			this.chkP2.TabIndex = 16;
			this.chkP2.Text = "表示";
			this.chkP2.UseVisualStyleBackColor = true;
			this.chkP2.CheckedChanged += new System.EventHandler(this.chkP2_OnCheckedChanged);
			// 
			// grbP3
			// 
			this.grbP3.Controls.Add(this.grbI3max);
			this.grbP3.Controls.Add(this.chkP3);
			this.grbP3.Controls.Add(this.grbI3);
			this.grbP3.Location = new System.Drawing.Point(7, 419);
			this.grbP3.Name = "grbP3";
			this.grbP3.Size = new System.Drawing.Size(597, 60);
			this.grbP3.TabIndex = 48;
			this.grbP3.TabStop = false;
			this.grbP3.Text = "Instantaneous";
			// 
			// grbI3max
			// 
			this.grbI3max.Controls.Add(this.txtI3max);
			this.grbI3max.Location = new System.Drawing.Point(380, 10);
			this.grbI3max.Name = "grbI3max";
			this.grbI3max.Size = new System.Drawing.Size(190, 44);
			this.grbI3max.TabIndex = 50;
			this.grbI3max.TabStop = false;
			this.grbI3max.Text = "設定電流 (%)";
			// 
			// txtI3max
			// 
			this.txtI3max.Enabled = false;
			this.txtI3max.Location = new System.Drawing.Point(6, 19);
			this.txtI3max.Name = "txtI3max";
			this.txtI3max.Size = new System.Drawing.Size(109, 20);
			this.txtI3max.TabIndex = 0;
			// 
			// chkP3
			// 
			this.chkP3.AutoSize = true;
			this.chkP3.Location = new System.Drawing.Point(10, 27);
			this.chkP3.Name = "chkP3";
			this.chkP3.Size = new System.Drawing.Size(52, 17);
			this.chkP3.TabIndex = 20;
			this.chkP3.Text = "表示";
			this.chkP3.UseVisualStyleBackColor = true;
			this.chkP3.CheckedChanged += new System.EventHandler(this.chkP3_OnCheckedChanged);
			// 
			// grbI3
			// 
			this.grbI3.Controls.Add(this.cmbI3);
			this.grbI3.Location = new System.Drawing.Point(225, 10);
			this.grbI3.Name = "grbI3";
			this.grbI3.Size = new System.Drawing.Size(143, 44);
			this.grbI3.TabIndex = 49;
			this.grbI3.TabStop = false;
			this.grbI3.Text = "Pickup (%)";
			// 
			// cmbI3
			// 
			this.cmbI3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbI3.FormattingEnabled = true;
			this.cmbI3.Location = new System.Drawing.Point(6, 16);
			this.cmbI3.Name = "cmbI3";
			this.cmbI3.Size = new System.Drawing.Size(131, 21);
			this.cmbI3.TabIndex = 21;
			this.cmbI3.SelectedIndexChanged += new System.EventHandler(this.cmbI3_SelectedIndexChanged);
			// 
			// grbP4
			// 
			this.grbP4.Controls.Add(this.grbI4Ig);
			this.grbP4.Controls.Add(this.chkLamp4);
			this.grbP4.Controls.Add(this.grbT4);
			this.grbP4.Controls.Add(this.grbI4);
			this.grbP4.Controls.Add(this.chkP4);
			this.grbP4.Location = new System.Drawing.Point(7, 494);
			this.grbP4.Name = "grbP4";
			this.grbP4.Size = new System.Drawing.Size(597, 110);
			this.grbP4.TabIndex = 50;
			this.grbP4.TabStop = false;
			this.grbP4.Text = "Ground Fault";
			// 
			// grbI4Ig
			// 
			this.grbI4Ig.Controls.Add(this.cmbI4Ig);
			this.grbI4Ig.Location = new System.Drawing.Point(225, 60);
			this.grbI4Ig.Name = "grbI4Ig";
			this.grbI4Ig.Size = new System.Drawing.Size(180, 44);
			this.grbI4Ig.TabIndex = 53;
			this.grbI4Ig.TabStop = false;
			this.grbI4Ig.Text = "Pickup current (A)";
			// 
			// cmbI4Ig
			// 
			this.cmbI4Ig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbI4Ig.FormattingEnabled = true;
			this.cmbI4Ig.Location = new System.Drawing.Point(6, 16);
			this.cmbI4Ig.Name = "cmbI4Ig";
			this.cmbI4Ig.Size = new System.Drawing.Size(131, 21);
			this.cmbI4Ig.TabIndex = 14;
			// 
			// chkLamp4
			// 
			this.chkLamp4.AutoSize = true;
			this.chkLamp4.Location = new System.Drawing.Point(114, 27);
			this.chkLamp4.Name = "chkLamp4";
			this.chkLamp4.Size = new System.Drawing.Size(81, 17);
			this.chkLamp4.TabIndex = 23;
			this.chkLamp4.Text = "ランプ特性";
			this.chkLamp4.UseVisualStyleBackColor = true;
			// 
			// grbT4
			// 
			this.grbT4.Controls.Add(this.cmbT4);
			this.grbT4.Location = new System.Drawing.Point(380, 10);
			this.grbT4.Name = "grbT4";
			this.grbT4.Size = new System.Drawing.Size(190, 44);
			this.grbT4.TabIndex = 52;
			this.grbT4.TabStop = false;
			this.grbT4.Text = "Delay (sec)";
			// 
			// cmbT4
			// 
			this.cmbT4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbT4.FormattingEnabled = true;
			this.cmbT4.Location = new System.Drawing.Point(6, 17);
			this.cmbT4.Name = "cmbT4";
			this.cmbT4.Size = new System.Drawing.Size(109, 21);
			this.cmbT4.TabIndex = 25;
			// 
			// grbI4
			// 
			this.grbI4.Controls.Add(this.cmbI4);
			this.grbI4.Location = new System.Drawing.Point(225, 10);
			this.grbI4.Name = "grbI4";
			this.grbI4.Size = new System.Drawing.Size(143, 44);
			this.grbI4.TabIndex = 51;
			this.grbI4.TabStop = false;
			this.grbI4.Text = "Pickup (%)";
			// 
			// cmbI4
			// 
			this.cmbI4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbI4.FormattingEnabled = true;
			this.cmbI4.Location = new System.Drawing.Point(6, 16);
			this.cmbI4.Name = "cmbI4";
			this.cmbI4.Size = new System.Drawing.Size(131, 21);
			this.cmbI4.TabIndex = 24;
			this.cmbI4.SelectedIndexChanged += new System.EventHandler(this.cmbI4_SelectedIndexChanged);
			// 
			// chkP4
			// 
			this.chkP4.AutoSize = true;
			this.chkP4.Location = new System.Drawing.Point(10, 26);
			this.chkP4.Name = "chkP4";
			this.chkP4.Size = new System.Drawing.Size(52, 17);
			this.chkP4.TabIndex = 22;
			this.chkP4.Text = "表示";
			this.chkP4.UseVisualStyleBackColor = true;
			this.chkP4.CheckedChanged += new System.EventHandler(this.chkP4_OnCheckedChanged);
			// 
			// grbcmbIn
			// 
			this.grbcmbIn.Controls.Add(this.cmbIn);
			this.grbcmbIn.Location = new System.Drawing.Point(300, 35);
			this.grbcmbIn.Name = "grbcmbIn";
			this.grbcmbIn.Size = new System.Drawing.Size(200, 45);
			this.grbcmbIn.TabIndex = 51;
			this.grbcmbIn.TabStop = false;
			this.grbcmbIn.Text = "定格電流 In(A)";
			// 
			// cmbIn
			// 
			this.cmbIn.FormattingEnabled = true;
			this.cmbIn.Location = new System.Drawing.Point(49, 18);
			this.cmbIn.Name = "cmbIn";
			this.cmbIn.Size = new System.Drawing.Size(109, 21);
			this.cmbIn.TabIndex = 0;
			this.cmbIn.SelectedIndexChanged += new System.EventHandler(this.cmbIn_SelectedIndexChanged);
			// 
			// grpAcbCount
			// 
			this.grpAcbCount.Controls.Add(this.txtAcbCount);
			this.grpAcbCount.Location = new System.Drawing.Point(236, 35);
			this.grpAcbCount.Name = "grpAcbCount";
			this.grpAcbCount.Size = new System.Drawing.Size(365, 45);
			this.grpAcbCount.TabIndex = 32;
			this.grpAcbCount.TabStop = false;
			this.grpAcbCount.Text = "No. of ACBs (pcs)";
			// 
			// txtAcbCount
			// 
			this.txtAcbCount.Location = new System.Drawing.Point(43, 19);
			this.txtAcbCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtAcbCount.Name = "txtAcbCount";
			this.txtAcbCount.Size = new System.Drawing.Size(64, 20);
			this.txtAcbCount.TabIndex = 2;
			this.txtAcbCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAcbCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// grbIn
			// 
			this.grbIn.Controls.Add(this.txtIn);
			this.grbIn.Location = new System.Drawing.Point(236, 35);
			this.grbIn.Name = "grbIn";
			this.grbIn.Size = new System.Drawing.Size(365, 45);
			this.grbIn.TabIndex = 32;
			this.grbIn.TabStop = false;
			this.grbIn.Text = "In(A)";
			// 
			// txtIn
			// 
			this.txtIn.Location = new System.Drawing.Point(43, 19);
			this.txtIn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtIn.Name = "txtIn";
			this.txtIn.Size = new System.Drawing.Size(64, 20);
			this.txtIn.TabIndex = 2;
			this.txtIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtIn.ValueChanged += new System.EventHandler(this.txtIn_ValueChanged);
			// 
			// frmProperty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(613, 659);
			this.Controls.Add(this.grbIn);
			this.Controls.Add(this.grpAcbCount);
			this.Controls.Add(this.grbDial);
			this.Controls.Add(this.grbBaseCurrent);
			this.Controls.Add(this.grbP4);
			this.Controls.Add(this.grbP3);
			this.Controls.Add(this.grbP2);
			this.Controls.Add(this.grbP1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.grbBandType);
			this.Controls.Add(this.grbColor);
			this.Controls.Add(this.grbReflection);
			this.Controls.Add(this.grbRatedCurrent);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.grbcmbIn);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProperty";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Electronic Device";
			this.grbRatedCurrent.ResumeLayout(false);
			this.grbRatedCurrent.PerformLayout();
			this.grbBaseCurrent.ResumeLayout(false);
			this.grbBaseCurrent.PerformLayout();
			this.grbDial.ResumeLayout(false);
			this.grbDial.PerformLayout();
			this.grbReflection.ResumeLayout(false);
			this.grbReflection.PerformLayout();
			this.grbColor.ResumeLayout(false);
			this.grbBandType.ResumeLayout(false);
			this.grbBandType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMiddleThick)).EndInit();
			this.grbP1.ResumeLayout(false);
			this.grbP1.PerformLayout();
			this.grbTp.ResumeLayout(false);
			this.grbT0.ResumeLayout(false);
			this.grpIr2.ResumeLayout(false);
			this.grpIr1.ResumeLayout(false);
			this.grbDial_L.ResumeLayout(false);
			this.grbDial_L.PerformLayout();
			this.grbT1.ResumeLayout(false);
			this.grbI1.ResumeLayout(false);
			this.grbP2.ResumeLayout(false);
			this.grbP2.PerformLayout();
			this.grbT2_2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtT2)).EndInit();
			this.grbI2Isd.ResumeLayout(false);
			this.grbT2.ResumeLayout(false);
			this.grbI2.ResumeLayout(false);
			this.grbP3.ResumeLayout(false);
			this.grbP3.PerformLayout();
			this.grbI3max.ResumeLayout(false);
			this.grbI3max.PerformLayout();
			this.grbI3.ResumeLayout(false);
			this.grbP4.ResumeLayout(false);
			this.grbP4.PerformLayout();
			this.grbI4Ig.ResumeLayout(false);
			this.grbT4.ResumeLayout(false);
			this.grbI4.ResumeLayout(false);
			this.grbcmbIn.ResumeLayout(false);
			this.grpAcbCount.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtAcbCount)).EndInit();
			this.grbIn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtIn)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// True only after a save that passed CheckValid. Cancel resets it to false. Saving does
		/// not close the dialog.
		/// </summary>
		public bool SavedState
		{
			get { return m_bSavedState; }
		}

		/// <summary>
		/// Returns the working copy, including changes made by handlers even when the user never
		/// saved.
		/// </summary>
		public BreakerData Data
		{
			get { return m_Breaker; }
		}

		/// <summary>
		/// The order is required. Controls must exist before Clear touches them, the data must be
		/// in m_Breaker before InitializeControls reads it, and captions come last because some
		/// depend on type and subtype.
		/// </summary>
		public frmProperty(BreakerData brkData)
		{
			// Set before InitializeComponent so every handler fired during setup sees the loading
			// state.
			isInit = true;

			InitializeComponent();
			Clear();
			// From here on, all reads in the dialog go through m_Breaker rather than brkData.
			m_Breaker.clone(brkData);
			InitializeControls();
			InitializeControlNames();

			// Cleared before the call below: resetCmbI2 returns immediately while isInit is true.
			isInit = false;
			// For subtypes 11 to 13, the I2 list is rebuilt once with onChange true. That sets
			// isInit again so the Isd value is recomputed at the end, and the next line clears it
			// afterwards.
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
			{
				resetCmbI2(true);
				isInit = false;
			}
		}

		#endregion

		#region Initalize

		private void InitializeControls()
		{
			// In this mode only the narrow band option is shown, so it and the thickness box move
			// up to the free row at 46.
			if (Main.DisplayMode)
			{
				rdbWide.Visible = false;
				chkMaxView.Visible = false;
				chkMinView.Visible = false;
				rdbSmall.Top = 46;
				nudMiddleThick.Top = 46;
			}

			lblTitle.Text = m_Breaker.name;
            txtFrom.Text = m_Breaker.rFrom.ToString();
            txtTo.Text = m_Breaker.rTo.ToString();
			btnColor.BackColor = m_Breaker.color;

			// Checking one radio button fires both band handlers, which set the enabled state of
			// the view checkboxes and the thickness box.
			if (m_Breaker.bandType == true) rdbWide.Checked = true;
			else rdbSmall.Checked = true;

			// Bit 0x1 means the max side is shown and bit 0x2 the min side; for example, a
			// showType of 3 checks both boxes.
			if ((m_Breaker.showType & 0x1) == 0x1) chkMaxView.Checked = true;
			else chkMaxView.Checked = false;
			if ((m_Breaker.showType & 0x2) == 0x2) chkMinView.Checked = true;
			else chkMinView.Checked = false;
			nudMiddleThick.Value = m_Breaker.middleThick;

			// The long-time section can only be shown when it has both a pickup list and a delay
			// list. Later branches enable it for subtypes 11 to 15 regardless.
			if (m_Breaker.data1.I1_Count > 0 && m_Breaker.data1.T1_Count > 0)
				chkP1.Enabled = true;
			else chkP1.Enabled = false;

			// Subtypes 14 and 15 replace the single delay combo with a base time and a percentage.
			// grbT0 takes grbI1's left edge at width 220, and grbTp follows 2 pixels to its right
			// at width 200.
			if (m_Breaker.type == 1 && m_Breaker.subtype >= 14 && m_Breaker.subtype <= 15)
			{
				chkP1.Enabled = true;
				grbIn.Visible = true;
				grbT0.Visible = true;
				grbTp.Visible = true;
				grbT1.Visible = false;

				grbT0.Left = grbI1.Left;
				grbT0.Width = 220;
				grbTp.Left = grbT0.Left + grbT0.Width + 2;
				grbTp.Width = 200;
			}
			else
			{
				grbIn.Visible = false;
				grbT0.Visible = false;
				grbTp.Visible = false;
			}
			// txtT2 spans the first to the last T2 entry and starts at T2[T2_DI]. It is placed
			// exactly where grbT2 was.
			if (m_Breaker.type == 1 && m_Breaker.subtype >= 16 && m_Breaker.subtype <= 17)
			{
				grbIn.Visible = true;
				grbIn.Left = grbRatedCurrent.Left;
				grbT2.Visible = false;
				grbT2_2.Visible = true;

				txtT2.Minimum = Convert.ToDecimal(m_Breaker.data1.T2[0]);
				txtT2.Maximum = Convert.ToDecimal(m_Breaker.data1.T2[m_Breaker.data1.T2_Count - 1]);
				txtT2.Value = Convert.ToDecimal(m_Breaker.data1.T2[m_Breaker.data1.T2_DI]);

				grbT2_2.Top = grbT2.Top;
				grbT2_2.Left = grbT2.Left;
			}
			else
			{
				grbT2_2.Visible = false;
			}
			// Isd and Ig are derived values and stay disabled. Subtype 13 picks I1 directly from a
			// list. Subtypes 11 and 12 get I1 from Ir1 times Ir2, so cmbI1 is locked and grpIr2 is
			// shown.
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
			{
				chkP1.Enabled = true;
				cmbI2Isd.Enabled = false;
				cmbI4Ig.Enabled = false;

				grpIr1.Visible = true;
				if (m_Breaker.subtype != 13)
				{
					cmbI1.Enabled = false;
					grpIr2.Visible = true;
				}
				else
				{
					cmbI1.Enabled = true;
					grpIr2.Visible = false;
				}
				grbT1.Top = 60;
				grbT1.Left = grbI1.Left;
				grbI2Isd.Visible = true;
				grbI4Ig.Visible = true;
			}
			else
			{
				grpIr1.Visible = false;
				grpIr2.Visible = false;
				grbI2Isd.Visible = false;
				grbI4Ig.Visible = false;
			}

			// Each remaining section is enabled only when its lists are non-empty; the
			// instantaneous section needs only a pickup list.
			if (m_Breaker.data1.I2_Count > 0 && m_Breaker.data1.T2_Count > 0)
				chkP2.Enabled = true;
			else chkP2.Enabled = false;

			if (m_Breaker.data1.I3_Count > 0)
				chkP3.Enabled = true;
			else chkP3.Enabled = false;

			if (m_Breaker.data1.I4_Count > 0 && m_Breaker.data1.T4_Count > 0)
				chkP4.Enabled = true;
			else chkP4.Enabled = false;

			// For type 1, subtypes 2 to 5, the settings follow the dial, so lamp characteristics
			// are not offered.
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5))
			{
				chkLamp2.Visible = false;
				chkLamp4.Visible = false;
			}
			else
			{
				chkLamp2.Visible = true;
				chkLamp4.Visible = true;
			}

			// Type 0, subtype 4 has no ground fault section.
			if (m_Breaker.type == 0 && m_Breaker.subtype == 4)
			{
				grbP4.Visible = false;
			}
			else
			{
				grbP4.Visible = true;
			}

			// && binds tighter than ||, so this reads as type 0 with subtype up to 3, or type 1
			// with subtype 8 or 9.
			if (m_Breaker.type == 0 &&
				m_Breaker.subtype <= 3 ||
				m_Breaker.type == 1 && (m_Breaker.subtype == 8 || m_Breaker.subtype == 9))
			{
				grbBaseCurrent.Visible = true;
			}
			else
			{
				grbBaseCurrent.Visible = false;
			}


			if (m_Breaker.type == 0)
			{
				if (m_Breaker.subtype == 2 || m_Breaker.subtype == 3)
				{
					grbDial_L.Visible = true;
					// Dial_DI 0 to 4 checks one button. Any other value leaves all five unchecked.
					// Each check fires the matching rdbDial_L handler, which writes the same index
					// back.
					switch (m_Breaker.data1.Dial_DI)
					{
						case 0:
							rdbDial_L1.Checked = true;
							rdbDial_L2.Checked = false;
							rdbDial_L3.Checked = false;
							rdbDial_L4.Checked = false;
							rdbDial_L5.Checked = false;
							break;
						case 1:
							rdbDial_L1.Checked = false;
							rdbDial_L2.Checked = true;
							rdbDial_L3.Checked = false;
							rdbDial_L4.Checked = false;
							rdbDial_L5.Checked = false;
							break;
						case 2:
							rdbDial_L1.Checked = false;
							rdbDial_L2.Checked = false;
							rdbDial_L3.Checked = true;
							rdbDial_L4.Checked = false;
							rdbDial_L5.Checked = false;
							break;
						case 3:
							rdbDial_L1.Checked = false;
							rdbDial_L2.Checked = false;
							rdbDial_L3.Checked = false;
							rdbDial_L4.Checked = true;
							rdbDial_L5.Checked = false;
							break;
						case 4:
							rdbDial_L1.Checked = false;
							rdbDial_L2.Checked = false;
							rdbDial_L3.Checked = false;
							rdbDial_L4.Checked = false;
							rdbDial_L5.Checked = true;
							break;
						default:
							break;
					}
				}
				else
				{
					grbDial_L.Visible = false;
				}
			}
			else
			{
				grbDial_L.Visible = false;
			}

			// Moves the dial group onto the top row at 163,35. All seven buttons are cleared first
			// so only the stored index ends up checked.
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5))
			{
				grbDial.Visible = true;
				grbDial.Left = 163;
				grbDial.Top = 35;
				rdbDial_1.Checked = false;
				rdbDial_2.Checked = false;
				rdbDial_3.Checked = false;
				rdbDial_4.Checked = false;
				rdbDial_5.Checked = false;
				rdbDial_6.Checked = false;
				rdbDial_7.Checked = false;

				// The rdbDial handlers fired here also select indices in cmbT1, cmbI2 and cmbT2,
				// which are still empty at this point. The exception this raises is caught and
				// logged, after the data1 indices have already been written.
				try
				{
					switch (m_Breaker.data1.Dial_DI)
					{
						case 0:
							rdbDial_1.Checked = true;
							break;
						case 1:
							rdbDial_2.Checked = true;
							break;
						case 2:
							rdbDial_3.Checked = true;
							break;
						case 3:
							rdbDial_4.Checked = true;
							break;
						case 4:
							rdbDial_5.Checked = true;
							break;
						case 5:
							rdbDial_6.Checked = true;
							break;
						case 6:
							rdbDial_7.Checked = true;
							break;
					}
				}
				catch (Exception ex)
				{
					LogUtils.Error(ex);
				}

				// Enables only the first Dial_Count buttons; for example, a count of 3 enables
				// dials 1 to 3. A count outside 1 to 7 leaves every button disabled.
				rdbDial_1.Enabled = false;
				rdbDial_2.Enabled = false;
				rdbDial_3.Enabled = false;
				rdbDial_4.Enabled = false;
				rdbDial_5.Enabled = false;
				rdbDial_6.Enabled = false;
				rdbDial_7.Enabled = false;

				switch (m_Breaker.data1.Dial_Count)
				{
					case 1:
						rdbDial_1.Enabled = true;
						break;
					case 2:
						rdbDial_1.Enabled = true;
						rdbDial_2.Enabled = true;
						break;
					case 3:
						rdbDial_1.Enabled = true;
						rdbDial_2.Enabled = true;
						rdbDial_3.Enabled = true;
						break;
					case 4:
						rdbDial_1.Enabled = true;
						rdbDial_2.Enabled = true;
						rdbDial_3.Enabled = true;
						rdbDial_4.Enabled = true;
						break;
					case 5:
						rdbDial_1.Enabled = true;
						rdbDial_2.Enabled = true;
						rdbDial_3.Enabled = true;
						rdbDial_4.Enabled = true;
						rdbDial_5.Enabled = true;
						break;
					case 6:
						rdbDial_1.Enabled = true;
						rdbDial_2.Enabled = true;
						rdbDial_3.Enabled = true;
						rdbDial_4.Enabled = true;
						rdbDial_5.Enabled = true;
						rdbDial_6.Enabled = true;
						break;
					case 7:
						rdbDial_1.Enabled = true;
						rdbDial_2.Enabled = true;
						rdbDial_3.Enabled = true;
						rdbDial_4.Enabled = true;
						rdbDial_5.Enabled = true;
						rdbDial_6.Enabled = true;
						rdbDial_7.Enabled = true;
						break;
				}
			}
			else
			{
				grbDial.Visible = false;
			}

			// The instantaneous maximum box is shown for type 1, subtypes 2 to 9 and 11 to 13,
			// starting from the stored I3max.
			if (m_Breaker.type == 1 && ((m_Breaker.subtype >= 2 && m_Breaker.subtype <= 9) || (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13)))
			{
				grbI3max.Visible = true;
				txtI3max.Text = m_Breaker.data1.I3max.ToString();
			}
			else
			{
				grbI3max.Visible = false;
			}

			if (m_Breaker.type == 1 && m_Breaker.subtype <= 1)
			{
				grbcmbIn.Visible = true;
				cmbIn.Items.Clear();
				// The list is filled only when there is something to select. Selecting fires
				// cmbIn_SelectedIndexChanged, which stores the same In_DI again.
				if (m_Breaker.In_Count > 0 && m_Breaker.In_DI != -1)
				{
					for (int i = 0; i < m_Breaker.In_Count; i++) cmbIn.Items.Add(m_Breaker.In[i]);
					cmbIn.SelectedIndex = m_Breaker.In_DI;
				}
			}
			else
			{
				grbcmbIn.Visible = false;
			}

			// Type 0 with subtype 4 or above gets an editable current taken from In. Lower type 0
			// subtypes show the Ict rating as a label. The else-if branches below apply to every
			// type other than 0, keyed only on subtype.
			if (m_Breaker.type == 0)
			{
				if (m_Breaker.subtype >= 4)
				{
					lblRatedCurrent.Visible = false;
					txtRatedCurrent.Enabled = true;
					txtRatedCurrent.Visible = true;
					txtRatedCurrent.Left = lblRatedCurrent.Left;
					txtRatedCurrent.Text = m_Breaker.In[m_Breaker.In_DI].ToString();
				}
				else
				{
					lblRatedCurrent.Visible = true;
					lblRatedCurrent.Text = m_Breaker.Ict[m_Breaker.Ict_DI].ToString();
					txtRatedCurrent.Visible = false;
				}
			}
			else if (m_Breaker.subtype <= 1 || (m_Breaker.subtype >= 8 && m_Breaker.subtype <= 9))
			{
				lblRatedCurrent.Visible = true;
				lblRatedCurrent.Text = m_Breaker.Ict[m_Breaker.Ict_DI].ToString();
				txtRatedCurrent.Visible = false;
			}
			else if (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13)
			{
				lblRatedCurrent.Visible = true;
                lblRatedCurrent.Text = m_Breaker.In[m_Breaker.In_DI].ToString();
				txtRatedCurrent.Visible = false;
			}
			else if (m_Breaker.subtype >= 14 && m_Breaker.subtype <= 15)
			{
				lblRatedCurrent.Visible = true;
				lblRatedCurrent.Text = m_Breaker.Ict[m_Breaker.Ict_DI].ToString();
				txtRatedCurrent.Visible = false;
			}
			else
			{
				// Remaining subtypes show In as a disabled text box in the label's place, so the
				// value is visible but not editable.
				lblRatedCurrent.Visible = false;
				txtRatedCurrent.Enabled = false;
				txtRatedCurrent.Visible = true;
				txtRatedCurrent.Left = lblRatedCurrent.Left;
				txtRatedCurrent.Text = m_Breaker.In[m_Breaker.In_DI].ToString();
			}
			// For these four names the text box shows the per-unit share. For example, 4000 with
			// acbCount 2 displays 2000, and the save multiplies it back by the count.
			if (m_Breaker.name.Equals("AGR-21BS-PS") || m_Breaker.name.Equals("AGR-22BS-PR")
				|| m_Breaker.name.Equals("AGR-31BS-PS") || m_Breaker.name.Equals("AGR-31BS-PR"))
			{
				txtAcbCount.Visible = true;
				grpAcbCount.Visible = true;
                txtAcbCount.Text = m_Breaker.acbCount.ToString();
                txtRatedCurrent.Text = (float.Parse(txtRatedCurrent.Text) / m_Breaker.acbCount).ToString();
			}
			else
			{
				txtAcbCount.Visible = false;
				grpAcbCount.Visible = false;
			}

			// All four are cleared first because Ibc can be outside 0 to 3, in which case none
			// stays checked.
			rbBaseCurrent1.Checked = false;
			rbBaseCurrent2.Checked = false;
			rbBaseCurrent3.Checked = false;
			rbBaseCurrent4.Checked = false;
			// Same precedence as above: type 0 with subtype below 4, or type 1 with subtype 8, 9,
			// 11, 12 or 13.
			if (m_Breaker.type == 0 && m_Breaker.subtype < 4 ||
				m_Breaker.type == 1 && (m_Breaker.subtype == 8 || m_Breaker.subtype == 9 || m_Breaker.subtype == 11 || m_Breaker.subtype == 12 || m_Breaker.subtype == 13))
			{
				rbBaseCurrent1.Enabled = true;
				rbBaseCurrent2.Enabled = true;
				rbBaseCurrent3.Enabled = true;
				rbBaseCurrent4.Enabled = true;
				switch (m_Breaker.Ibc)
				{
					case 0:
						rbBaseCurrent1.Checked = true;
						break;
					case 1:
						rbBaseCurrent2.Checked = true;
						break;
					case 2:
						rbBaseCurrent3.Checked = true;
						break;
					case 3:
						rbBaseCurrent4.Checked = true;
						break;
				}
			}
			else
			{
				// Other breakers are forced to Ibc 3, and only that option stays enabled.
				rbBaseCurrent1.Enabled = false;
				rbBaseCurrent2.Enabled = false;
				rbBaseCurrent3.Enabled = false;
				rbBaseCurrent4.Enabled = true;
				m_Breaker.Ibc = 3;
				rbBaseCurrent4.Checked = true;
			}

			chkP1.Checked = m_Breaker.data1.valid1;
			// Called directly because CheckedChanged does not fire when Checked is set to the
			// value it already has, for example false after Clear. The null arguments are fine
			// because the handler reads only fields.
			chkP1_OnCheckedChanged(null, null);
			// The In range comes from row Ict_DI of Ict_In, from its first to its last entry. Both
			// delay combos are selected only when their stored index lies inside the list, so a
			// stored -1 leaves them blank.
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 14 && m_Breaker.subtype <= 15))
			{
				int index = m_Breaker.Ict_DI;
				txtIn.Minimum = Convert.ToDecimal(m_Breaker.data1.Ict_In[index][0]);
				txtIn.Maximum = Convert.ToDecimal(m_Breaker.data1.Ict_In[index][m_Breaker.data1.Ict_In_Count[index] - 1]);
				txtIn.Text = m_Breaker.data1.Ict_In[index][m_Breaker.data1.Ict_In_DI[index]].ToString();
				for (int i = 0; i < m_Breaker.data1.Tr0_Count; i++)
				{
					cmbT0.Items.Add(m_Breaker.data1.Tr0[i]);
				}
				if (m_Breaker.data1.Tr0_DI >= 0 && m_Breaker.data1.Tr0_DI < m_Breaker.data1.Tr0_Count)
				{
					cmbT0.SelectedIndex = m_Breaker.data1.Tr0_DI;
				}
				for (int i = 0; i < m_Breaker.data1.Trp_Count; i++)
				{
					cmbTp.Items.Add(m_Breaker.data1.Trp[i]);
				}
				if (m_Breaker.data1.Trp_DI >= 0 && m_Breaker.data1.Trp_DI < m_Breaker.data1.Trp_Count)
				{
					cmbTp.SelectedIndex = m_Breaker.data1.Trp_DI;
				}
			}
			// For subtypes 16 and 17, the In list defines the numeric range, and the current value
			// is In[In_DI].
			if (m_Breaker.type == 1 && (m_Breaker.subtype == 16 || m_Breaker.subtype == 17))
			{
				txtIn.Minimum = Convert.ToDecimal(m_Breaker.In[0]);
				txtIn.Maximum = Convert.ToDecimal(m_Breaker.In[m_Breaker.In_Count - 1]);
				txtIn.Value = Convert.ToDecimal(m_Breaker.In[m_Breaker.In_DI]);
			}
			// Selecting Ir1 and Ir2 fires their handlers. Under isInit, ComputeSubType11_13
			// returns early when I1_DI is set, and resetCmbI2 always returns early, so the stored
			// lists are not rebuilt here.
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
			{
				for (int i = 0; i < m_Breaker.data1.Ir1_Count; i++)
				{
					cmbIr1.Items.Add(m_Breaker.data1.Ir1[i]);
				}
				if (m_Breaker.data1.Ir1_DI >= 0 && m_Breaker.data1.Ir1_DI < m_Breaker.data1.Ir1_Count)
				{
					cmbIr1.SelectedIndex = m_Breaker.data1.Ir1_DI;
				}
				if (m_Breaker.subtype != 13)
				{
					for (int i = 0; i < m_Breaker.data1.Ir2_Count; i++)
					{
						cmbIr2.Items.Add(m_Breaker.data1.Ir2[i]);
					}
					if (m_Breaker.data1.Ir2_DI >= 0 && m_Breaker.data1.Ir2_DI < m_Breaker.data1.Ir2_Count)
					{
						cmbIr2.SelectedIndex = m_Breaker.data1.Ir2_DI;
					}

					// Subtypes 11 and 12 show one I1 value, Ir1 times Ir2 rounded to 2 decimals;
					// for example, 250 and 0.9 give 225.
					cmbI1.Items.Add((float)Math.Round((m_Breaker.data1.Ir1[m_Breaker.data1.Ir1_DI] * m_Breaker.data1.Ir2[m_Breaker.data1.Ir2_DI]), 2));
					cmbI1.SelectedIndex = 0;
				}
				else
				{
					// Subtype 13 offers the stored I1 list directly.
					cmbI1.Items.Clear();
					for (int i = 0; i < m_Breaker.data1.I1_Count; i++)
					{
						cmbI1.Items.Add(m_Breaker.data1.I1[i]);
					}
					cmbI1.SelectedIndex = m_Breaker.data1.I1_DI;
				}
			}
			else
			{
				for (int i = 0; i < m_Breaker.data1.I1_Count; i++)
				{
					cmbI1.Items.Add(m_Breaker.data1.I1[i]);
				}
				// An I1_DI of -1 leaves nothing selected; other values must lie within the list.
				cmbI1.SelectedIndex = m_Breaker.data1.I1_DI;
			}

			for (int i = 0; i < m_Breaker.data1.T1_Count; i++)
			{
				cmbT1.Items.Add(m_Breaker.data1.T1[i]);
			}
			cmbT1.SelectedIndex = m_Breaker.data1.T1_DI;

			chkP2.Checked = m_Breaker.data1.valid2;
			chkP2_OnCheckedChanged(null, null);
			chkLamp2.Checked = m_Breaker.data1.lampvalid2;
			for (int i = 0; i < m_Breaker.data1.I2_Count; i++)
			{
				cmbI2.Items.Add(m_Breaker.data1.I2[i]);
			}
			// This fires cmbI2_SelectedIndexChanged. For type 1 it stores I2_DI. For subtype 13 it
			// also rebuilds the Isd item from the current I1 selection.
			cmbI2.SelectedIndex = m_Breaker.data1.I2_DI;
			for (int i = 0; i < m_Breaker.data1.T2_Count; i++)
			{
				cmbT2.Items.Add(m_Breaker.data1.T2[i]);
			}
			cmbT2.SelectedIndex = m_Breaker.data1.T2_DI;

			// The P3 handler is called directly for the same reason as P1 above.
			chkP3.Checked = m_Breaker.data1.valid3;
			chkP3_OnCheckedChanged(null, null);
			for (int i = 0; i < m_Breaker.data1.I3_Count; i++)
			{
				cmbI3.Items.Add(m_Breaker.data1.I3[i]);
			}
			// For subtypes 11 to 13 this selection fires the handler that recomputes I3max from
			// In. For example, In 400 at 1000 percent gives 4000, which overwrites the loaded
			// I3max.
			cmbI3.SelectedIndex = m_Breaker.data1.I3_DI;

			chkP4.Checked = m_Breaker.data1.valid4;
			chkP4_OnCheckedChanged(null, null);
			chkLamp4.Checked = m_Breaker.data1.lampvalid4;
			for (int i = 0; i < m_Breaker.data1.I4_Count; i++)
			{
				cmbI4.Items.Add(m_Breaker.data1.I4[i]);
			}
			// For subtypes 11 to 13 this fires the handler that fills the Ig item.
			cmbI4.SelectedIndex = m_Breaker.data1.I4_DI;
			for (int i = 0; i < m_Breaker.data1.T4_Count; i++)
			{
				cmbT4.Items.Add(m_Breaker.data1.T4[i]);
			}
			cmbT4.SelectedIndex = m_Breaker.data1.T4_DI;

			// These three follow the dial, so they are locked. IgCurrentSelector then decides
			// whether the I3 list or the I3max box is shown.
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5))
			{
				cmbT1.Enabled = false;
				cmbI2.Enabled = false;
				cmbT2.Enabled = false;
				IgCurrentSelector();
			}
			else
			{
				cmbT1.Enabled = true;
				cmbI2.Enabled = true;
				cmbT2.Enabled = true;
			}

			// Applies the subtype 15 rule that ties chkP3 to the In value, once all other controls
			// are set.
			txtIn_ValueChanged(txtIn, null);
		}

		/// <summary>
		/// Replaces designer captions with localized strings. If any lookup throws, the message is
		/// shown and the captions after it keep their previous text.
		/// </summary>
		private void InitializeControlNames()
		{
			try
			{
				Main.SetDialogFont(this, Main.g_CurrentFontName);

				this.Text = Main.ResManager.GetString("PROPERTY_TITLE");
				// Re-applied after the dialog font is set, so the title keeps 12 pt bold in
				// whatever family is then active.
				lblTitle.Font = new Font(lblTitle.Font.Name, 12, FontStyle.Bold);
				lblFrom.Text = Main.ResManager.GetString("BREAKER_REFLECTION_FROM");
				lblTo.Text = Main.ResManager.GetString("BREAKER_REFLECTION_TO");
				grbRatedCurrent.Text = Main.ResManager.GetString("BREAKER_RC");
				grpAcbCount.Text = Main.ResManager.GetString("BREAKER_ACBCOUNT");
				grbBaseCurrent.Text = Main.ResManager.GetString("BREAKER_BASECURRENT");
				grbReflection.Text = Main.ResManager.GetString("BREAKER_REFLECTION");
				grbColor.Text = Main.ResManager.GetString("BREAKER_COLOR");
				grbBandType.Text = Main.ResManager.GetString("BREAKER_BANDTYPE");
				grbcmbIn.Text = Main.ResManager.GetString("BREAKER_RC_2");
				grbDial.Text = Main.ResManager.GetString("PROPERTY_PROTECTION");
				rdbWide.Text = Main.ResManager.GetString("BREAKER_WIDE");
				rdbSmall.Text = Main.ResManager.GetString("BREAKER_SMALL");
				chkMaxView.Text = Main.ResManager.GetString("BREAKER_MAXVIEW");
				chkMinView.Text = Main.ResManager.GetString("BREAKER_MINVIEW");
				grbP1.Text = Main.ResManager.GetString("BREAKER_LONGTIME");
				grbP2.Text = Main.ResManager.GetString("BREAKER_SHORTTIME");
				grbP3.Text = Main.ResManager.GetString("BREAKER_INST");
				grbP4.Text = Main.ResManager.GetString("BREAKER_GF");
				grbI1.Text = Main.ResManager.GetString("PROPERTY_CURRENT");
				grbI2.Text = Main.ResManager.GetString("PROPERTY_CURRENT");
				// Subtypes 2 to 9 append the reference to the captions. I3 is relative to IR, and
				// I3max is relative to ICT except for subtypes 4 and 5, which use In.
				if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 9))
				{
					grbI3.Text = Main.ResManager.GetString("PROPERTY_CURRENT") + " (*IR)";
					if (m_Breaker.subtype != 4 && m_Breaker.subtype != 5)
					{
						grbI3max.Text = Main.ResManager.GetString("PROPERTY_CURRENT") + " (*ICT)";
					}
					else
					{
						grbI3max.Text = Main.ResManager.GetString("PROPERTY_CURRENT") + " (*In)";
					}
				}
				else
				{
					grbI3.Text = Main.ResManager.GetString("PROPERTY_CURRENT");
				}
				grbI4.Text = Main.ResManager.GetString("PROPERTY_CURRENT");
				grbT1.Text = Main.ResManager.GetString("PROPERTY_TIME");
				grbT2.Text = Main.ResManager.GetString("PROPERTY_TIME");
				grbT2_2.Text = Main.ResManager.GetString("PROPERTY_TIME");
				grbT4.Text = Main.ResManager.GetString("PROPERTY_TIME");
				chkP1.Text = Main.ResManager.GetString("PROPERTY_SHOW");
				chkP2.Text = Main.ResManager.GetString("PROPERTY_SHOW");
				chkP3.Text = Main.ResManager.GetString("PROPERTY_SHOW");
				chkP4.Text = Main.ResManager.GetString("PROPERTY_SHOW");
				chkLamp2.Text = Main.ResManager.GetString("PROPERTY_LAMP");
				chkLamp4.Text = Main.ResManager.GetString("PROPERTY_LAMP");
				btnSave.Text = Main.ResManager.GetString("BUTTON_SET");
				btnCancel.Text = Main.ResManager.GetString("BUTTON_CLOSE");

				// Overrides the rated current caption set above according to type and subtype. For
				// low subtypes it also renames the base current group.
				if (m_Breaker.type == 0)
				{
					if (m_Breaker.subtype <= 3)
					{
						grbRatedCurrent.Text = Main.ResManager.GetString("BREAKER_RC_3");
						grbBaseCurrent.Text = Main.ResManager.GetString("BREAKER_BASECURRENT_1");
					}
					else
					{
						grbRatedCurrent.Text = Main.ResManager.GetString("BREAKER_RC_2");
					}
				}
				else if (m_Breaker.type == 1)
				{
					if (m_Breaker.subtype <= 1)
					{
						grbRatedCurrent.Text = Main.ResManager.GetString("BREAKER_RC_3");
					}
					else if (m_Breaker.subtype == 8 || m_Breaker.subtype == 9)
					{
						grbRatedCurrent.Text = Main.ResManager.GetString("BREAKER_RC_3");
						grbBaseCurrent.Text = Main.ResManager.GetString("BREAKER_BASECURRENT_1");
					}
					else
					{
						grbRatedCurrent.Text = Main.ResManager.GetString("BREAKER_RC_2");
					}
				}
				// Captions for the Ir1/Ir2-based layout. The wider grbI1 matches the 220 width
				// used for other layouts.
				if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
				{
					grpIr1.Text = "(Ir1)(A)";
					grbI1.Text = Main.ResManager.GetString("RATED_CURRENT_SETTING");
					grbI1.Width = 220;
					grbT1.Text = Main.ResManager.GetString("TIME_DELAY_TR");
					grbI2.Text = Main.ResManager.GetString("PICKUP_CURRENT_PERCENT");
					grbT2.Text = Main.ResManager.GetString("TIME_DELAY_TSD");
					grbI2Isd.Text = Main.ResManager.GetString("PICKUP_CURRENT_ISD");
					grbI4Ig.Text = Main.ResManager.GetString("PICKUP_CURRENT_IG");
					grpIr2.Text = "(Ir2) " + Main.ResManager.GetString("BREAKER_IR2_MULTR");
					grbI3.Text = Main.ResManager.GetString("PICKUP_CURRENT_PERCENT");
					grbI3max.Text = Main.ResManager.GetString("PICKUP_CURRENT_II");
					grbI4.Text = Main.ResManager.GetString("PICKUP_CURRENT_PERCENT");
					grbT4.Text = Main.ResManager.GetString("TIME_DELAY_TG");
				}
				// Captions for the In, base time and percentage delay layout used by subtypes 14
				// and 15.
				if (m_Breaker.type == 1 && (m_Breaker.subtype >= 14 && m_Breaker.subtype <= 15))
				{
					grbRatedCurrent.Text = Main.ResManager.GetString("BREAKER_RC_3");
					grbIn.Text = Main.ResManager.GetString("BREAKER_RC");
					grbI1.Text = Main.ResManager.GetString("PROPERTY_CURRENT");
					grbI1.Width = 220;
					grbT1.Text = Main.ResManager.GetString("TIME_DELAY_TR");
					grbT0.Text = Main.ResManager.GetString("BASE_TIME");
					grbTp.Text = Main.ResManager.GetString("PROPERTY_TIME_PERCENT");
					grbI2.Text = Main.ResManager.GetString("PROPERTY_CURRENT");
					grbT2.Text = Main.ResManager.GetString("TIME_DELAY_TSD");
					grbI2Isd.Text = Main.ResManager.GetString("PICKUP_CURRENT_ISD");
					grbI4Ig.Text = Main.ResManager.GetString("PICKUP_CURRENT_IG");
					grbI3.Text = Main.ResManager.GetString("PROPERTY_CURRENT");
					grbI3max.Text = Main.ResManager.GetString("PICKUP_CURRENT_II");
					grbI4.Text = Main.ResManager.GetString("PICKUP_CURRENT_PERCENT");
					grbT4.Text = Main.ResManager.GetString("TIME_DELAY_TG");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		#endregion

		#region Helper Functions

		/// <summary>
		/// Runs before any breaker data is loaded. Emptying the seven main combos means the later
		/// Add loops start from zero items.
		/// </summary>
		private void Clear()
		{
			m_bSavedState = false;

			lblTitle.Text = "";
			lblRatedCurrent.Text = "";

			chkP1.Checked = false;
			chkP2.Checked = false;
			chkP3.Checked = false;
			chkP4.Checked = false;
			chkLamp2.Checked = false;
			chkLamp4.Checked = false;

			cmbI1.Items.Clear();
			cmbT1.Items.Clear();
			cmbI2.Items.Clear();
			cmbT2.Items.Clear();
			cmbI3.Items.Clear();
			cmbI4.Items.Clear();
			cmbT4.Items.Clear();
		}

		//------------------------------------------------

		private void btnSave_OnClick(object sender, EventArgs e)
		{
			// Validation may also rewrite txtRatedCurrent to a bound before failing, so the user
			// sees the corrected value.
			string sMsg = string.Empty;
			if (!CheckValid(ref sMsg))
			{
				MessageBox.Show(sMsg);
				return;
			}

			// Set before any field is written, so a later exception still leaves SavedState true.
			m_bSavedState = true;
			try
			{
                m_Breaker.rTo = Convert.ToSingle(txtTo.Text);
			}
			catch (Exception)
			{
                m_Breaker.rTo = 0;
			}
			try
			{
                m_Breaker.rFrom = Convert.ToSingle(txtFrom.Text);
			}
			catch (Exception)
			{
                m_Breaker.rFrom = 0;
			}
			// The numeric box keeps its value of 1 when it was never shown, so most breakers store
			// acbCount 1.
			m_Breaker.acbCount = int.Parse(txtAcbCount.Text);
			// The entered per-unit value is scaled back by acbCount and matched against the fixed
			// first two In entries. Anything else is stored as a custom third entry. For example,
			// 150 with In [100, 250, ...] sets In[2] = 150 and In_DI 2.
			if (m_Breaker.type == 0 && m_Breaker.subtype >= 4)
			{
				float value = Convert.ToSingle(txtRatedCurrent.Text) * m_Breaker.acbCount;
                if (value == m_Breaker.In[0])
                {
                    m_Breaker.In_DI = 0;
                    m_Breaker.In_Count = 3;
                }
                else if (value == m_Breaker.In[1])
                {
                    m_Breaker.In_DI = 1;
                    m_Breaker.In_Count = 3;
                }
                else
                {
                    m_Breaker.In_DI = 2;
                    m_Breaker.In_Count = 3;
                    m_Breaker.In[2] = value;
                }
			}
			// If no option is checked, Ibc keeps its previous value.
			if (rbBaseCurrent1.Checked) m_Breaker.Ibc = 0;
			else if (rbBaseCurrent2.Checked) m_Breaker.Ibc = 1;
			else if (rbBaseCurrent3.Checked) m_Breaker.Ibc = 2;
			else if (rbBaseCurrent4.Checked) m_Breaker.Ibc = 3;

			m_Breaker.color = btnColor.BackColor;

			if (rdbWide.Checked == true) m_Breaker.bandType = true;
			else if (rdbSmall.Checked == true) m_Breaker.bandType = false;

			// Rebuilt from zero so that unchecking a box clears its bit.
			m_Breaker.showType = 0;
			if (chkMaxView.Checked == true) m_Breaker.showType |= 0x01;
			if (chkMinView.Checked == true) m_Breaker.showType |= 0x02;

			m_Breaker.middleThick = Convert.ToInt32(nudMiddleThick.Value);

			m_Breaker.data1.valid1 = chkP1.Checked;
			m_Breaker.data1.valid2 = chkP2.Checked;
			m_Breaker.data1.valid3 = chkP3.Checked;
			m_Breaker.data1.valid4 = chkP4.Checked;
			m_Breaker.data1.lampvalid2 = chkLamp2.Checked;
			m_Breaker.data1.lampvalid4 = chkLamp4.Checked;
			// A combo with no selection stores -1 here.
			m_Breaker.data1.I1_DI = cmbI1.SelectedIndex;
			m_Breaker.data1.T1_DI = cmbT1.SelectedIndex;
			m_Breaker.data1.I2_DI = cmbI2.SelectedIndex;
			m_Breaker.data1.T2_DI = cmbT2.SelectedIndex;
			m_Breaker.data1.I3_DI = cmbI3.SelectedIndex;
			m_Breaker.data1.I4_DI = cmbI4.SelectedIndex;
			m_Breaker.data1.T4_DI = cmbT4.SelectedIndex;
			// Subtype 13 takes Ir from the I1 list when it has entries, otherwise from Ir1.
			// Subtypes 11 and 12 use Ir1 times Ir2 unrounded, unlike the rounded value shown in
			// cmbI1.
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
			{
				float Ir;
				if (m_Breaker.subtype == 13)
				{
					if (m_Breaker.data1.I1_Count == 0)
					{
						Ir = m_Breaker.data1.Ir1[m_Breaker.data1.Ir1_DI];
					}
					else
					{
						Ir = m_Breaker.data1.I1[m_Breaker.data1.I1_DI];
					}
				}
				else
				{
					Ir = m_Breaker.data1.Ir1[m_Breaker.data1.Ir1_DI] * m_Breaker.data1.Ir2[m_Breaker.data1.Ir2_DI];

				}
				m_Breaker.data1.Ir = Ir;
			}
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 14 && m_Breaker.subtype <= 15))
			{
				int index = m_Breaker.Ict_DI;
				// Array.IndexOf needs an exact match, so an In value that is not in the row stores
				// -1.
				m_Breaker.data1.Ict_In_DI[index] = Array.IndexOf(m_Breaker.data1.Ict_In[index], Convert.ToSingle(txtIn.Value));
				float Ir = 0;
				// Ir is In times the pickup percentage, divided by 100; for example, 200 at 80
				// gives 160.
				Ir = Convert.ToSingle(txtIn.Value) * Convert.ToSingle(cmbI1.Text) / 100;
				m_Breaker.data1.Ir = Ir;
				m_Breaker.data1.Tr0_DI = cmbT0.SelectedIndex;
				m_Breaker.data1.Trp_DI = cmbTp.SelectedIndex;
			}
			// The In list is collapsed to a single entry holding the typed value. The T2 index is
			// found by exact match, giving -1 when no entry matches.
			if (m_Breaker.type == 1 && (m_Breaker.subtype == 16 || m_Breaker.subtype == 17))
			{
				m_Breaker.In_DI = 0;
				m_Breaker.In_Count = 1;
				m_Breaker.In[0] = Convert.ToSingle(txtIn.Value);
				m_Breaker.data1.T2_DI = Array.IndexOf(m_Breaker.data1.T2, Convert.ToSingle(txtT2.Value));
			}

			// The form stays open after this; the caller learns the outcome through SavedState and
			// Data.
			Main.ChangeBreakerProperty(m_Breaker);

			Main.m_Project.StateChanged = true;
			Main.EnableSaveProject();
		}

		/// <summary>
		/// Resets SavedState even after an earlier save in the same session. That earlier save was
		/// already applied through Main.ChangeBreakerProperty.
		/// </summary>
		private void btnCancel_OnClick(object sender, EventArgs e)
		{
			m_bSavedState = false;
			Close();
		}

		/// <summary>
		/// Cancelling the colour dialog keeps the current colour.
		/// </summary>
		private void btnColor_OnClick(object sender, EventArgs e)
		{
			if (dlgColorSelect.ShowDialog() == DialogResult.OK)
				btnColor.BackColor = dlgColorSelect.Color;
		}

		/// <summary>
		/// This handler and rdbSmall_OnCheckedChanged both run when the choice switches, and they
		/// set the same final state.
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

		//------------------------------------------------

		private void chkP1_OnCheckedChanged(object sender, EventArgs e)
		{
			// Also called with null arguments from InitializeControls, so it must not use sender
			// or e.
			if (chkP1.Checked == true)
			{
				cmbI1.Enabled = true;
				if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5))
				{
					cmbT1.Enabled = false;
				}
				else
				{
					cmbT1.Enabled = true;
				}
			}
			else
			{
				cmbI1.Enabled = false;
				cmbT1.Enabled = false;
			}
			// Subtypes 11 and 12 always lock I1 because it is derived from Ir1 and Ir2. This is
			// applied last so that it wins over the branch above.
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 12))
			{
				cmbI1.Enabled = false;
			}
		}

		private void chkP2_OnCheckedChanged(object sender, EventArgs e)
		{
			// The lamp option is first disabled, then re-enabled only for the listed type and
			// subtype ranges.
			if (chkP2.Checked == true)
			{
				if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5))
				{
					cmbI2.Enabled = false;
					cmbT2.Enabled = false;
				}
				else
				{
					cmbI2.Enabled = true;
					cmbT2.Enabled = true;
				}
				chkLamp2.Enabled = false;
				if (m_Breaker.type == 0 && m_Breaker.subtype <= 4)
				{
					chkLamp2.Enabled = true;
				}
				if (m_Breaker.type == 1 && (m_Breaker.subtype <= 1 ||
					(m_Breaker.subtype >= 6 && m_Breaker.subtype <= 9) ||
					(m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13) ||
					(m_Breaker.subtype >= 14 && m_Breaker.subtype <= 15)))
				{
					chkLamp2.Enabled = true;
				}
			}
			else
			{
				cmbI2.Enabled = false;
				cmbT2.Enabled = false;
				chkLamp2.Enabled = false;
			}
		}

		private void chkP3_OnCheckedChanged(object sender, EventArgs e)
		{
			// For the dial-driven subtypes 2 to 5, the instantaneous controls stay locked whatever
			// the checkbox says.
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5))
			{
				cmbI3.Enabled = false;
				txtI3max.Enabled = false;
				return;
			}
			if (chkP3.Checked == true)
				cmbI3.Enabled = true;
			else cmbI3.Enabled = false;
		}

		private void chkP4_OnCheckedChanged(object sender, EventArgs e)
		{
			// The lamp option for ground fault is enabled only for type 0 subtypes 1 and 3, and
			// type 1 subtypes 7, 9, 12 and 13.
			if (chkP4.Checked == true)
			{
				cmbI4.Enabled = true;
				cmbT4.Enabled = true;
				chkLamp4.Enabled = false;
				if (m_Breaker.type == 0)
				{
					if (m_Breaker.subtype == 1 || m_Breaker.subtype == 3)
					{
						chkLamp4.Enabled = true;
					}
				}
				if (m_Breaker.type == 1 && (m_Breaker.subtype == 7 || m_Breaker.subtype == 9 ||
											m_Breaker.subtype == 12 || m_Breaker.subtype == 13))
				{
					chkLamp4.Enabled = true;
				}
			}
			else
			{
				cmbI4.Enabled = false;
				cmbT4.Enabled = false;
				chkLamp4.Enabled = false;
			}
		}

		/// <summary>
		/// Returns false with sMsg set on the first rule that fails. The long-time curve may not be
		/// shown alone, except for subtypes 11 to 13 when p160 or p250ps250 is set.
		/// </summary>
		private bool CheckValid(ref string sMsg)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
			{
				if (chkP1.Checked == true && chkP2.Checked == false && m_Breaker.data1.p160 == false &&
					m_Breaker.data1.p250ps250 == false && chkP3.Checked == false)
				{
					sMsg = Main.ResManager.GetString("REPORT_CURVES");
					return false;
				}
			}
			else if (chkP1.Checked == true && chkP2.Checked == false && chkP3.Checked == false)
			{
				sMsg = Main.ResManager.GetString("REPORT_CURVES");
				return false;
			}

			// Clamps the editable rating to the range from In[0] to In[1] and fails. For example,
			// In [100, 250] and an entry of 300 resets the text to 250 and uses the group caption
			// as the message.
			if (m_Breaker.type == 0 && m_Breaker.subtype >= 4)
			{
				float value = Convert.ToSingle(txtRatedCurrent.Text);
				if (value < m_Breaker.In[0])
				{
					txtRatedCurrent.Text = m_Breaker.In[0].ToString();
					sMsg = grbRatedCurrent.Text;
					return false;
				}
				if (value > m_Breaker.In[1])
				{
					txtRatedCurrent.Text = m_Breaker.In[1].ToString();
					sMsg = grbRatedCurrent.Text;
					return false;
				}
			}

			// -1 marks a section that is off, or whose value could not be read, for example
			// because nothing was selected.
			float i1 = -1, i2 = -1, i3 = -1;
			try
			{
				if (chkP1.Checked == true)
				{
					i1 = Convert.ToSingle(cmbI1.Items[cmbI1.SelectedIndex]);
				}
			}
			catch (Exception)
			{
				i1 = -1;
			}
			try
			{
				if (chkP2.Checked == true)
				{
					i2 = Convert.ToSingle(cmbI2.Items[cmbI2.SelectedIndex]);
					if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
					{
						// For subtypes 11 to 13, the comparison uses the derived amp values: Isd
						// for I2, and the I3max text for I3.
						i2 = Convert.ToSingle(cmbI2Isd.Items[cmbI2Isd.SelectedIndex]);
					}
				}
			}
			catch (Exception)
			{
				i2 = -1;
			}

			try
			{
				if (chkP3.Checked == true)
				{
					i3 = Convert.ToSingle(cmbI3.Items[cmbI3.SelectedIndex]);
					if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
					{
						i3 = Convert.ToSingle(txtI3max.Text);
					}
				}
			}
			catch (Exception)
			{
				i3 = -1;
			}
			try
			{
				if (chkP4.Checked == true)
				{
					float i4 = Convert.ToSingle(cmbI4.Items[cmbI4.SelectedIndex]);
				}
			}
			catch (Exception)
			{

			}

			// The pickups of shown sections must rise strictly from I1 to I2 to I3; for example,
			// 100, 800 and 1000 pass, while 900 with 800 fails as I1 >= I2.
			if (i1 != -1)
			{
				if (i2 != -1 && i1 >= i2)
				{
					sMsg = "I1 >= I2";
					return false;
				}
				if (i3 != -1 && i1 >= i3)
				{
					sMsg = "I1 >= I3";
					return false;
				}
			}

			if (i2 != -1 && i3 != -1 && i2 >= i3)
			{
				sMsg = "I2 >= I3";
				return false;
			}

			return true;
		}

		#endregion

		//------------------------------------------------

		#region Radio Buttons

		private void rdbDial_1_CheckedChanged(object sender, EventArgs e)
		{
			// Each dial handler acts only when its button becomes checked. It sets Dial_DI and the
			// T1, I2 and T2 indices to the same value, so dial 3 selects index 2 in all three
			// lists. Those lists must hold at least that many entries.
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5) && rdbDial_1.Checked)
			{
				m_Breaker.data1.Dial_DI = 0;
				m_Breaker.data1.T1_DI = 0;
				m_Breaker.data1.I2_DI = 0;
				m_Breaker.data1.T2_DI = 0;
				cmbT1.SelectedIndex = 0;
				cmbI2.SelectedIndex = 0;
				cmbT2.SelectedIndex = 0;
			}
		}

		private void rdbDial_2_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5) && rdbDial_2.Checked)
			{
				m_Breaker.data1.Dial_DI = 1;
				m_Breaker.data1.T1_DI = 1;
				m_Breaker.data1.I2_DI = 1;
				m_Breaker.data1.T2_DI = 1;
				cmbT1.SelectedIndex = 1;
				cmbI2.SelectedIndex = 1;
				cmbT2.SelectedIndex = 1;
			}
		}

		private void rdbDial_3_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5) && rdbDial_3.Checked)
			{
				m_Breaker.data1.Dial_DI = 2;
				m_Breaker.data1.T1_DI = 2;
				m_Breaker.data1.I2_DI = 2;
				m_Breaker.data1.T2_DI = 2;
				cmbT1.SelectedIndex = 2;
				cmbI2.SelectedIndex = 2;
				cmbT2.SelectedIndex = 2;
			}
		}

		private void rdbDial_4_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5) && rdbDial_4.Checked)
			{
				m_Breaker.data1.Dial_DI = 3;
				m_Breaker.data1.T1_DI = 3;
				m_Breaker.data1.I2_DI = 3;
				m_Breaker.data1.T2_DI = 3;
				cmbT1.SelectedIndex = 3;
				cmbI2.SelectedIndex = 3;
				cmbT2.SelectedIndex = 3;
			}
		}

		private void rdbDial_5_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5) && rdbDial_5.Checked)
			{
				m_Breaker.data1.Dial_DI = 4;
				m_Breaker.data1.T1_DI = 4;
				m_Breaker.data1.I2_DI = 4;
				m_Breaker.data1.T2_DI = 4;
				cmbT1.SelectedIndex = 4;
				cmbI2.SelectedIndex = 4;
				cmbT2.SelectedIndex = 4;
			}
		}

		private void rdbDial_6_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5) && rdbDial_6.Checked)
			{
				m_Breaker.data1.Dial_DI = 5;
				m_Breaker.data1.T1_DI = 5;
				m_Breaker.data1.I2_DI = 5;
				m_Breaker.data1.T2_DI = 5;
				cmbT1.SelectedIndex = 5;
				cmbI2.SelectedIndex = 5;
				cmbT2.SelectedIndex = 5;
			}
		}

		private void rdbDial_7_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5) && rdbDial_7.Checked)
			{
				m_Breaker.data1.Dial_DI = 6;
				m_Breaker.data1.T1_DI = 6;
				m_Breaker.data1.I2_DI = 6;
				m_Breaker.data1.T2_DI = 6;
				cmbT1.SelectedIndex = 6;
				cmbI2.SelectedIndex = 6;
				cmbT2.SelectedIndex = 6;
			}
		}

		private void rdbDial_L1_CheckedChanged(object sender, EventArgs e)
		{
			// Type 0 dial buttons store only Dial_DI; no other setting is tied to them.
			if (m_Breaker.type == 0 && (m_Breaker.subtype == 2 || m_Breaker.subtype == 3) && rdbDial_L1.Checked)
			{
				m_Breaker.data1.Dial_DI = 0;
			}
		}
		private void rdbDial_L2_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 0 && (m_Breaker.subtype == 2 || m_Breaker.subtype == 3) && rdbDial_L2.Checked)
			{
				m_Breaker.data1.Dial_DI = 1;
			}
		}
		private void rdbDial_L3_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 0 && (m_Breaker.subtype == 2 || m_Breaker.subtype == 3) && rdbDial_L3.Checked)
			{
				m_Breaker.data1.Dial_DI = 2;
			}
		}
		private void rdbDial_L4_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 0 && (m_Breaker.subtype == 2 || m_Breaker.subtype == 3) && rdbDial_L4.Checked)
			{
				m_Breaker.data1.Dial_DI = 3;
			}
		}
		private void rdbDial_L5_CheckedChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 0 && (m_Breaker.subtype == 2 || m_Breaker.subtype == 3) && rdbDial_L5.Checked)
			{
				m_Breaker.data1.Dial_DI = 4;
			}
		}

		#endregion

		#region ComboBoxes

		/// <summary>
		/// A value typed into the editable cmbIn does not change the index; only a list selection
		/// does.
		/// </summary>
		private void cmbIn_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_Breaker.In_DI = cmbIn.SelectedIndex;
		}

		/// <summary>
		/// Compares the instantaneous current with its maximum. For example, In 400 at 100 percent
		/// I1 and 1000 percent I3 gives 4000. With an Ict of 400 and an I3max of 1200, the maximum
		/// is 4800, so the I3 list stays visible.
		/// </summary>
		private void IgCurrentSelector()
		{
			float ig = (float)(m_Breaker.In[m_Breaker.In_DI] * (m_Breaker.data1.I1[m_Breaker.data1.I1_DI] / 100) * (m_Breaker.data1.I3[m_Breaker.data1.I3_DI] / 100));
			float iimax;
			if (m_Breaker.subtype == 2 || m_Breaker.subtype == 3)
			{
				iimax = (float)(m_Breaker.Ict[m_Breaker.Ict_DI] * m_Breaker.data1.I3max / 100);
			}
			else
			{
				iimax = (float)(m_Breaker.In[m_Breaker.In_DI] * m_Breaker.data1.I3max / 100);
			}
			if (ig > iimax)
			{
				grbI3.Visible = false;
				grbI3max.Visible = true;
			}
			else
			{
				grbI3.Visible = true;
				grbI3max.Visible = false;
			}
		}

		/// <summary>
		/// Acts only for the dial-driven subtypes and subtype 13. The latter rebuilds the I2 list
		/// and the Isd value for the new I1.
		/// </summary>
		private void cmbI1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 2 && m_Breaker.subtype <= 5))
			{
				m_Breaker.data1.I1_DI = cmbI1.SelectedIndex;
				IgCurrentSelector();
			}
			if (m_Breaker.type == 1 && m_Breaker.subtype == 13)
			{
				m_Breaker.data1.I1_DI = cmbI1.SelectedIndex;
				resetCmbI2(false);
				resetCmbIeIsd();
			}
		}

		/// <summary>
		/// For subtypes 11 to 13, a new Ir1 rebuilds the I1 choices, then the I2 list, because the
		/// I2 cap depends on I1.
		/// </summary>
		private void cmbIr1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
			{
				m_Breaker.data1.Ir1_DI = cmbIr1.SelectedIndex;
				ComputeSubType11_13();
				resetCmbI2();
			}
		}

		private void cmbIr2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
			{
				m_Breaker.data1.Ir2_DI = cmbIr2.SelectedIndex;
				ComputeSubType11_13();
				resetCmbI2();
			}
		}

		private void cmbT2_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// For type 1 the index is always stored. Subtypes 11 and 12 rebuild I1 and Isd, while 13
		/// only refreshes Isd.
		/// </summary>
		private void cmbI2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1)
			{
				m_Breaker.data1.I2_DI = cmbI2.SelectedIndex;
				if (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 12)
				{
					ComputeSubType11_13();
				}
				else if (m_Breaker.subtype == 13)
				{
					resetCmbIeIsd();
				}
			}
		}

		/// <summary>
		/// Skipped during construction when an I1 index is already stored, so the loaded I1 list
		/// survives.
		/// </summary>
		private void ComputeSubType11_13()
		{
			if (isInit && this.m_Breaker.data1.I1_DI != -1)
			{
				return;
			}
			cmbI1.Items.Clear();
			if (m_Breaker.subtype == 13)
			{
				int index = m_Breaker.data1.Ir1_DI;
				// With index 0, a single Ir1 entry equal to 125 produces I1 choices from 101 to
				// 125. Any other first entry collapses I1 to that single Ir1 value.
				if (index == 0)
				{
					if (m_Breaker.data1.Ir1_Count == 1 && m_Breaker.data1.Ir1[m_Breaker.data1.Ir1_DI] == 125)
					{
						float max = m_Breaker.data1.Ir1[m_Breaker.data1.Ir1_DI];
						float min = 100;
						m_Breaker.data1.I1_Count = (int)(max - min);
						int j = 0;
						for (int i = (int)min + 1; i <= (int)max; i++)
						{
							m_Breaker.data1.I1[j] = i;
							cmbI1.Items.Add((float)i);
							j++;
						}
						cmbI1.SelectedIndex = cmbI1.Items.Count - 1;
					}
					else
					{
						for (int i = 0; i < m_Breaker.data1.I1_Count; i++)
							m_Breaker.data1.I1[i] = 0;
						m_Breaker.data1.I1_Count = 1;
						m_Breaker.data1.I1[0] = m_Breaker.data1.Ir1[m_Breaker.data1.Ir1_DI];
						cmbI1.Items.Add(m_Breaker.data1.Ir1[m_Breaker.data1.Ir1_DI]);
						cmbI1.SelectedIndex = 0;
					}
				}
				else
				{
					// I1 choices are the integers above the previous Ir1 entry up to the current
					// one. For example, with Ir1 [100, 125, 160] at index 2, that gives 126 to
					// 160, 35 entries, with 160 selected. Casting to int drops any fraction.
					float min = m_Breaker.data1.Ir1[m_Breaker.data1.Ir1_DI - 1];
					float max = m_Breaker.data1.Ir1[m_Breaker.data1.Ir1_DI];
					m_Breaker.data1.I1_Count = (int)(max - min);
					int j = 0;
					for (int i = (int)min + 1; i <= (int)max; i++)
					{
						m_Breaker.data1.I1[j] = i;
						cmbI1.Items.Add((float)i);
						j++;
					}
					cmbI1.SelectedIndex = cmbI1.Items.Count - 1;
				}
			}
			else
			{
				// Subtypes 11 and 12 get one unrounded product item. Selecting it fires
				// cmbI1_SelectedIndexChanged, which does nothing further for these subtypes.
				cmbI1.Items.Add(m_Breaker.data1.Ir1[m_Breaker.data1.Ir1_DI] * m_Breaker.data1.Ir2[m_Breaker.data1.Ir2_DI]);
				cmbI1.SelectedIndex = 0;
			}
			resetCmbIeIsd();
		}

		/// <summary>
		/// Needs cmbI1 to hold a selected float item. Isd is the I1 selection times the I2
		/// percentage, divided by 100; for example, 250 at 800 gives 2000.
		/// </summary>
		private void resetCmbIeIsd()
		{
			cmbI2Isd.Items.Clear();
			cmbI2Isd.Items.Add(float.Parse(((float)cmbI1.SelectedItem * m_Breaker.data1.I2[m_Breaker.data1.I2_DI] / 100).ToString()));
			cmbI2Isd.SelectedIndex = 0;
		}
		private void resetCmbI2()
		{
			resetCmbI2(false);
		}
		/// <summary>
		/// Does nothing while isInit is set. Only the constructor passes true, which sets isInit so
		/// that the Isd refresh at the end runs and nested handlers stay quiet. The constructor
		/// clears the flag afterwards.
		/// </summary>
		private void resetCmbI2(bool onChange)
		{
			if (isInit)
				return;
			if (onChange)
				isInit = true;

			bool addvalue = false;
			// Both checks parse the combo texts as decimals, so each needs a selected numeric I1
			// and T1. The cap applies only when T1 is exactly 16.
			if (m_Breaker.data1.p160 && decimal.Parse(cmbI1.Text) >= 144 && decimal.Parse(cmbT1.Text) == 16)
			{
				addvalue = true;
			}
			if (m_Breaker.data1.p250ps250 && decimal.Parse(cmbI1.Text) >= 225 && decimal.Parse(cmbT1.Text) == 16)
			{
				addvalue = true;
			}

			// Caps the list at 900: entries up to 900 stay, and 900 is added if missing. For
			// example, [600, 800, 1000] becomes [600, 800, 900], and a selection above 900 moves
			// to 900.
			if (addvalue)
			{
				float currSelect = m_Breaker.data1.I2[m_Breaker.data1.I2_DI];
				cmbI2.Items.Clear();
				bool has900 = false;
				for (int i = 0; i < m_Breaker.data1.I2_Count; i++)
				{
					if (m_Breaker.data1.I2[i] <= 900)
						cmbI2.Items.Add(m_Breaker.data1.I2[i]);
					if (m_Breaker.data1.I2[i] == 900)
						has900 = true;
				}
				if (!has900)
					cmbI2.Items.Add(900);
				if (currSelect > 900)
					cmbI2.Text = "900";
				else
					cmbI2.SelectedIndex = m_Breaker.data1.I2_DI;
			}
			else
			{
				// Restores the full list and re-selects the previous text. If that text is no
				// longer in the list, it picks the first entry above it; for example, a capped 900
				// moves to 1000 in [600, 800, 1000].
				string temp = cmbI2.Text;
				cmbI2.Items.Clear();
				for (int i = 0; i < m_Breaker.data1.I2_Count; i++)
				{
					cmbI2.Items.Add(m_Breaker.data1.I2[i]);
				}
				cmbI2.Text = temp;
				if (cmbI2.Text == "")
				{
					for (int i = 0; i < m_Breaker.data1.I2_Count; i++)
					{
						if (m_Breaker.data1.I2[i] > float.Parse(temp))
						{
							cmbI2.SelectedIndex = i;
							break;
						}
					}
				}
			}
			// Reached with isInit true only on the constructor path. Other callers refresh Isd
			// themselves.
			if (isInit)
			{
				resetCmbIeIsd();
			}
		}

		/// <summary>
		/// For example, In 400 at 20 percent gives an Ig of 80.
		/// </summary>
		private void cmbI4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
			{
				m_Breaker.data1.I4_DI = cmbI4.SelectedIndex;
				cmbI4Ig.Items.Clear();
				cmbI4Ig.Items.Add(m_Breaker.In[m_Breaker.In_DI] * m_Breaker.data1.I4[m_Breaker.data1.I4_DI] / 100);
				cmbI4Ig.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Overwrites the stored I3max in amps, so it no longer keeps the value loaded from the
		/// breaker data.
		/// </summary>
		private void cmbI3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
			{
				m_Breaker.data1.I3_DI = cmbI3.SelectedIndex;
				m_Breaker.data1.I3max = m_Breaker.In[m_Breaker.In_DI] * m_Breaker.data1.I3[m_Breaker.data1.I3_DI] / 100;
				txtI3max.Text = m_Breaker.data1.I3max.ToString();
			}
		}

		/// <summary>
		/// A change of T1 can turn the 900 cap in resetCmbI2 on or off.
		/// </summary>
		private void cmbT1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 11 && m_Breaker.subtype <= 13))
			{
				resetCmbI2();
			}
		}
		/// <summary>
		/// The range check admits subtype 15 only. In values from 51 to 85 force the instantaneous
		/// curve on and lock its checkbox; for example, 60 locks it. Any other value re-enables it
		/// without changing its state.
		/// </summary>
		private void txtIn_ValueChanged(object sender, EventArgs e)
		{
			if (m_Breaker.type == 1 && (m_Breaker.subtype >= 15 && m_Breaker.subtype <= 15))
			{
				if (txtIn.Value >= 51 && txtIn.Value <= 85)
				{
					chkP3.Checked = true;
					chkP3_OnCheckedChanged(chkP3, null);
					chkP3.Enabled = false;
					return;
				}
				if (txtIn.Value >= 86 && txtIn.Value <= 400)
				{
					chkP3.Enabled = true;
					return;
				}
				chkP3.Enabled = true;
			}
		}
		#endregion

		private void txtRatedCurrent_TextChanged(object sender, EventArgs e)
		{

		}
	}
}
