/*
 * Shows and edits one relay's settings in a dialog: rated current, description, reflection range,
 * colour, band display and the chosen element. The constructor blanks the controls, fills
 * m_Breaker from the given data through clone, then loads its values and the localized captions
 * into the controls. The element grid lists the values column by column in eight rows, and each
 * filled cell's Tag holds the element's index. Selecting a cell shows that element's setting range
 * and step. Load selects the stored element. Set reads the controls back into m_Breaker, rounds
 * the current to the step, passes the data to Main.ChangeBreakerProperty and marks the project as
 * changed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;





namespace Temcurve
{
	/// <summary>
	/// 特性リレー詳細ダイアログクラス
	/// </summary>
	public class frmProperty_Ocr2 : System.Windows.Forms.Form
	{
		#region プライベートメンバ変数

		/// <summary>
		/// 新規変更フラグ
		/// (true/false)
		/// </summary>
		private bool m_bSavedState;

		/// <summary>
		/// リレーデータ
		/// </summary>
		private BreakerData m_Breaker;

		/// <summary>
		/// デザイナ管理
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox grbColor;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.GroupBox grbReflection;
		private System.Windows.Forms.Label lblFrom_1;
		private System.Windows.Forms.Label lblTo_1;
		private System.Windows.Forms.TextBox txtFrom;
		private System.Windows.Forms.TextBox txtTo;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.GroupBox grbRatedCurrent;
		private System.Windows.Forms.TextBox txtRC;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.GroupBox grbOCR2Hito;
		private System.Windows.Forms.ColorDialog dlgColorSelect;
		private System.Windows.Forms.GroupBox grbBandType;
		private System.Windows.Forms.NumericUpDown nudMiddleThick;
		private System.Windows.Forms.CheckBox chkMinView;
		private System.Windows.Forms.CheckBox chkMaxView;
		private System.Windows.Forms.RadioButton rdbSmall;
		private System.Windows.Forms.RadioButton rdbWide;
		private System.Windows.Forms.GroupBox grbAnnot;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblOCR2Step;
		private System.Windows.Forms.Label lblOCR2Seitei;
		private System.Windows.Forms.Label lblSeitei;
		private System.Windows.Forms.Label lblStep;
		/// <summary>
		/// Each filled cell's Tag holds its element index into the data2 arrays; greyed filler
		/// cells keep a null Tag.
		/// </summary>
		private System.Windows.Forms.DataGridView dgHito;

		///////////////////////////////////////////////
		// アプリ特殊対応箇所(start 2005-12-20)
		///////////////////////////////////////////////
		/// <summary>
		/// 行数
		/// </summary>
		private const int rowCount = 8;
		///////////////////////////////////////////////
		// アプリ特殊対応箇所(end 2005-12-20)
		///////////////////////////////////////////////

		#endregion

		#region パフリックメンバ変数

		#region パブリックプロパティ

		/// <summary>
		/// 新規変更フラグ
		/// (true/false)
		/// </summary>
		public bool SavedState
		{
			// Set makes this true and the Close button makes it false again, so it ends false
			// whenever Close is used, even after a Set.
			get { return m_bSavedState; }
		}

		/// <summary>
		/// リレーデータ
		/// </summary>
		public BreakerData Data
		{
			// The dialog's working relay data, which Set updates from the controls.
			get { return m_Breaker; }
		}

		#endregion 

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public frmProperty_Ocr2(BreakerData brkData)
		{
			// Must run first, because Clear and the later steps write to the controls it creates.
			InitializeComponent();
			Clear();

			//  リレーデータ作成
			m_Breaker.clone(brkData);
			// Reads from m_Breaker, so it must follow clone.
			InitializeControls();
			// Runs after InitializeControls and sets the title label's font to 12 pt bold.
			InitializeControlNames();
		}

		#endregion
	
		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeControls()
		{
			try
			{
				// In display mode the wide option and the max/min checks are hidden, and the
				// remaining two controls move up to the top row.
				if( Main.DisplayMode )
				{
					rdbWide.Visible = false;
					chkMaxView.Visible = false;
					chkMinView.Visible = false;
					rdbSmall.Top = 46;
					nudMiddleThick.Top = 46;
				}
				lblTitle.Text = m_Breaker.name;
				// Only the description for the current language is shown. Set writes it back by
				// the same rule, and any other language uses the English text.
				switch( Main.DevData.langInfo )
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
				// The rated current is the In entry at index In_DI.
				txtRC.Text = m_Breaker.In[m_Breaker.In_DI].ToString();
				txtFrom.Text = m_Breaker.rFrom.ToString();
				txtTo.Text = m_Breaker.rTo.ToString();
				btnColor.BackColor = m_Breaker.color;
				///////////////////////////////////////////////////////////////////
				// バンドタイプが「広い」の場合は
				if( m_Breaker.bandType )
				{
					// Setting Checked raises the radio handlers, which enable or disable the
					// max/min checks and the thickness box to match.
					rdbWide.Checked = true;
				}
				// バンドタイプが「狭い」の場合は
				else
				{
					rdbSmall.Checked = true;
				}
				// 最大表示が「表示」の場合は
				if( ( m_Breaker.showType & 1 ) == 1 )
				{
					// showType is a bit set: 1 shows the maximum side and 2 the minimum side, so 3
					// checks both boxes and 0 checks neither.
					chkMaxView.Checked = true;
				}
				else
				{
					chkMaxView.Checked =false;
				}
				// 最小表示が「表示」の場合は
				if( ( m_Breaker.showType & 2 ) == 2 )
				{
					chkMinView.Checked = true;
				}
				else
				{
					chkMinView.Checked = false;
				}
				// 幅指定値を設定する
				nudMiddleThick.Value = m_Breaker.middleThick;
				///////////////////////////////////////////////////////////////////

				grbOCR2Hito.Visible = true;
				// Column count is In_Count divided by rowCount (8), rounded up, using decimal
				// division so the remainder is not dropped: 19 elements give 3 columns.
				decimal column = System.Math.Ceiling( m_Breaker.In_Count / (decimal)rowCount );
				int iCol = decimal.ToInt32( column );
				dgHito.Columns.Clear();
				dgHito.RowCount = rowCount;
				dgHito.ColumnCount = iCol;
				for( int i=0; i<iCol; i++ ) 
				{
					dgHito.Columns[i].Width = 50;
					dgHito.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				}
				int row;
				int col;
				// Elements fill the grid column by column: j goes to column j/8 and row j%8.
				// Element 19 lands in column 2, row 3.
				for(int j=0; j<m_Breaker.In_Count; j++)
				{
                    //行と列を求める
					col = decimal.ToInt32( System.Math.Floor( j / (decimal)rowCount ) );
					row = j % rowCount ;
					dgHito.Rows[row].Cells[col].Value = m_Breaker.data2.OCR2Hito[j].ToString();
					dgHito.Rows[row].Cells[col].Tag = j;
				}

				// With fewer than eight elements the empty bottom rows are removed, so 5 elements
				// keep rows 0–4. Removing from the last row upward keeps the remaining indices
				// valid.
				if( m_Breaker.In_Count < rowCount )
				{
					for( int i=(rowCount - 1); i>=m_Breaker.In_Count; i-- )
					{
						dgHito.Rows.RemoveAt( i );
					}
				}
				else
				{
					// Otherwise the unused cells of the last column are greyed and made read-only.
					// With 19 elements, mod is 3, so rows 3–7 of column 2 are greyed. An exact
					// multiple of eight greys nothing.
					int mod = m_Breaker.In_Count % rowCount;
					if( mod > 0 )
					{
						for(int i=(rowCount - 1); i>=mod; i--)
						{
							dgHito.Rows[i].Cells[iCol-1].Style.BackColor = this.BackColor;
							dgHito.Rows[i].Cells[iCol-1].ReadOnly = true;
						}
					}
				}
			}
			catch( Exception ex )
			{
				// Errors are only logged, so the dialog can open with some controls unfilled.
				LogUtils.Error( ex );
			}
		}

		/// <summary>
		/// コントロールの名称初期化(リソース)
		/// </summary>
		private void InitializeControlNames()
		{
			try
			{
				Main.SetDialogFont( this, Main.g_CurrentFontName );

				// 名称ラベル及び表示領域の調整
				this.Text = Main.ResManager.GetString( "PROPERTY_RELAYTITLE" );
				// Keeps the font name set just above but forces 12 pt bold for the title.
				lblTitle.Font = new System.Drawing.Font( lblTitle.Font.Name, 12, FontStyle.Bold );
				grbBandType.Text = Main.ResManager.GetString( "BREAKER_BANDTYPE" );
				lblFrom.Text = Main.ResManager.GetString( "BREAKER_REFLECTION_FROM" );
				lblTo.Text = Main.ResManager.GetString( "BREAKER_REFLECTION_TO" );
				grbAnnot.Text = Main.ResManager.GetString( "BREAKER_ANNOT" );

				// "(A)" is appended as the unit after the localized caption.
				grbRatedCurrent.Text = Main.ResManager.GetString( "SETTEI_CURRENT_LE" ) + "(A)";
				grbReflection.Text = Main.ResManager.GetString( "BREAKER_REFLECTION" );
				grbColor.Text = Main.ResManager.GetString( "BREAKER_COLOR" );

				rdbWide.Text = Main.ResManager.GetString( "BREAKER_WIDE" );
				rdbSmall.Text = Main.ResManager.GetString( "BREAKER_SMALL" );
				chkMaxView.Text = Main.ResManager.GetString( "BREAKER_MAXVIEW" );
				chkMinView.Text = Main.ResManager.GetString( "BREAKER_MINVIEW" );

				///////////////////////////////////////////////
				// アプリ特殊対応箇所(start 2005-11-29)
				///////////////////////////////////////////////
				grbOCR2Hito.Text = Main.ResManager.GetString("HITO_EREMENTO_OYOBI") + "(A)";
				lblOCR2Seitei.Text = Main.ResManager.GetString("SEITEI_HANNI") + "(A)";
				lblOCR2Step.Text = Main.ResManager.GetString("STEP") + "(A)";
				///////////////////////////////////////////////
				// アプリ特殊対応箇所(end 2005-11-29)
				///////////////////////////////////////////////
				btnSave.Text = Main.ResManager.GetString( "BUTTON_SET" );
				btnCancel.Text = Main.ResManager.GetString( "BUTTON_CLOSE" );
			} 
			catch( Exception ex )
			{
				// Errors here appear in a message box, whereas InitializeControls only logs them.
				MessageBox.Show( ex.Message );
			}
		}
	
		#region クラローメソッド

		/// <summary>
		/// 入力文字列をクリアする
		/// </summary>
		private void Clear()
		{
			m_bSavedState = false;
			lblTitle.Text = "";
			txtRC.Text = "";
			txtDesc.Text = "";
			txtTo.Text = "";
			txtFrom.Text = "";

			// The designer gives these labels the text "100". Blanking them keeps that text from
			// being read as a step by Set before any element is selected.
			lblSeitei.Text = "";
			lblStep.Text = "";
		}

		#endregion
		#region イベントハンドラ

		/// <summary>
		/// ［設定］ボタン押下イベント　：　ユーザーが設定したデータをリレーデータに反映
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSave_OnClick( object sender, EventArgs e )
		{
			// The dialog stays open after Set; only the Close button closes it.
			m_bSavedState = true;
			switch( Main.DevData.langInfo )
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

			try
			{
				// If the text cannot be converted, the current falls back to 4.0.
				m_Breaker.In[m_Breaker.In_DI] = Convert.ToSingle( txtRC.Text );
			}
			catch( Exception exc )
			{
				m_Breaker.In[m_Breaker.In_DI] = 4.0f;
			}


			decimal In;
			// If the text does not parse as a decimal, In takes the value just stored, which is
			// 4.0 when the conversion above also failed.
			if( !decimal.TryParse( txtRC.Text, out In ) )
			{
				In = (decimal)m_Breaker.In[m_Breaker.In_DI];
			}

			///////////////////////////////////////////////
			// アプリ特殊対応箇所(start 2005-11-29)
			///////////////////////////////////////////////

			// With no element chosen the step label is empty, and the step counts as zero.
			decimal step;
			decimal.TryParse( lblStep.Text, out step );

			if( step > (decimal)0.0 )
			{
				// Rounds to the nearest multiple of the step, with halves rounded up in size. With
				// step 5, 27 gives 5.4 → 5 → 25, and 27.5 gives 5.5 → 6 → 30.
				In = System.Math.Round( ( In/step ), 0, MidpointRounding.AwayFromZero ) * step;
			}

			m_Breaker.In[m_Breaker.In_DI] = decimal.ToSingle( In );
			// The element is the current cell's Tag, its index in the grid's layout (column 2, row 3
			// with 8 rows is 19). A greyed filler cell, or none, keeps the stored element.
			if( dgHito.CurrentCell != null && dgHito.CurrentCell.Tag != null )
				m_Breaker.data2.OCR2HitoIndex = (int)dgHito.CurrentCell.Tag;


			// The text box shows the rounded value that was stored.
			txtRC.Text = In.ToString();
			///////////////////////////////////////////////
			// アプリ特殊対応箇所(end 2005-11-29)
			///////////////////////////////////////////////


			try
			{
				// If the reflection bounds cannot be converted, they become 0.
				m_Breaker.rTo = Convert.ToSingle( txtTo.Text );
			}
			catch( Exception exc )
			{
				m_Breaker.rTo = 0;
			}

			try
			{
				m_Breaker.rFrom = Convert.ToSingle( txtFrom.Text );
			}
			catch( Exception exc )
			{
				m_Breaker.rFrom = 0;
			}
			m_Breaker.color = btnColor.BackColor;
			///////////////////////////////////////////////////////////////////
			// バンドタイプが「広い」の場合は
			if( rdbWide.Checked )
			{
				m_Breaker.bandType = true;
			}
			// バンドタイプが「狭い」の場合は
			else if( rdbSmall.Checked )
			{
				m_Breaker.bandType = false;
			}
			// 最大表示が「表示」の場合は
			m_Breaker.showType = 0;
			// showType is rebuilt from zero, so clearing a box removes its bit.
			if( chkMaxView.Checked )
			{
				m_Breaker.showType |= 1;
			}
			// 最小表示が「表示」の場合は
			if( chkMinView.Checked )
			{
				m_Breaker.showType |= 2;
			}
			// 幅指定値を反映する
			m_Breaker.middleThick = System.Convert.ToInt32( nudMiddleThick.Value );
			///////////////////////////////////////////////////////////////////
			// 変更したリレーデータで、特性リストを更新する
			Main.ChangeBreakerProperty( m_Breaker );
			// Once the changed relay has been passed on, the project is marked as modified and
			// saving is enabled.
			Main.m_Project.StateChanged = true;
			Main.EnableSaveProject();
		}
	
		/// <summary>
		/// ［閉じる］ボタン押下イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_OnClick( object sender, EventArgs e )
		{
			// Closing resets the flag even if Set was pressed earlier.
			m_bSavedState = false;
			Close();
		}
	
		/// <summary>
		/// ［色］ボタン押下イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnColor_OnClick( object sender, EventArgs e )
		{
			// The colour is only shown on the button here; it reaches m_Breaker when Set is
			// pressed.
			if( dlgColorSelect.ShowDialog() == DialogResult.OK )
			{
				btnColor.BackColor = dlgColorSelect.Color;
			}
		}

		/// <summary>
		/// バンドタイプ：「広い」選択処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdbWide_OnCheckedChanged(object sender, System.EventArgs e)
		{
			// This handler and the one for the narrow option do the reverse of each other, so
			// either event leaves the same enabled state: wide allows max/min and narrow allows a
			// thickness.
			if( rdbWide.Checked )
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

		/// <summary>
		/// バンドタイプ：「狭い」選択処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdbSmall_OnCheckedChanged(object sender, System.EventArgs e)
		{
			if( rdbSmall.Checked )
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

		/// <summary>
		/// Hitoエレメント選択時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgHito_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			
		}

		/// <summary>
		/// The grid allows one selected cell. Empty selections and greyed cells (null Tag) leave
		/// the labels as they are; any other cell shows its element's range as "min - max" and its
		/// step.
		/// </summary>
		private void dgHito_SelectionChanged(object sender, EventArgs e)
		{
			if( ( dgHito.SelectedCells == null ) ||
				( dgHito.SelectedCells.Count == 0 ) )
				return;
			if( dgHito.SelectedCells[0].Tag == null )
				return;
			int pos = (int)dgHito.SelectedCells[0].Tag;
			lblSeitei.Text = m_Breaker.data2.OCR2SeiteiMin[pos] + " - " + m_Breaker.data2.OCR2SeiteiMax[pos];
			lblStep.Text = m_Breaker.data2.OCR2Step[pos].ToString();
		}

		private void frmProperty_Ocr2_Load(object sender, EventArgs e)
		{
			// Walks every index with the same column-by-column layout as InitializeControls; only
			// the index equal to OCR2HitoIndex moves the current cell.
			for( int j=0; j<m_Breaker.In_Count; j++ )
			{
				//行と列を求める
				int col = decimal.ToInt32( System.Math.Floor( j / (decimal)rowCount ) );
				int row = j % rowCount ;
				// Making the stored element's cell current (Set reads the current cell) selects it
				// and raises SelectionChanged, which fills the range and step labels. If no index
				// matches, they stay empty from Clear.
				if( m_Breaker.data2.OCR2HitoIndex == j )
				{
					this.dgHito.CurrentCell = this.dgHito.Rows[row].Cells[col];
				}
			}
		}
		#endregion

		#region デザイナ定義メソッド

		/// <summary>
		/// 使用中のすべてのリソースをクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only when disposing is true.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the layout and connects the Click, CheckedChanged, CellClick, SelectionChanged
		/// and Load handlers. The grid is read-only with single-cell selection, and Clear later
		/// overwrites the "100" label texts.
		/// </summary>
		private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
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
			this.txtRC = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.grbOCR2Hito = new System.Windows.Forms.GroupBox();
			this.dgHito = new System.Windows.Forms.DataGridView();
			this.dlgColorSelect = new System.Windows.Forms.ColorDialog();
			this.grbBandType = new System.Windows.Forms.GroupBox();
			this.nudMiddleThick = new System.Windows.Forms.NumericUpDown();
			this.chkMinView = new System.Windows.Forms.CheckBox();
			this.chkMaxView = new System.Windows.Forms.CheckBox();
			this.rdbSmall = new System.Windows.Forms.RadioButton();
			this.rdbWide = new System.Windows.Forms.RadioButton();
			this.grbAnnot = new System.Windows.Forms.GroupBox();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblOCR2Step = new System.Windows.Forms.Label();
			this.lblOCR2Seitei = new System.Windows.Forms.Label();
			this.lblSeitei = new System.Windows.Forms.Label();
			this.lblStep = new System.Windows.Forms.Label();
			this.grbColor.SuspendLayout();
			this.grbReflection.SuspendLayout();
			this.grbRatedCurrent.SuspendLayout();
			this.grbOCR2Hito.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgHito)).BeginInit();
			this.grbBandType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMiddleThick)).BeginInit();
			this.grbAnnot.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbColor
			// 
			this.grbColor.Controls.Add(this.btnColor);
			this.grbColor.Location = new System.Drawing.Point(140, 87);
			this.grbColor.Name = "grbColor";
			this.grbColor.Size = new System.Drawing.Size(96, 98);
			this.grbColor.TabIndex = 51;
			this.grbColor.TabStop = false;
			this.grbColor.Text = "Color";
			// 
			// btnColor
			// 
			this.btnColor.Location = new System.Drawing.Point(22, 26);
			this.btnColor.Name = "btnColor";
			this.btnColor.Size = new System.Drawing.Size(58, 53);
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
			this.grbReflection.Location = new System.Drawing.Point(8, 87);
			this.grbReflection.Name = "grbReflection";
			this.grbReflection.Size = new System.Drawing.Size(130, 98);
			this.grbReflection.TabIndex = 50;
			this.grbReflection.TabStop = false;
			this.grbReflection.Text = "Reflection";
			// 
			// lblFrom_1
			// 
			this.lblFrom_1.AutoSize = true;
			this.lblFrom_1.Location = new System.Drawing.Point(97, 28);
			this.lblFrom_1.Name = "lblFrom_1";
			this.lblFrom_1.Size = new System.Drawing.Size(13, 12);
			this.lblFrom_1.TabIndex = 36;
			this.lblFrom_1.Text = "V";
			// 
			// lblTo_1
			// 
			this.lblTo_1.AutoSize = true;
			this.lblTo_1.Location = new System.Drawing.Point(97, 61);
			this.lblTo_1.Name = "lblTo_1";
			this.lblTo_1.Size = new System.Drawing.Size(13, 12);
			this.lblTo_1.TabIndex = 38;
			this.lblTo_1.Text = "V";
			// 
			// txtFrom
			// 
			this.txtFrom.Location = new System.Drawing.Point(50, 24);
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.Size = new System.Drawing.Size(45, 19);
			this.txtFrom.TabIndex = 5;
			// 
			// txtTo
			// 
			this.txtTo.Location = new System.Drawing.Point(50, 57);
			this.txtTo.Name = "txtTo";
			this.txtTo.Size = new System.Drawing.Size(45, 19);
			this.txtTo.TabIndex = 6;
			// 
			// lblFrom
			// 
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new System.Drawing.Point(8, 26);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(31, 12);
			this.lblFrom.TabIndex = 35;
			this.lblFrom.Text = "From";
			// 
			// lblTo
			// 
			this.lblTo.AutoSize = true;
			this.lblTo.Location = new System.Drawing.Point(8, 59);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(18, 12);
			this.lblTo.TabIndex = 37;
			this.lblTo.Text = "To";
			// 
			// grbRatedCurrent
			// 
			this.grbRatedCurrent.Controls.Add(this.txtRC);
			this.grbRatedCurrent.Location = new System.Drawing.Point(6, 32);
			this.grbRatedCurrent.Name = "grbRatedCurrent";
			this.grbRatedCurrent.Size = new System.Drawing.Size(173, 48);
			this.grbRatedCurrent.TabIndex = 49;
			this.grbRatedCurrent.TabStop = false;
			this.grbRatedCurrent.Text = "Normal Rating";
			// 
			// txtRC
			// 
			this.txtRC.Location = new System.Drawing.Point(38, 20);
			this.txtRC.Name = "txtRC";
			this.txtRC.Size = new System.Drawing.Size(75, 19);
			this.txtRC.TabIndex = 54;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(360, 397);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(99, 28);
			this.btnCancel.TabIndex = 55;
			this.btnCancel.Text = "閉じる";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(360, 358);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(99, 28);
			this.btnSave.TabIndex = 54;
			this.btnSave.Text = "設 定";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_OnClick);
			// 
			// grbOCR2Hito
			// 
			this.grbOCR2Hito.Controls.Add(this.dgHito);
			this.grbOCR2Hito.Location = new System.Drawing.Point(10, 194);
			this.grbOCR2Hito.Name = "grbOCR2Hito";
			this.grbOCR2Hito.Size = new System.Drawing.Size(243, 230);
			this.grbOCR2Hito.TabIndex = 56;
			this.grbOCR2Hito.TabStop = false;
			this.grbOCR2Hito.Text = "ヒートエレメント呼び(A)";
			// 
			// dgHito
			// 
			this.dgHito.AllowUserToAddRows = false;
			this.dgHito.AllowUserToDeleteRows = false;
			this.dgHito.AllowUserToResizeColumns = false;
			this.dgHito.AllowUserToResizeRows = false;
			this.dgHito.BackgroundColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgHito.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgHito.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgHito.ColumnHeadersVisible = false;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgHito.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgHito.Location = new System.Drawing.Point(19, 21);
			this.dgHito.MultiSelect = false;
			this.dgHito.Name = "dgHito";
			this.dgHito.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgHito.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgHito.RowHeadersVisible = false;
			this.dgHito.RowTemplate.Height = 21;
			this.dgHito.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgHito.Size = new System.Drawing.Size(203, 200);
			this.dgHito.TabIndex = 1;
			this.dgHito.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHito_CellClick);
			this.dgHito.SelectionChanged += new System.EventHandler(this.dgHito_SelectionChanged);
			// 
			// grbBandType
			// 
			this.grbBandType.Controls.Add(this.nudMiddleThick);
			this.grbBandType.Controls.Add(this.chkMinView);
			this.grbBandType.Controls.Add(this.chkMaxView);
			this.grbBandType.Controls.Add(this.rdbSmall);
			this.grbBandType.Controls.Add(this.rdbWide);
			this.grbBandType.Location = new System.Drawing.Point(238, 88);
			this.grbBandType.Name = "grbBandType";
			this.grbBandType.Size = new System.Drawing.Size(221, 98);
			this.grbBandType.TabIndex = 57;
			this.grbBandType.TabStop = false;
			this.grbBandType.Text = "Band Type";
			// 
			// nudMiddleThick
			// 
			this.nudMiddleThick.Location = new System.Drawing.Point(145, 67);
			this.nudMiddleThick.Name = "nudMiddleThick";
			this.nudMiddleThick.Size = new System.Drawing.Size(65, 19);
			this.nudMiddleThick.TabIndex = 14;
			// 
			// chkMinView
			// 
			this.chkMinView.AutoSize = true;
			this.chkMinView.Location = new System.Drawing.Point(145, 42);
			this.chkMinView.Name = "chkMinView";
			this.chkMinView.Size = new System.Drawing.Size(60, 16);
			this.chkMinView.TabIndex = 13;
			this.chkMinView.Text = "最小側";
			this.chkMinView.UseVisualStyleBackColor = true;
			// 
			// chkMaxView
			// 
			this.chkMaxView.AutoSize = true;
			this.chkMaxView.Location = new System.Drawing.Point(145, 18);
			this.chkMaxView.Name = "chkMaxView";
			this.chkMaxView.Size = new System.Drawing.Size(60, 16);
			this.chkMaxView.TabIndex = 12;
			this.chkMaxView.Text = "最大側";
			this.chkMaxView.UseVisualStyleBackColor = true;
			// 
			// rdbSmall
			// 
			this.rdbSmall.AutoSize = true;
			this.rdbSmall.Location = new System.Drawing.Point(22, 69);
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
			this.rdbWide.Location = new System.Drawing.Point(22, 19);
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
			this.grbAnnot.Location = new System.Drawing.Point(185, 33);
			this.grbAnnot.Name = "grbAnnot";
			this.grbAnnot.Size = new System.Drawing.Size(274, 48);
			this.grbAnnot.TabIndex = 58;
			this.grbAnnot.TabStop = false;
			this.grbAnnot.Text = "Annotation";
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(14, 17);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(228, 19);
			this.txtDesc.TabIndex = 54;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.Green;
			this.lblTitle.Location = new System.Drawing.Point(25, 5);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(414, 21);
			this.lblTitle.TabIndex = 59;
			this.lblTitle.Text = "AME-LS-1";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblOCR2Step
			// 
			this.lblOCR2Step.Location = new System.Drawing.Point(277, 297);
			this.lblOCR2Step.Name = "lblOCR2Step";
			this.lblOCR2Step.Size = new System.Drawing.Size(182, 18);
			this.lblOCR2Step.TabIndex = 61;
			this.lblOCR2Step.Text = "ステップ(A)";
			// 
			// lblOCR2Seitei
			// 
			this.lblOCR2Seitei.Location = new System.Drawing.Point(277, 231);
			this.lblOCR2Seitei.Name = "lblOCR2Seitei";
			this.lblOCR2Seitei.Size = new System.Drawing.Size(182, 18);
			this.lblOCR2Seitei.TabIndex = 60;
			this.lblOCR2Seitei.Text = "整定範囲(A)";
			// 
			// lblSeitei
			// 
			this.lblSeitei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSeitei.Location = new System.Drawing.Point(280, 249);
			this.lblSeitei.Name = "lblSeitei";
			this.lblSeitei.Size = new System.Drawing.Size(71, 18);
			this.lblSeitei.TabIndex = 62;
			this.lblSeitei.Text = "100";
			// 
			// lblStep
			// 
			this.lblStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStep.Location = new System.Drawing.Point(280, 315);
			this.lblStep.Name = "lblStep";
			this.lblStep.Size = new System.Drawing.Size(71, 18);
			this.lblStep.TabIndex = 62;
			this.lblStep.Text = "100";
			// 
			// frmProperty_Ocr2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 436);
			this.Controls.Add(this.lblStep);
			this.Controls.Add(this.lblSeitei);
			this.Controls.Add(this.lblOCR2Step);
			this.Controls.Add(this.lblOCR2Seitei);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.grbAnnot);
			this.Controls.Add(this.grbBandType);
			this.Controls.Add(this.grbOCR2Hito);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.grbColor);
			this.Controls.Add(this.grbReflection);
			this.Controls.Add(this.grbRatedCurrent);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProperty_Ocr2";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Relay Details";
			this.Load += new System.EventHandler(this.frmProperty_Ocr2_Load);
			this.grbColor.ResumeLayout(false);
			this.grbReflection.ResumeLayout(false);
			this.grbReflection.PerformLayout();
			this.grbRatedCurrent.ResumeLayout(false);
			this.grbRatedCurrent.PerformLayout();
			this.grbOCR2Hito.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgHito)).EndInit();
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
