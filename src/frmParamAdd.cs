/*
 * Shows a dialog for editing up to four tolerance values for one breaker property: two current
 * values in percent and two times in ms. For one case it also edits a second set of four. The
 * constructor clears the inputs, enables boxes by property kind, fills them from nonzero fields of
 * BreakerData.data1 chosen by type and property kind, and hides the second column unless the
 * combined-input condition holds. Save parses the boxes into Values and Values2 and sets
 * SavedState; cancel clears it. Callers read the three properties after the dialog closes. A
 * stored 0 is shown as an empty box, and an empty box is saved as 0, so 0 means "not set" in both
 * directions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace Temcurve
{
	/// <summary>
	/// シート・プロパティ設定フォーム
	/// </summary>
	public class frmParamAdd : System.Windows.Forms.Form
	{
		/// <summary>
		/// Property kind 1, 2 or 3 selects which data1 fields are loaded; kind 2 also limits input
		/// and saving to the first two boxes.
		/// </summary>
		int m_nPropType;
		BreakerData m_brkData;

		/// <summary>
		/// Both four-element arrays are created in Clear and handed out by reference through Values
		/// and Values2; for kind 2 a save writes only indices 0 and 1 of m_arrValues.
		/// </summary>
		float[] m_arrValues;
		float[] m_arrValues_2;
		/// <summary>
		/// True only after a save in which every filled box parsed; cancel and parse failures set
		/// it back to false.
		/// </summary>
		bool m_bSavedState;
		public float[] Values{ get{ return m_arrValues; }}
		public float[] Values2{ get{ return m_arrValues_2; }}
		public bool SavedState{ get{ return m_bSavedState;} }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="brkData">遮断器データ構造体</param>
		/// <param name="proptype">プロパティ種類</param>
		public frmParamAdd( BreakerData brkData, int proptype )
		{
			//
			// Windows Form デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Must run before the fields are filled: it creates the arrays and blanks all eight
			// boxes, and the loading below overwrites a blank only when the stored value is
			// nonzero.
			Clear();

			//  入力オブジェクトにカーソルを合わせる
			this.txtA1.Focus();

			//	プロパティ種類を取得する。
			this.m_nPropType = proptype;

			//	遮断器パラメータ構造体のローカル保管
			this.m_brkData = brkData;

			//	[tsd=0,t=]の場合
			if( proptype == 2 )
			{
				//	A1,A2,以外非活性化
				this.txtA1.Enabled = true;
				// Kind 2 uses only two values, so boxes 3 and 4 are disabled and stay empty.
				this.txtA2.Enabled = true;
				this.txtA3.Enabled = false;
				this.txtA4.Enabled = false;
			}
			else
			{
				//	All活性化
				this.txtA1.Enabled = true;
				this.txtA2.Enabled = true;
				this.txtA3.Enabled = true;
				this.txtA4.Enabled = true;
			}

			//	遮断器種類レベル
			switch( m_brkData.type )
			{
					//	MCCB
				case 0:
				// Types 0 and 1 read the same data1 fields; types 2 to 4 and any other type load
				// nothing, leaving every box empty.
				case 1:
					//	プロパティ種類レベル
					switch( proptype )
					{
							//	MCCB:chkTimeを設定
						case 1:
							//	設定値が非初期化の場合は値を代入
							if( this.m_brkData.data1.Ilmin2 != 0 )
								this.txtA1.Text = this.m_brkData.data1.Ilmin2.ToString();
							// A stored 0 counts as unset, e.g. Ilmin2 = 0 and Ilmax2 = 5 shows an
							// empty first box and "5" in the second.
							if( this.m_brkData.data1.Ilmax2 != 0 )
								this.txtA2.Text = this.m_brkData.data1.Ilmax2.ToString();
							if( this.m_brkData.data1.Tlmins2 != 0 )
								this.txtA3.Text = this.m_brkData.data1.Tlmins2.ToString();
							if( this.m_brkData.data1.Tlmaxs2 != 0 )
								this.txtA4.Text = this.m_brkData.data1.Tlmaxs2.ToString();
							break;
							//	MCCB:chkShortを設定
						case 2:
							//	設定値が非初期化の場合は値を代入
							if( this.m_brkData.data1.Imin3 != 0 )
								this.txtA1.Text = this.m_brkData.data1.Imin3.ToString();
							if( this.m_brkData.data1.Imax3 != 0 )
								this.txtA2.Text = this.m_brkData.data1.Imax3.ToString();
							break;
							//	MCCB:tsd=0.05し,t=を設定
						case 3:
							//	設定値が非初期化の場合は値を代入
							if( this.m_brkData.data1.Ilmin4 != 0 )
								this.txtA1.Text = this.m_brkData.data1.Ilmin4.ToString();
							if( this.m_brkData.data1.Ilmax4 != 0 )
								this.txtA2.Text = this.m_brkData.data1.Ilmax4.ToString();
							if( this.m_brkData.data1.Tlmins4 != 0 )
								this.txtA3.Text = this.m_brkData.data1.Tlmins4.ToString();
							if( this.m_brkData.data1.Tlmaxs4 != 0 )
								this.txtA4.Text = this.m_brkData.data1.Tlmaxs4.ToString();
							break;
					}
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				default:
					break;
			}


			//------	チェック汎用２同時入力用の設定		------

			//	チェック汎用２のみ実行
			if
				(
					proptype == 1
					&&
					m_brkData.type == 1
					&&
					m_brkData.subtype >= 11
					&&
					m_brkData.subtype <= 13
				)
			{
				// The second column is loaded only for kind 1, type 1 and subtype 11 to 13;
				// btnSave_OnClick tests the same condition, and the two tests must stay identical.
				if( this.m_brkData.data1.Ilmin2_2 != 0 )
					this.txtA1_2.Text = this.m_brkData.data1.Ilmin2_2.ToString();
				if( this.m_brkData.data1.Ilmax2_2 != 0 )
					this.txtA2_2.Text = this.m_brkData.data1.Ilmax2_2.ToString();
				if( this.m_brkData.data1.Tlmins2_2 != 0 )
					this.txtA3_2.Text = this.m_brkData.data1.Tlmins2_2.ToString();
				if( this.m_brkData.data1.Tlmaxs2_2 != 0 )
					this.txtA4_2.Text = this.m_brkData.data1.Tlmaxs2_2.ToString();
			}
			else
			{
				//	非表示化
				this.pnlTitle.Visible = false;
				// With the title row and second column hidden, pnlData moves up from (12,31) to
				// pnlTitle's (12,12) so no empty gap remains.
				this.pnlDataSub2.Visible = false;

				//	位置を調整する
				this.pnlData.Location = this.pnlTitle.Location;
			}

			//	コントロールの名前を初期化する
			this.InitializeControlNames();
		}

		/// <summary>
		/// コントロールの名前を初期化する
		/// </summary>
		private void InitializeControlNames()
		{
			try
			{
				//	Fontを設定する
				Main.SetDialogFont( this, Main.g_CurrentFontName );

				// The resource strings replace the designer text, and the labels are AutoSize, so
				// their widths can change here, which the width step below depends on.
				this.Text = Main.ResManager.GetString( "PARAMADD_TITLE" );
				this.lblMinCurrent.Text = Main.ResManager.GetString( "PARAMADD_MINCURRENT" );
				this.lblMaxCurrent.Text = Main.ResManager.GetString( "PARAMADD_MAXCURRENT" );
				this.lblMinTime.Text = Main.ResManager.GetString( "PARAMADD_MINTIME" );
				this.lblMaxTime.Text = Main.ResManager.GetString( "PARAMADD_MAXTIME" );
				this.btnSave.Text = Main.ResManager.GetString( "BUTTON_SET" );
				this.btnCancel.Text = Main.ResManager.GetString( "BUTTON_CANCEL" );

				//	幅を再調整する
				int curSizeX = this.lblMinCurrent.Size.Width;		//	現在の横幅を取得する
				// The +100 and -100 cancel, so the width is 180 plus the label width; a 125-pixel
				// label gives a form width of 305.
				this.Width = 180 + 100 + curSizeX - 100;			//	新しい横幅を入力する
			}
			catch( Exception ex )
			{
				// Any exception shows its message and skips the remaining label and width steps,
				// leaving the designer text on those controls.
				MessageBox.Show( ex.Message );
			}
		}

		/// <summary>
		/// The callers set a fixed size before ShowDialog; when the dialog font scales the panel up,
		/// grow the height so that the buttons stay below the data panel.
		/// </summary>
		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );
			// The buttons are anchored to the bottom, so growing the height moves them down; e.g.
			// a panel bottom of 170 with the button top at 173 gives 170 + 6 - 173 = 3 extra
			// pixels.
			int overlap = this.pnlData.Bottom + 6 - this.btnSave.Top;
			if( overlap > 0 )
				this.Height += overlap;
		}

		/// <summary>
		/// 代入イベント
		/// </summary>
		/// <param name="sender">送出したメソッド名</param>
		/// <param name="e">送出されたイベントデータ</param>
		private void btnSave_OnClick( object sender, System.EventArgs e )
		{
			//	保存したことを記録する
			m_bSavedState = true;

			// Text that is not a number shows its message and leaves the dialog open, not saved.
			try
			{
				//	返却用の配列に代入する
				if( this.m_nPropType == 2 )
				{
					// An empty box is saved as 0; any other text that Convert.ToSingle cannot
					// parse throws FormatException into the catch below.
					if( this.txtA1.Text != "" )
						this.m_arrValues[0] = System.Convert.ToSingle( this.txtA1.Text );
					else
						this.m_arrValues[0] = 0.0F;

					if( this.txtA2.Text != "" )
						this.m_arrValues[1] = System.Convert.ToSingle( this.txtA2.Text );
					else
						this.m_arrValues[1] = 0.0F;
				}
				else
				{
					if( this.txtA1.Text != "" )
						this.m_arrValues[0] = System.Convert.ToSingle( this.txtA1.Text );
					else
						this.m_arrValues[0] = 0.0F;

					if( this.txtA2.Text != "" )
						this.m_arrValues[1] = System.Convert.ToSingle( this.txtA2.Text );
					else
						this.m_arrValues[1] = 0.0F;

					if( this.txtA3.Text != "" )
						this.m_arrValues[2] = System.Convert.ToSingle( this.txtA3.Text );
					else
						this.m_arrValues[2] = 0.0F;

					if( this.txtA4.Text != "" )
						this.m_arrValues[3] = System.Convert.ToSingle( this.txtA4.Text );
					else
						this.m_arrValues[3] = 0.0F;
				}

				//	初期化する
				this.m_arrValues_2[0] = 0.0F;
				// Values2 is zeroed on every save, so callers outside the combined case always
				// receive four zeros.
				this.m_arrValues_2[1] = 0.0F;
				this.m_arrValues_2[2] = 0.0F;
				this.m_arrValues_2[3] = 0.0F;

				//------	チェック汎用２同時入力用の処理		------

				//	チェック汎用２のみ実行
				if
					(
						m_nPropType == 1
						&&
						m_brkData.type == 1
						&&
						m_brkData.subtype >= 11
						&&
						m_brkData.subtype <= 13
					)
				{
					//	返却用の配列に代入する
					if( this.txtA1_2.Text != "" )
						this.m_arrValues_2[0] = System.Convert.ToSingle( this.txtA1_2.Text );
					else
						this.m_arrValues_2[0] = 0.0F;

					if( this.txtA2_2.Text != "" )
						this.m_arrValues_2[1] = System.Convert.ToSingle( this.txtA2_2.Text );
					else
						this.m_arrValues_2[1] = 0.0F;

					if( this.txtA3_2.Text != "" )
						this.m_arrValues_2[2] = System.Convert.ToSingle( this.txtA3_2.Text );
					else
						this.m_arrValues_2[2] = 0.0F;

					if( this.txtA4_2.Text != "" )
						this.m_arrValues_2[3] = System.Convert.ToSingle( this.txtA4_2.Text );
					else
						this.m_arrValues_2[3] = 0.0F;
				}
			}
			catch( FormatException ex )
			{
				// Values parsed before the failing box stay written in the arrays, SavedState is
				// cleared and the dialog stays open for correction.
				MessageBox.Show( ex.Message );
				m_bSavedState = false;
				return;
			}

			// Reached only when every box parsed; callers then read SavedState to tell a save from
			// a cancel.
			this.Close();
		}

		/// <summary>
		///	Clear
		/// 機能   ：（入力状態をクリアするメソッド）
		///						本メソッドを用いるとすべての入力状態がクリアされます。
		/// </summary>
		private void Clear( )
		{
			// Length 4 matches the four boxes in each column that btnSave_OnClick writes by index.
			this.m_arrValues = new float[4];
			this.m_arrValues_2 = new float[4];
			this.m_bSavedState = false;
			this.txtA1.Text = "";
			this.txtA2.Text = "";
			this.txtA3.Text = "";
			this.txtA4.Text = "";
			this.txtA1_2.Text = "";
			this.txtA2_2.Text = "";
			this.txtA3_2.Text = "";
			this.txtA4_2.Text = "";
		}

		/// <summary>
		/// 閉じるイベント
		/// </summary>
		/// <param name="sender">送出したメソッド名</param>
		/// <param name="e">送出されたイベントデータ</param>
		private void btnCancel_OnClick( object sender, System.EventArgs e )
		{
			//	保存しないことを記録する
			m_bSavedState = false;

			// Cancel leaves the arrays as they are, so callers must check SavedState before using
			// Values.
			this.Close();
		}
		#region [ Windows Form Designー作成コード ]

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a Dispose(true) call releases the designer components; the base class disposes
			// the form and its controls in both cases.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.txtA1 = new System.Windows.Forms.TextBox();
			this.lblMinCurrent = new System.Windows.Forms.Label();
			this.txtA2 = new System.Windows.Forms.TextBox();
			this.lblMaxCurrent = new System.Windows.Forms.Label();
			this.lblA8 = new System.Windows.Forms.Label();
			this.txtA5 = new System.Windows.Forms.TextBox();
			this.lblA7 = new System.Windows.Forms.Label();
			this.lblMaxTime = new System.Windows.Forms.Label();
			this.txtA3 = new System.Windows.Forms.TextBox();
			this.lblMinTime = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.lblA1_1 = new System.Windows.Forms.Label();
			this.lblA2_1 = new System.Windows.Forms.Label();
			this.lblA4_1 = new System.Windows.Forms.Label();
			this.lblA7_1 = new System.Windows.Forms.Label();
			this.lblA5_1 = new System.Windows.Forms.Label();
			this.lblA6_1 = new System.Windows.Forms.Label();
			this.txtA4 = new System.Windows.Forms.TextBox();
			this.txtA6 = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtA1_2 = new System.Windows.Forms.TextBox();
			this.txtA2_2 = new System.Windows.Forms.TextBox();
			this.txtA3_2 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtA4_2 = new System.Windows.Forms.TextBox();
			this.pnlData = new System.Windows.Forms.Panel();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.pnlDataSub2 = new System.Windows.Forms.Panel();
			this.pnlData.SuspendLayout();
			this.pnlTitle.SuspendLayout();
			this.pnlDataSub2.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtA1
			// 
			this.txtA1.Location = new System.Drawing.Point( 188, 3 );
			this.txtA1.Name = "txtA1";
			this.txtA1.Size = new System.Drawing.Size( 48, 20 );
			this.txtA1.TabIndex = 1;
			// 
			// lblMinCurrent
			// 
			this.lblMinCurrent.AutoSize = true;
			this.lblMinCurrent.Location = new System.Drawing.Point( 3, 5 );
			this.lblMinCurrent.Name = "lblMinCurrent";
			this.lblMinCurrent.Size = new System.Drawing.Size( 125, 13 );
			this.lblMinCurrent.TabIndex = 7;
			this.lblMinCurrent.Text = "設定電流誤差（最小）";
			// 
			// txtA2
			// 
			this.txtA2.Location = new System.Drawing.Point( 188, 34 );
			this.txtA2.Name = "txtA2";
			this.txtA2.Size = new System.Drawing.Size( 48, 20 );
			this.txtA2.TabIndex = 3;
			// 
			// lblMaxCurrent
			// 
			this.lblMaxCurrent.AutoSize = true;
			this.lblMaxCurrent.Location = new System.Drawing.Point( 3, 37 );
			this.lblMaxCurrent.Name = "lblMaxCurrent";
			this.lblMaxCurrent.Size = new System.Drawing.Size( 125, 13 );
			this.lblMaxCurrent.TabIndex = 8;
			this.lblMaxCurrent.Text = "設定電流誤差（最大）";
			// 
			// lblA8
			// 
			this.lblA8.AutoSize = true;
			this.lblA8.Location = new System.Drawing.Point( 18, 319 );
			this.lblA8.Name = "lblA8";
			this.lblA8.Size = new System.Drawing.Size( 125, 13 );
			this.lblA8.TabIndex = 10;
			this.lblA8.Text = "設定時間誤差（最大）";
			this.lblA8.Visible = false;
			// 
			// txtA5
			// 
			this.txtA5.Location = new System.Drawing.Point( 162, 284 );
			this.txtA5.Name = "txtA5";
			this.txtA5.Size = new System.Drawing.Size( 65, 20 );
			this.txtA5.TabIndex = 11;
			this.txtA5.Visible = false;
			// 
			// lblA7
			// 
			this.lblA7.AutoSize = true;
			this.lblA7.Location = new System.Drawing.Point( 18, 287 );
			this.lblA7.Name = "lblA7";
			this.lblA7.Size = new System.Drawing.Size( 125, 13 );
			this.lblA7.TabIndex = 8;
			this.lblA7.Text = "設定時間誤差（最小）";
			this.lblA7.Visible = false;
			// 
			// lblMaxTime
			// 
			this.lblMaxTime.AutoSize = true;
			this.lblMaxTime.Location = new System.Drawing.Point( 1, 101 );
			this.lblMaxTime.Name = "lblMaxTime";
			this.lblMaxTime.Size = new System.Drawing.Size( 98, 13 );
			this.lblMaxTime.TabIndex = 10;
			this.lblMaxTime.Text = "最大全遮断時間";
			// 
			// txtA3
			// 
			this.txtA3.Location = new System.Drawing.Point( 188, 66 );
			this.txtA3.Name = "txtA3";
			this.txtA3.Size = new System.Drawing.Size( 48, 20 );
			this.txtA3.TabIndex = 5;
			// 
			// lblMinTime
			// 
			this.lblMinTime.AutoSize = true;
			this.lblMinTime.Location = new System.Drawing.Point( 1, 69 );
			this.lblMinTime.Name = "lblMinTime";
			this.lblMinTime.Size = new System.Drawing.Size( 72, 13 );
			this.lblMinTime.TabIndex = 9;
			this.lblMinTime.Text = "不動作時間";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point( 266, 173 );
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size( 76, 30 );
			this.btnSave.TabIndex = 100;
			this.btnSave.Text = "設 定";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler( this.btnSave_OnClick );
			// 
			// lblA1_1
			// 
			this.lblA1_1.AutoSize = true;
			this.lblA1_1.Location = new System.Drawing.Point( 237, 7 );
			this.lblA1_1.Name = "lblA1_1";
			this.lblA1_1.Size = new System.Drawing.Size( 14, 13 );
			this.lblA1_1.TabIndex = 11;
			this.lblA1_1.Text = "%";
			// 
			// lblA2_1
			// 
			this.lblA2_1.AutoSize = true;
			this.lblA2_1.Location = new System.Drawing.Point( 237, 38 );
			this.lblA2_1.Name = "lblA2_1";
			this.lblA2_1.Size = new System.Drawing.Size( 14, 13 );
			this.lblA2_1.TabIndex = 12;
			this.lblA2_1.Text = "%";
			// 
			// lblA4_1
			// 
			this.lblA4_1.AutoSize = true;
			this.lblA4_1.Location = new System.Drawing.Point( 228, 321 );
			this.lblA4_1.Name = "lblA4_1";
			this.lblA4_1.Size = new System.Drawing.Size( 14, 13 );
			this.lblA4_1.TabIndex = 20;
			this.lblA4_1.Text = "%";
			this.lblA4_1.Visible = false;
			// 
			// lblA7_1
			// 
			this.lblA7_1.AutoSize = true;
			this.lblA7_1.Location = new System.Drawing.Point( 228, 290 );
			this.lblA7_1.Name = "lblA7_1";
			this.lblA7_1.Size = new System.Drawing.Size( 14, 13 );
			this.lblA7_1.TabIndex = 19;
			this.lblA7_1.Text = "%";
			this.lblA7_1.Visible = false;
			// 
			// lblA5_1
			// 
			this.lblA5_1.AutoSize = true;
			this.lblA5_1.Location = new System.Drawing.Point( 237, 70 );
			this.lblA5_1.Name = "lblA5_1";
			this.lblA5_1.Size = new System.Drawing.Size( 23, 13 );
			this.lblA5_1.TabIndex = 13;
			this.lblA5_1.Text = "ms";
			// 
			// lblA6_1
			// 
			this.lblA6_1.AutoSize = true;
			this.lblA6_1.Location = new System.Drawing.Point( 237, 102 );
			this.lblA6_1.Name = "lblA6_1";
			this.lblA6_1.Size = new System.Drawing.Size( 23, 13 );
			this.lblA6_1.TabIndex = 14;
			this.lblA6_1.Text = "ms";
			// 
			// txtA4
			// 
			this.txtA4.Location = new System.Drawing.Point( 188, 98 );
			this.txtA4.Name = "txtA4";
			this.txtA4.Size = new System.Drawing.Size( 48, 20 );
			this.txtA4.TabIndex = 7;
			// 
			// txtA6
			// 
			this.txtA6.Location = new System.Drawing.Point( 162, 316 );
			this.txtA6.Name = "txtA6";
			this.txtA6.Size = new System.Drawing.Size( 65, 20 );
			this.txtA6.TabIndex = 13;
			this.txtA6.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point( 356, 173 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 76, 30 );
			this.btnCancel.TabIndex = 102;
			this.btnCancel.Text = "取 消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_OnClick );
			// 
			// txtA1_2
			// 
			this.txtA1_2.Location = new System.Drawing.Point( 2, 1 );
			this.txtA1_2.Name = "txtA1_2";
			this.txtA1_2.Size = new System.Drawing.Size( 48, 20 );
			this.txtA1_2.TabIndex = 2;
			// 
			// txtA2_2
			// 
			this.txtA2_2.Location = new System.Drawing.Point( 2, 32 );
			this.txtA2_2.Name = "txtA2_2";
			this.txtA2_2.Size = new System.Drawing.Size( 48, 20 );
			this.txtA2_2.TabIndex = 4;
			// 
			// txtA3_2
			// 
			this.txtA3_2.Location = new System.Drawing.Point( 2, 64 );
			this.txtA3_2.Name = "txtA3_2";
			this.txtA3_2.Size = new System.Drawing.Size( 48, 20 );
			this.txtA3_2.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 50, 5 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 14, 13 );
			this.label1.TabIndex = 11;
			this.label1.Text = "%";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 50, 36 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 14, 13 );
			this.label2.TabIndex = 12;
			this.label2.Text = "%";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 50, 68 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 23, 13 );
			this.label3.TabIndex = 13;
			this.label3.Text = "ms";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 50, 100 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 23, 13 );
			this.label4.TabIndex = 14;
			this.label4.Text = "ms";
			// 
			// txtA4_2
			// 
			this.txtA4_2.Location = new System.Drawing.Point( 2, 96 );
			this.txtA4_2.Name = "txtA4_2";
			this.txtA4_2.Size = new System.Drawing.Size( 48, 20 );
			this.txtA4_2.TabIndex = 8;
			// 
			// pnlData
			// 
			this.pnlData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlData.Controls.Add( this.pnlDataSub2 );
			this.pnlData.Controls.Add( this.lblMinCurrent );
			this.pnlData.Controls.Add( this.txtA1 );
			this.pnlData.Controls.Add( this.lblMaxCurrent );
			this.pnlData.Controls.Add( this.txtA4 );
			this.pnlData.Controls.Add( this.txtA2 );
			this.pnlData.Controls.Add( this.lblA6_1 );
			this.pnlData.Controls.Add( this.lblMinTime );
			this.pnlData.Controls.Add( this.txtA3 );
			this.pnlData.Controls.Add( this.lblA5_1 );
			this.pnlData.Controls.Add( this.lblMaxTime );
			this.pnlData.Controls.Add( this.lblA1_1 );
			this.pnlData.Controls.Add( this.lblA2_1 );
			this.pnlData.Location = new System.Drawing.Point( 12, 31 );
			this.pnlData.Name = "pnlData";
			this.pnlData.Size = new System.Drawing.Size( 420, 136 );
			this.pnlData.TabIndex = 21;
			// 
			// pnlTitle
			// 
			this.pnlTitle.Controls.Add( this.label6 );
			this.pnlTitle.Controls.Add( this.label5 );
			this.pnlTitle.Location = new System.Drawing.Point( 12, 12 );
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size( 427, 18 );
			this.pnlTitle.TabIndex = 22;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point( 185, 3 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 61, 13 );
			this.label5.TabIndex = 0;
			this.label5.Text = "tsd=0.05s";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 285, 3 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 132, 13 );
			this.label6.TabIndex = 0;
			this.label6.Text = "tsd=0.1s,0.2s,0.3s,0.4s";
			// 
			// pnlDataSub2
			// 
			this.pnlDataSub2.Controls.Add( this.txtA1_2 );
			this.pnlDataSub2.Controls.Add( this.label1 );
			this.pnlDataSub2.Controls.Add( this.label2 );
			this.pnlDataSub2.Controls.Add( this.txtA3_2 );
			this.pnlDataSub2.Controls.Add( this.label3 );
			this.pnlDataSub2.Controls.Add( this.txtA4_2 );
			this.pnlDataSub2.Controls.Add( this.txtA2_2 );
			this.pnlDataSub2.Controls.Add( this.label4 );
			this.pnlDataSub2.Location = new System.Drawing.Point( 313, 2 );
			this.pnlDataSub2.Name = "pnlDataSub2";
			this.pnlDataSub2.Size = new System.Drawing.Size( 91, 131 );
			this.pnlDataSub2.TabIndex = 15;
			// 
			// frmParamAdd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 444, 212 );
			this.Controls.Add( this.pnlTitle );
			this.Controls.Add( this.pnlData );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.txtA6 );
			this.Controls.Add( this.lblA4_1 );
			this.Controls.Add( this.lblA7_1 );
			this.Controls.Add( this.btnSave );
			this.Controls.Add( this.lblA8 );
			this.Controls.Add( this.txtA5 );
			this.Controls.Add( this.lblA7 );
			this.Font = new System.Drawing.Font( "MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)) );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmParamAdd";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "パラメータ設定";
			this.pnlData.ResumeLayout( false );
			this.pnlData.PerformLayout();
			this.pnlTitle.ResumeLayout( false );
			this.pnlTitle.PerformLayout();
			this.pnlDataSub2.ResumeLayout( false );
			this.pnlDataSub2.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion

		#region [ 自動生成 ]
		private TextBox txtA1;
		private Label lblMinCurrent;
		private TextBox txtA2;
		private Label lblMaxCurrent;
		private Label lblA8;
		private TextBox txtA5;
		private Label lblA7;
		private Label lblMaxTime;
		private TextBox txtA3;
		private Label lblMinTime;
		private Button btnSave;
		private Label lblA1_1;
		private Label lblA2_1;
		private Label lblA4_1;
		private Label lblA7_1;
		private Label lblA5_1;
		private Label lblA6_1;
		private TextBox txtA4;
		private TextBox txtA6;
		private Button btnCancel;
		private TextBox txtA1_2;
		private TextBox txtA2_2;
		private TextBox txtA3_2;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private TextBox txtA4_2;
		private Panel pnlData;
		private Panel pnlTitle;
		private Label label6;
		private Label label5;
		private Panel pnlDataSub2;
		#endregion

	}
}
