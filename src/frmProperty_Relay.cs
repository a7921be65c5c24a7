/*
 * Edits the properties of one relay's BreakerData in a dialog and hands the result to Main. The
 * constructor calls m_Breaker.clone with the passed data, copies the record's values into the
 * controls and then applies localized captions. The Set button writes the control values back into
 * m_Breaker, passes it to Main.ChangeBreakerProperty, marks the project changed and leaves the
 * dialog open. Callers read SavedState and Data afterwards to learn whether Set was pressed and to
 * get the edited record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Temcurve
{
	public class frmProperty_Relay : Form
	{
		/// <summary>
		/// True once Set has been clicked. Clear and Cancel set it back to false, so closing with
		/// Cancel after a Set reports false even though the change was already passed to Main.
		/// </summary>
		private bool m_bSavedState;

		/// <summary>
		/// The record the dialog edits. Set writes into it, and the Data property returns it.
		/// </summary>
		private BreakerData m_Breaker;

		private IContainer components;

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

		private TextBox txtRC;

		private Button btnCancel;

		private Button btnSave;

		private GroupBox grbMultipliers;

		private ComboBox cmbTime;

		private ComboBox cmbCurrent;

		private Label lblTime;

		private Label lblCurrent;

		private ColorDialog dlgColorSelect;

		private GroupBox grbBandType;

		private NumericUpDown nudMiddleThick;

		private CheckBox chkMinView;

		private CheckBox chkMaxView;

		private RadioButton rdbSmall;

		private RadioButton rdbWide;

		private GroupBox grbAnnot;

		private TextBox txtDesc;

		private Label lblTitle;

		private CheckBox chkDefinite;

		public bool SavedState
		{
			get
			{
				return this.m_bSavedState;
			}
		}

		public BreakerData Data
		{
			get
			{
				return this.m_Breaker;
			}
		}

		public frmProperty_Relay(BreakerData brkData)
		{
			// InitializeComponent must run first because Clear and the later steps touch the
			// controls. Clear empties the combo boxes before InitializeControls adds items to
			// them.
			this.InitializeComponent();
			this.Clear();
			this.m_Breaker.clone(brkData);
			this.InitializeControls();
			this.InitializeControlNames();
		}

		private void InitializeControls()
		{
			try
			{
				// In display mode the wide-band option and the max/min checkboxes are hidden, and
				// the narrow-band option and the thickness box move up to fill the gap.
				if (Main.DisplayMode)
				{
					this.rdbWide.Visible = false;
					this.chkMaxView.Visible = false;
					this.chkMinView.Visible = false;
					this.rdbSmall.Top = 46;
					this.nudMiddleThick.Top = 46;
				}
				this.lblTitle.Text = this.m_Breaker.name;
				// The UI language picks which description field is shown, and any unknown language
				// falls back to the English one. btnSave_OnClick uses the same switch when writing
				// the text back.
				switch (Main.DevData.langInfo)
				{
					case "Japanese":
						this.txtDesc.Text = this.m_Breaker.descJ;
						break;
					case "English":
						this.txtDesc.Text = this.m_Breaker.descE;
						break;
					case "Chinese":
						this.txtDesc.Text = this.m_Breaker.descC;
						break;
					default:
						this.txtDesc.Text = this.m_Breaker.descE;
						break;
				}
				// The rated current shown is the element of In at index In_DI, and Set writes back
				// to that same element.
				this.txtRC.Text = this.m_Breaker.In[this.m_Breaker.In_DI].ToString();
				this.txtFrom.Text = this.m_Breaker.rFrom.ToString();
				this.txtTo.Text = this.m_Breaker.rTo.ToString();
				this.btnColor.BackColor = this.m_Breaker.color;
				if (this.m_Breaker.bandType)
				{
					this.rdbWide.Checked = true;
				}
				else
				{
					this.rdbSmall.Checked = true;
				}
				// showType is a bit set: bit 1 is the max side and bit 2 is the min side, so a
				// value of 3 checks both boxes.
				if ((this.m_Breaker.showType & 1) == 1)
				{
					this.chkMaxView.Checked = true;
				}
				else
				{
					this.chkMaxView.Checked = false;
				}
				if ((this.m_Breaker.showType & 2) == 2)
				{
					this.chkMinView.Checked = true;
				}
				else
				{
					this.chkMinView.Checked = false;
				}
				// NumericUpDown throws if the value lies outside its Minimum and Maximum, which
				// are left at their defaults of 0 and 100. A throw jumps to the catch and skips
				// the multiplier setup below.
				this.nudMiddleThick.Value = this.m_Breaker.middleThick;
				// Only subtype 0 shows the multiplier combos and the definite checkbox.
				if (this.m_Breaker.subtype == 0)
				{
					this.grbMultipliers.Visible = true;
					this.chkDefinite.Visible = true;
					for (int i = 0; i < this.m_Breaker.data1.I1_Count; i++)
					{
						// The items are added in array order, so a combo index equals an index
						// into I1, and Set stores SelectedIndex straight into I1_DI.
						this.cmbCurrent.Items.Add(Main.FormatString(this.m_Breaker.data1.I1[i], 2));
					}
					// An out-of-range stored index leaves nothing selected, so SelectedIndex stays
					// -1, and Set writes -1 back.
					if (this.m_Breaker.data1.I1_DI >= 0 && this.m_Breaker.data1.I1_DI < this.m_Breaker.data1.I1_Count)
					{
						this.cmbCurrent.SelectedIndex = this.m_Breaker.data1.I1_DI;
					}
					for (int j = 0; j < this.m_Breaker.data1.T1_Count; j++)
					{
						this.cmbTime.Items.Add(Main.FormatString(this.m_Breaker.data1.T1[j], 3));
					}
					if (this.m_Breaker.data1.T1_DI >= 0 && this.m_Breaker.data1.T1_DI < this.m_Breaker.data1.T1_Count)
					{
						this.cmbTime.SelectedIndex = this.m_Breaker.data1.T1_DI;
					}
					if (this.m_Breaker.data1.valid1)
					{
						this.chkDefinite.Checked = true;
					}
					else
					{
						this.chkDefinite.Checked = false;
					}
				}
				else
				{
					this.grbMultipliers.Visible = false;
					this.chkDefinite.Visible = false;
				}
			}
			catch (Exception ex)
			{
				// The error is logged rather than shown, and the controls after the failing step
				// keep their cleared or designer values.
				LogUtils.Error(ex);
			}
		}

		private void InitializeControlNames()
		{
			try
			{
				// The title font is rebuilt afterwards at 12pt bold, using the label's current
				// font name.
				Main.SetDialogFont(this, Main.g_CurrentFontName);
				this.Text = Main.ResManager.GetString("PROPERTY_RELAYTITLE");
				this.lblTitle.Font = new Font(this.lblTitle.Font.Name, 12f, FontStyle.Bold);
				this.lblFrom.Text = Main.ResManager.GetString("BREAKER_REFLECTION_FROM");
				this.lblTo.Text = Main.ResManager.GetString("BREAKER_REFLECTION_TO");
				this.grbAnnot.Text = Main.ResManager.GetString("BREAKER_ANNOT");
				this.grbRatedCurrent.Text = Main.ResManager.GetString("BREAKER_RC_4");
				this.grbReflection.Text = Main.ResManager.GetString("BREAKER_REFLECTION");
				this.grbColor.Text = Main.ResManager.GetString("BREAKER_COLOR");
				this.grbBandType.Text = Main.ResManager.GetString("BREAKER_BANDTYPE");
				this.rdbWide.Text = Main.ResManager.GetString("BREAKER_WIDE");
				this.rdbSmall.Text = Main.ResManager.GetString("BREAKER_SMALL");
				this.chkMaxView.Text = Main.ResManager.GetString("BREAKER_MAXVIEW");
				this.chkMinView.Text = Main.ResManager.GetString("BREAKER_MINVIEW");
				this.grbMultipliers.Text = Main.ResManager.GetString("BREAKER_MULTIPLIERS");
				this.lblCurrent.Text = Main.ResManager.GetString("BREAKER_CURRENT");
				this.lblTime.Text = Main.ResManager.GetString("BREAKER_TIME");
				// The fixed suffix " Is*100" is added after the localized caption.
				this.chkDefinite.Text = Main.ResManager.GetString("BREAKERADD_DEFINITE") + " Is*100";
				this.btnSave.Text = Main.ResManager.GetString("BUTTON_SET");
				this.btnCancel.Text = Main.ResManager.GetString("BUTTON_CLOSE");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void Clear()
		{
			this.m_bSavedState = false;
			this.lblTitle.Text = "";
			this.txtRC.Text = "";
			this.txtDesc.Text = "";
			this.txtTo.Text = "";
			this.txtFrom.Text = "";
			this.cmbCurrent.Items.Clear();
			this.cmbTime.Items.Clear();
		}

		private void btnSave_OnClick(object sender, EventArgs e)
		{
			// The dialog is not closed here, so Set can be pressed again and each press is applied
			// again.
			this.m_bSavedState = true;
			switch (Main.DevData.langInfo)
			{
				case "Japanese":
					this.m_Breaker.descJ = this.txtDesc.Text;
					break;
				case "English":
					this.m_Breaker.descE = this.txtDesc.Text;
					break;
				case "Chinese":
					this.m_Breaker.descC = this.txtDesc.Text;
					break;
				default:
					this.m_Breaker.descE = this.txtDesc.Text;
					break;
			}
			try
			{
				// Convert.ToSingle uses the current culture. Empty or unparsable text such as
				// "abc" throws and stores 100, while the reflection limits below fall back to 0.
				this.m_Breaker.In[this.m_Breaker.In_DI] = Convert.ToSingle(this.txtRC.Text);
			}
			catch (Exception)
			{
				this.m_Breaker.In[this.m_Breaker.In_DI] = 100f;
			}
			try
			{
				this.m_Breaker.rTo = Convert.ToSingle(this.txtTo.Text);
			}
			catch (Exception)
			{
				this.m_Breaker.rTo = 0f;
			}
			try
			{
				this.m_Breaker.rFrom = Convert.ToSingle(this.txtFrom.Text);
			}
			catch (Exception)
			{
				this.m_Breaker.rFrom = 0f;
			}
			this.m_Breaker.color = this.btnColor.BackColor;
			// If neither option is checked, bandType keeps its earlier value.
			if (this.rdbWide.Checked)
			{
				this.m_Breaker.bandType = true;
			}
			else if (this.rdbSmall.Checked)
			{
				this.m_Breaker.bandType = false;
			}
			// showType is rebuilt from zero. With only the min box checked it becomes 2.
			this.m_Breaker.showType = 0;
			if (this.chkMaxView.Checked)
			{
				this.m_Breaker.showType |= 1;
			}
			if (this.chkMinView.Checked)
			{
				this.m_Breaker.showType |= 2;
			}
			this.m_Breaker.middleThick = Convert.ToInt32(this.nudMiddleThick.Value);
			// These are written even for other subtypes, where the combos are hidden and empty, so
			// I1_DI and T1_DI become -1.
			this.m_Breaker.data1.I1_DI = this.cmbCurrent.SelectedIndex;
			this.m_Breaker.data1.T1_DI = this.cmbTime.SelectedIndex;
			this.m_Breaker.data1.valid1 = this.chkDefinite.Checked;
			// Main receives the edited record first, and only then is the project marked changed
			// and saving enabled.
			Main.ChangeBreakerProperty(this.m_Breaker);
			Main.m_Project.StateChanged = true;
			Main.EnableSaveProject();
		}

		private void btnCancel_OnClick(object sender, EventArgs e)
		{
			this.m_bSavedState = false;
			base.Close();
		}

		private void btnColor_OnClick(object sender, EventArgs e)
		{
			// The button colour, and later m_Breaker.color, changes only when the dialog returns
			// OK.
			if (this.dlgColorSelect.ShowDialog() == DialogResult.OK)
			{
				this.btnColor.BackColor = this.dlgColorSelect.Color;
			}
		}

		/// <summary>
		/// Wide band enables the max/min checkboxes and disables the thickness box.
		/// rdbSmall_OnCheckedChanged does the reverse, so both handlers agree when the pair
		/// switches.
		/// </summary>
		private void rdbWide_OnCheckedChanged(object sender, EventArgs e)
		{
			if (this.rdbWide.Checked)
			{
				this.chkMinView.Enabled = true;
				this.chkMaxView.Enabled = true;
				this.nudMiddleThick.Enabled = false;
			}
			else
			{
				this.chkMinView.Enabled = false;
				this.chkMaxView.Enabled = false;
				this.nudMiddleThick.Enabled = true;
			}
		}

		private void rdbSmall_OnCheckedChanged(object sender, EventArgs e)
		{
			if (this.rdbSmall.Checked)
			{
				this.chkMinView.Enabled = false;
				this.chkMaxView.Enabled = false;
				this.nudMiddleThick.Enabled = true;
			}
			else
			{
				this.chkMinView.Enabled = true;
				this.chkMaxView.Enabled = true;
				this.nudMiddleThick.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates, positions and nests every control, and wires the Click and CheckedChanged
		/// handlers. Most of the literal texts set here are later replaced by InitializeControls
		/// and InitializeControlNames.
		/// </summary>
		private void InitializeComponent()
		{
			this.grbColor = new GroupBox();
			this.btnColor = new Button();
			this.grbReflection = new GroupBox();
			this.lblFrom_1 = new Label();
			this.lblTo_1 = new Label();
			this.txtFrom = new TextBox();
			this.txtTo = new TextBox();
			this.lblFrom = new Label();
			this.lblTo = new Label();
			this.grbRatedCurrent = new GroupBox();
			this.txtRC = new TextBox();
			this.btnCancel = new Button();
			this.btnSave = new Button();
			this.grbMultipliers = new GroupBox();
			this.lblTime = new Label();
			this.lblCurrent = new Label();
			this.cmbTime = new ComboBox();
			this.cmbCurrent = new ComboBox();
			this.dlgColorSelect = new ColorDialog();
			this.grbBandType = new GroupBox();
			this.nudMiddleThick = new NumericUpDown();
			this.chkMinView = new CheckBox();
			this.chkMaxView = new CheckBox();
			this.rdbSmall = new RadioButton();
			this.rdbWide = new RadioButton();
			this.grbAnnot = new GroupBox();
			this.txtDesc = new TextBox();
			this.lblTitle = new Label();
			this.chkDefinite = new CheckBox();
			this.grbColor.SuspendLayout();
			this.grbReflection.SuspendLayout();
			this.grbRatedCurrent.SuspendLayout();
			this.grbMultipliers.SuspendLayout();
			this.grbBandType.SuspendLayout();
			((ISupportInitialize)this.nudMiddleThick).BeginInit();
			this.grbAnnot.SuspendLayout();
			base.SuspendLayout();
			this.grbColor.Controls.Add(this.btnColor);
			this.grbColor.Location = new Point(140, 87);
			this.grbColor.Name = "grbColor";
			this.grbColor.Size = new Size(96, 98);
			this.grbColor.TabIndex = 51;
			this.grbColor.TabStop = false;
			this.grbColor.Text = "Color";
			this.btnColor.Location = new Point(22, 26);
			this.btnColor.Name = "btnColor";
			this.btnColor.Size = new Size(58, 53);
			this.btnColor.TabIndex = 7;
			this.btnColor.UseVisualStyleBackColor = true;
			this.btnColor.Click += new EventHandler(this.btnColor_OnClick);
			this.grbReflection.Controls.Add(this.lblFrom_1);
			this.grbReflection.Controls.Add(this.lblTo_1);
			this.grbReflection.Controls.Add(this.txtFrom);
			this.grbReflection.Controls.Add(this.txtTo);
			this.grbReflection.Controls.Add(this.lblFrom);
			this.grbReflection.Controls.Add(this.lblTo);
			this.grbReflection.Location = new Point(8, 87);
			this.grbReflection.Name = "grbReflection";
			this.grbReflection.Size = new Size(130, 98);
			this.grbReflection.TabIndex = 50;
			this.grbReflection.TabStop = false;
			this.grbReflection.Text = "Reflection";
			this.lblFrom_1.AutoSize = true;
			this.lblFrom_1.Location = new Point(97, 28);
			this.lblFrom_1.Name = "lblFrom_1";
			this.lblFrom_1.Size = new Size(13, 12);
			this.lblFrom_1.TabIndex = 36;
			this.lblFrom_1.Text = "V";
			this.lblTo_1.AutoSize = true;
			this.lblTo_1.Location = new Point(97, 61);
			this.lblTo_1.Name = "lblTo_1";
			this.lblTo_1.Size = new Size(13, 12);
			this.lblTo_1.TabIndex = 38;
			this.lblTo_1.Text = "V";
			this.txtFrom.Location = new Point(50, 24);
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.Size = new Size(45, 19);
			this.txtFrom.TabIndex = 5;
			this.txtTo.Location = new Point(50, 57);
			this.txtTo.Name = "txtTo";
			this.txtTo.Size = new Size(45, 19);
			this.txtTo.TabIndex = 6;
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new Point(8, 26);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new Size(31, 12);
			this.lblFrom.TabIndex = 35;
			this.lblFrom.Text = "From";
			this.lblTo.AutoSize = true;
			this.lblTo.Location = new Point(8, 59);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new Size(18, 12);
			this.lblTo.TabIndex = 37;
			this.lblTo.Text = "To";
			this.grbRatedCurrent.Controls.Add(this.txtRC);
			this.grbRatedCurrent.Location = new Point(6, 32);
			this.grbRatedCurrent.Name = "grbRatedCurrent";
			this.grbRatedCurrent.Size = new Size(173, 48);
			this.grbRatedCurrent.TabIndex = 49;
			this.grbRatedCurrent.TabStop = false;
			this.grbRatedCurrent.Text = "Normal Rating";
			this.txtRC.Location = new Point(38, 20);
			this.txtRC.Name = "txtRC";
			this.txtRC.Size = new Size(75, 19);
			this.txtRC.TabIndex = 54;
			this.btnCancel.Location = new Point(360, 245);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(99, 28);
			this.btnCancel.TabIndex = 55;
			this.btnCancel.Text = "閉じる";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_OnClick);
			this.btnSave.Location = new Point(360, 206);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(99, 28);
			this.btnSave.TabIndex = 54;
			this.btnSave.Text = "設 定";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_OnClick);
			this.grbMultipliers.Controls.Add(this.lblTime);
			this.grbMultipliers.Controls.Add(this.lblCurrent);
			this.grbMultipliers.Controls.Add(this.cmbTime);
			this.grbMultipliers.Controls.Add(this.cmbCurrent);
			this.grbMultipliers.Location = new Point(10, 194);
			this.grbMultipliers.Name = "grbMultipliers";
			this.grbMultipliers.Size = new Size(250, 79);
			this.grbMultipliers.TabIndex = 56;
			this.grbMultipliers.TabStop = false;
			this.grbMultipliers.Text = "Multipliers";
			this.lblTime.AutoSize = true;
			this.lblTime.Location = new Point(162, 20);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new Size(30, 12);
			this.lblTime.TabIndex = 3;
			this.lblTime.Text = "Time";
			this.lblCurrent.AutoSize = true;
			this.lblCurrent.Location = new Point(40, 20);
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.Size = new Size(43, 12);
			this.lblCurrent.TabIndex = 2;
			this.lblCurrent.Text = "Current";
			this.cmbTime.FormattingEnabled = true;
			this.cmbTime.Location = new Point(128, 44);
			this.cmbTime.Name = "cmbTime";
			this.cmbTime.Size = new Size(99, 20);
			this.cmbTime.TabIndex = 1;
			this.cmbCurrent.FormattingEnabled = true;
			this.cmbCurrent.Location = new Point(12, 44);
			this.cmbCurrent.Name = "cmbCurrent";
			this.cmbCurrent.Size = new Size(99, 20);
			this.cmbCurrent.TabIndex = 0;
			this.grbBandType.Controls.Add(this.nudMiddleThick);
			this.grbBandType.Controls.Add(this.chkMinView);
			this.grbBandType.Controls.Add(this.chkMaxView);
			this.grbBandType.Controls.Add(this.rdbSmall);
			this.grbBandType.Controls.Add(this.rdbWide);
			this.grbBandType.Location = new Point(238, 88);
			this.grbBandType.Name = "grbBandType";
			this.grbBandType.Size = new Size(221, 98);
			this.grbBandType.TabIndex = 57;
			this.grbBandType.TabStop = false;
			this.grbBandType.Text = "Band Type";
			this.nudMiddleThick.Location = new Point(145, 67);
			this.nudMiddleThick.Name = "nudMiddleThick";
			this.nudMiddleThick.Size = new Size(65, 19);
			this.nudMiddleThick.TabIndex = 14;
			this.chkMinView.AutoSize = true;
			this.chkMinView.Location = new Point(145, 42);
			this.chkMinView.Name = "chkMinView";
			this.chkMinView.Size = new Size(60, 16);
			this.chkMinView.TabIndex = 13;
			this.chkMinView.Text = "最小側";
			this.chkMinView.UseVisualStyleBackColor = true;
			this.chkMaxView.AutoSize = true;
			this.chkMaxView.Location = new Point(145, 18);
			this.chkMaxView.Name = "chkMaxView";
			this.chkMaxView.Size = new Size(60, 16);
			this.chkMaxView.TabIndex = 12;
			this.chkMaxView.Text = "最大側";
			this.chkMaxView.UseVisualStyleBackColor = true;
			this.rdbSmall.AutoSize = true;
			this.rdbSmall.Location = new Point(22, 69);
			this.rdbSmall.Name = "rdbSmall";
			this.rdbSmall.Size = new Size(45, 16);
			this.rdbSmall.TabIndex = 9;
			this.rdbSmall.TabStop = true;
			this.rdbSmall.Text = "狭い";
			this.rdbSmall.UseVisualStyleBackColor = true;
			this.rdbSmall.CheckedChanged += new EventHandler(this.rdbSmall_OnCheckedChanged);
			this.rdbWide.AutoSize = true;
			this.rdbWide.Location = new Point(22, 19);
			this.rdbWide.Name = "rdbWide";
			this.rdbWide.Size = new Size(45, 16);
			this.rdbWide.TabIndex = 8;
			this.rdbWide.TabStop = true;
			this.rdbWide.Text = "広い";
			this.rdbWide.UseVisualStyleBackColor = true;
			this.rdbWide.CheckedChanged += new EventHandler(this.rdbWide_OnCheckedChanged);
			this.grbAnnot.Controls.Add(this.txtDesc);
			this.grbAnnot.Location = new Point(185, 33);
			this.grbAnnot.Name = "grbAnnot";
			this.grbAnnot.Size = new Size(274, 48);
			this.grbAnnot.TabIndex = 58;
			this.grbAnnot.TabStop = false;
			this.grbAnnot.Text = "Annotation";
			this.txtDesc.Location = new Point(14, 17);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new Size(228, 19);
			this.txtDesc.TabIndex = 54;
			this.lblTitle.Anchor = AnchorStyles.None;
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblTitle.ForeColor = Color.Green;
			this.lblTitle.Location = new Point(25, 5);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(414, 21);
			this.lblTitle.TabIndex = 59;
			this.lblTitle.Text = "AME-LS-1";
			this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.chkDefinite.AutoSize = true;
			this.chkDefinite.Location = new Point(10, 281);
			this.chkDefinite.Name = "chkDefinite";
			this.chkDefinite.Size = new Size(177, 16);
			this.chkDefinite.TabIndex = 60;
			this.chkDefinite.Text = "Definite Characteristic Is*100";
			this.chkDefinite.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(471, 309);
			base.Controls.Add(this.chkDefinite);
			base.Controls.Add(this.lblTitle);
			base.Controls.Add(this.grbAnnot);
			base.Controls.Add(this.grbBandType);
			base.Controls.Add(this.grbMultipliers);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnSave);
			base.Controls.Add(this.grbColor);
			base.Controls.Add(this.grbReflection);
			base.Controls.Add(this.grbRatedCurrent);
			this.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmProperty_Relay";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Relay Details";
			this.grbColor.ResumeLayout(false);
			this.grbReflection.ResumeLayout(false);
			this.grbReflection.PerformLayout();
			this.grbRatedCurrent.ResumeLayout(false);
			this.grbRatedCurrent.PerformLayout();
			this.grbMultipliers.ResumeLayout(false);
			this.grbMultipliers.PerformLayout();
			this.grbBandType.ResumeLayout(false);
			this.grbBandType.PerformLayout();
			((ISupportInitialize)this.nudMiddleThick).EndInit();
			this.grbAnnot.ResumeLayout(false);
			this.grbAnnot.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
