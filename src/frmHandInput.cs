/*
 * Implements a modal hand-input dialog that edits two lists of current/time points in a
 * BreakerData, one for the minimum curve and one for the maximum curve. The constructor calls
 * clone with the caller's data, fills the two grids from it and then applies localized captions.
 * The user edits the grids, inserting or removing rows with each group's buttons. The set button
 * writes the grids back into the form's BreakerData and marks the dialog saved. The caller should
 * read SavedState before taking Data.
 */
#pragma warning disable 109
namespace Temcurve
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

	public class frmHandInput : System.Windows.Forms.Form
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grbMax;
        private System.Windows.Forms.Button btnMaxLineDelete;
        private System.Windows.Forms.Button btnMaxLineAdd;
        private System.Windows.Forms.DataGridView dgvMaxData;
        private System.Windows.Forms.GroupBox grbMin;
        private System.Windows.Forms.Button btnMinLineDelete;
        private System.Windows.Forms.Button btnMinLineAdd;
        private System.Windows.Forms.DataGridView dgvMinData;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxX;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxY;
        private System.Windows.Forms.DataGridViewTextBoxColumn minX;
        private System.Windows.Forms.DataGridViewTextBoxColumn minY;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbMax = new System.Windows.Forms.GroupBox();
            this.btnMaxLineDelete = new System.Windows.Forms.Button();
            this.btnMaxLineAdd = new System.Windows.Forms.Button();
            this.dgvMaxData = new System.Windows.Forms.DataGridView();
            this.maxX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbMin = new System.Windows.Forms.GroupBox();
            this.dgvMinData = new System.Windows.Forms.DataGridView();
            this.minX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMinLineDelete = new System.Windows.Forms.Button();
            this.btnMinLineAdd = new System.Windows.Forms.Button();
            this.grbMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaxData)).BeginInit();
            this.grbMin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMinData)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(474, 358);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(89, 30);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "設  定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_OnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(594, 358);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
            // 
            // grbMax
            // 
            this.grbMax.Controls.Add(this.btnMaxLineDelete);
            this.grbMax.Controls.Add(this.btnMaxLineAdd);
            this.grbMax.Controls.Add(this.dgvMaxData);
            this.grbMax.Location = new System.Drawing.Point(14, 9);
            this.grbMax.Name = "grbMax";
            this.grbMax.Size = new System.Drawing.Size(330, 330);
            this.grbMax.TabIndex = 10;
            this.grbMax.TabStop = false;
            this.grbMax.Text = "最大軸";
            // 
            // btnMaxLineDelete
            // 
            this.btnMaxLineDelete.Location = new System.Drawing.Point(105, 24);
            this.btnMaxLineDelete.Name = "btnMaxLineDelete";
            this.btnMaxLineDelete.Size = new System.Drawing.Size(73, 28);
            this.btnMaxLineDelete.TabIndex = 12;
            this.btnMaxLineDelete.Text = "行削除";
            this.btnMaxLineDelete.UseVisualStyleBackColor = true;
            this.btnMaxLineDelete.Click += new System.EventHandler(this.btnMaxLineDelete_OnClick);
            // 
            // btnMaxLineAdd
            // 
            this.btnMaxLineAdd.Location = new System.Drawing.Point(14, 24);
            this.btnMaxLineAdd.Name = "btnMaxLineAdd";
            this.btnMaxLineAdd.Size = new System.Drawing.Size(73, 28);
            this.btnMaxLineAdd.TabIndex = 11;
            this.btnMaxLineAdd.Text = "行追加";
            this.btnMaxLineAdd.UseVisualStyleBackColor = true;
            this.btnMaxLineAdd.Click += new System.EventHandler(this.btnMaxLineAdd_OnClick);
            // 
            // dgvMaxData
            // 
            this.dgvMaxData.AllowUserToResizeColumns = false;
            this.dgvMaxData.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMaxData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvMaxData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaxData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.maxX,
            this.maxY});
            this.dgvMaxData.Location = new System.Drawing.Point(14, 59);
            this.dgvMaxData.Name = "dgvMaxData";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMaxData.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvMaxData.RowHeadersVisible = false;
            this.dgvMaxData.RowTemplate.Height = 21;
            this.dgvMaxData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMaxData.Size = new System.Drawing.Size(303, 260);
            this.dgvMaxData.TabIndex = 10;
            // 
            // maxX
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.maxX.DefaultCellStyle = dataGridViewCellStyle9;
            this.maxX.HeaderText = "電流値";
            this.maxX.MaxInputLength = 20;
            this.maxX.Name = "maxX";
            this.maxX.Width = 120;
            // 
            // maxY
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.NullValue = null;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.maxY.DefaultCellStyle = dataGridViewCellStyle10;
            this.maxY.HeaderText = "時間値";
            this.maxY.MaxInputLength = 20;
            this.maxY.Name = "maxY";
            this.maxY.Width = 120;
            // 
            // grbMin
            // 
            this.grbMin.Controls.Add(this.btnMinLineDelete);
            this.grbMin.Controls.Add(this.btnMinLineAdd);
            this.grbMin.Controls.Add(this.dgvMinData);
            this.grbMin.Location = new System.Drawing.Point(351, 9);
            this.grbMin.Name = "grbMin";
            this.grbMin.Size = new System.Drawing.Size(332, 330);
            this.grbMin.TabIndex = 11;
            this.grbMin.TabStop = false;
            this.grbMin.Text = "最小軸";
            // 
            // dgvMinData
            // 
            this.dgvMinData.AllowUserToResizeColumns = false;
            this.dgvMinData.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMinData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvMinData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMinData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.minX,
            this.minY});
            this.dgvMinData.Location = new System.Drawing.Point(14, 59);
            this.dgvMinData.Name = "dgvMinData";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMinData.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvMinData.RowHeadersVisible = false;
            this.dgvMinData.RowTemplate.Height = 21;
            this.dgvMinData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMinData.Size = new System.Drawing.Size(303, 260);
            this.dgvMinData.TabIndex = 10;
            // 
            // minX
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.minX.DefaultCellStyle = dataGridViewCellStyle1;
            this.minX.HeaderText = "電流値";
            this.minX.MaxInputLength = 20;
            this.minX.Name = "minX";
            this.minX.Width = 120;
            // 
            // minY
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.minY.DefaultCellStyle = dataGridViewCellStyle2;
            this.minY.HeaderText = "時間値";
            this.minY.MaxInputLength = 20;
            this.minY.Name = "minY";
            this.minY.Width = 120;
            // 
            // btnMinLineDelete
            // 
            this.btnMinLineDelete.Location = new System.Drawing.Point(105, 24);
            this.btnMinLineDelete.Name = "btnMinLineDelete";
            this.btnMinLineDelete.Size = new System.Drawing.Size(73, 28);
            this.btnMinLineDelete.TabIndex = 12;
            this.btnMinLineDelete.Text = "行削除";
            this.btnMinLineDelete.UseVisualStyleBackColor = true;
            this.btnMinLineDelete.Click += new System.EventHandler(this.btnMinLineDelete_OnClick);
            // 
            // btnMinLineAdd
            // 
            this.btnMinLineAdd.Location = new System.Drawing.Point(14, 24);
            this.btnMinLineAdd.Name = "btnMinLineAdd";
            this.btnMinLineAdd.Size = new System.Drawing.Size(73, 28);
            this.btnMinLineAdd.TabIndex = 11;
            this.btnMinLineAdd.Text = "行追加";
            this.btnMinLineAdd.UseVisualStyleBackColor = true;
            this.btnMinLineAdd.Click += new System.EventHandler(this.btnMinLineAdd_OnClick);
            // 
            // frmHandInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.grbMin);
            this.Controls.Add(this.grbMax);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHandInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手働入力";
            this.grbMax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaxData)).EndInit();
            this.grbMin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMinData)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		public frmHandInput(BreakerData brkData)
		{
			// This has to run before InitializeControls, because SetGridData reads m_brkData to
			// fill the grids.
			m_brkData.clone(brkData);

			InitializeComponent();
			// This runs after InitializeComponent, because the grids and their named columns must
			// already exist.
			InitializeControls();
			// The designer's fixed captions are replaced by resource strings. Any failure is shown
			// in a message box and does not stop construction.
			InitializeControlNames();
			m_bSavedState = false;
		}

		private void InitializeControls()
		{
			SetGridData();
		}
		private void InitializeControlNames()
		{
			try
			{
				Main.SetDialogFont(this, Main.g_CurrentFontName);

				// タイトルバー文字表示
				this.Text = Main.ResManager.GetString("HANDINPUT_TITLE");
				btnMaxLineAdd.Text = Main.ResManager.GetString("BUTTON_LINEADD");
				btnMaxLineDelete.Text = Main.ResManager.GetString("BUTTON_LINEDELETE");
				btnMinLineAdd.Text = Main.ResManager.GetString("BUTTON_LINEADD");
				btnMinLineDelete.Text = Main.ResManager.GetString("BUTTON_LINEDELETE");
				btnSave.Text = Main.ResManager.GetString("BUTTON_SET");
				btnCancel.Text = Main.ResManager.GetString("BUTTON_CANCEL");
				

				grbMin.Text = Main.ResManager.GetString("HANDINPUT_MIN");
				grbMax.Text = Main.ResManager.GetString("HANDINPUT_MAX");

				dgvMaxData.Columns[0].HeaderText = Main.ResManager.GetString("HANDINPUT_CURRENT");
				dgvMaxData.Columns[1].HeaderText = Main.ResManager.GetString("HANDINPUT_TIME");

				dgvMinData.Columns[0].HeaderText = Main.ResManager.GetString("HANDINPUT_CURRENT");
				dgvMinData.Columns[1].HeaderText = Main.ResManager.GetString("HANDINPUT_TIME");

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		private void btnCancel_OnClick(object sender, System.EventArgs e)
		{
			// Closing without saving leaves SavedState false, so the caller should ignore Data.
			m_bSavedState = false;
			Close();
		}

		private void btnSave_OnClick(object sender, System.EventArgs e)
		{
			// The flag is set before SavePosData and Close, so the caller sees true even if the
			// copy stopped partway.
			m_bSavedState = true;
			SavePosData();
			Close();
		}

		/// <summary>
		/// Copies both grids into slot 0 of the point arrays.
		/// </summary>
		private void SavePosData()
		{
			int i;
            const int bkrNo = 0;

			// The count is reset first so rows deleted in the grid no longer count once the loop
			// rebuilds the list.
			m_brkData.data2.mincount[bkrNo]=0;
			for(i=0;i<dgvMinData.Rows.Count;i++)
			{
				// A row counts when either cell has a value. The grid's empty new-entry row has no
				// values and is skipped.
				if( (dgvMinData.Rows[i].Cells["minX"].Value != null) ||
					(dgvMinData.Rows[i].Cells["minY"].Value != null) )
				{
					// The limit is tested on the grid row index, not on the stored count, so blank
					// rows above still use up the limit.
					if( i>= BreakerData.MAX_DATA_SIZE) break;
					try
					{
						m_brkData.data2.minpoints[bkrNo,m_brkData.data2.mincount[bkrNo]].X = Convert.ToSingle(dgvMinData.Rows[i].Cells["minX"].Value);
					}
					catch(Exception)
					{
						// A value that Convert.ToSingle cannot parse is saved as 0.0f instead of
						// failing the save.
						m_brkData.data2.minpoints[bkrNo,m_brkData.data2.mincount[bkrNo]].X = 0.0f;
					}
					try
					{
						m_brkData.data2.minpoints[bkrNo,m_brkData.data2.mincount[bkrNo]].Y = Convert.ToSingle(dgvMinData.Rows[i].Cells["minY"].Value);
					}
					catch(Exception)
					{
						m_brkData.data2.minpoints[bkrNo,m_brkData.data2.mincount[bkrNo]].Y = 0.0f;
					}

					m_brkData.data2.mincount[bkrNo]++;
				}
			}

			// The max grid uses the same steps as the min grid above.
			m_brkData.data2.maxcount[bkrNo]=0;
			for(i=0;i<dgvMaxData.Rows.Count;i++)
			{
				if( (dgvMaxData.Rows[i].Cells["maxX"].Value != null) ||
					(dgvMaxData.Rows[i].Cells["maxY"].Value != null) )
				{
					if( i>= BreakerData.MAX_DATA_SIZE) break;
					try
					{
						m_brkData.data2.maxpoints[bkrNo,m_brkData.data2.maxcount[bkrNo]].X = Convert.ToSingle(dgvMaxData.Rows[i].Cells["maxX"].Value);
					}
					catch(Exception)
					{
						m_brkData.data2.maxpoints[bkrNo,m_brkData.data2.maxcount[bkrNo]].X = 0.0f;
					}
					try
					{
						m_brkData.data2.maxpoints[bkrNo,m_brkData.data2.maxcount[bkrNo]].Y = Convert.ToSingle(dgvMaxData.Rows[i].Cells["maxY"].Value);
					}
					catch(Exception)
					{
						m_brkData.data2.maxpoints[bkrNo,m_brkData.data2.maxcount[bkrNo]].Y = 0.0f;
					}
					m_brkData.data2.maxcount[bkrNo]++;
				}
			}
		}

		/// <summary>
		/// Loads slot 0 of both point lists into the grids, one row per stored point. An exception
		/// is swallowed, so a grid can be left partly filled.
		/// </summary>
		private void SetGridData()
		{
			int i,rowNo;
			int j=0;

			try
			{
				dgvMinData.Rows.Clear();

				for(i=0;i<m_brkData.data2.mincount[j];i++)
				{
					rowNo=dgvMinData.Rows.Add();
					dgvMinData.Rows[rowNo].Cells["minX"].Value  = m_brkData.data2.minpoints[j,i].X;
					dgvMinData.Rows[rowNo].Cells["minY"].Value  = m_brkData.data2.minpoints[j,i].Y;
				}

				dgvMaxData.Rows.Clear();

				for(i=0;i<m_brkData.data2.maxcount[j];i++)
				{
					// After Rows.Clear only the new-entry row remains, so Rows.Count-1 is 0. For
					// example, when i is 0 and Count is 1, the test is true and a row is added. As
					// a result every point gets a new row.
					if(i>=dgvMaxData.Rows.Count-1)
					{
						rowNo=dgvMaxData.Rows.Add();
					}
					else
						rowNo=i;
					dgvMaxData.Rows[rowNo].Cells["maxX"].Value = m_brkData.data2.maxpoints[j,i].X;
					dgvMaxData.Rows[rowNo].Cells["maxY"].Value = m_brkData.data2.maxpoints[j,i].Y;
				}
			}
			catch(Exception)
			{
			}
		}

		private void btnMaxLineAdd_OnClick(object sender, System.EventArgs e)
		{
			try
			{
				// If no cell is selected, SelectedCells[0] throws, and the empty catch turns the
				// click into a no-op.
				int i = dgvMaxData.SelectedCells[0].RowIndex;
				if(i==-1)
				{
					MessageBox.Show(Main.ResManager.GetString("MB_DATALINE_INDEXWRONG"));
					return;
				}

				// Rows.Count includes the new-entry row.
				if(dgvMaxData.Rows.Count>BreakerData.MAX_DATA_SIZE)
				{
					MessageBox.Show(Main.ResManager.GetString("MB_HANDINPUT_COUNTEXCEED"));
					return;
				}

				// The blank row is inserted at the selected index, so it appears above the
				// selected row.
				dgvMaxData.Rows.Insert(i,1);
			}
			catch(Exception)
			{

			}

		}

		private void btnMaxLineDelete_OnClick(object sender, System.EventArgs e)
		{
			try
			{
				int i = dgvMaxData.SelectedCells[0].RowIndex;
				if(i==-1)
				{
					MessageBox.Show(Main.ResManager.GetString("MB_DATALINE_INDEXWRONG"));
					return ;
				}
				// Trying to remove the uncommitted new-entry row throws, and the empty catch
				// ignores it.
				dgvMaxData.Rows.RemoveAt(i);
			}
			catch(Exception)
			{

			}
		}

		private void btnMinLineAdd_OnClick(object sender, System.EventArgs e)
		{
			try
			{
				int i = dgvMinData.SelectedCells[0].RowIndex;
				if(i==-1)
				{
					MessageBox.Show(Main.ResManager.GetString("MB_DATALINE_INDEXWRONG"));
					return ;
				}

				if(dgvMinData.Rows.Count>BreakerData.MAX_DATA_SIZE)
				{
					MessageBox.Show(Main.ResManager.GetString("MB_HANDINPUT_COUNTEXCEED"));
					return;
				}

				// This works like the max-side insert, including the same count check that
				// includes the new-entry row.
				dgvMinData.Rows.Insert(i,1);

			}
			catch(Exception)
			{

			}

		}

		private void btnMinLineDelete_OnClick(object sender, System.EventArgs e)
		{
			try
			{
				int i = dgvMinData.SelectedCells[0].RowIndex;
				if(i==-1)
				{
					MessageBox.Show(Main.ResManager.GetString("MB_DATALINE_INDEXWRONG"));
					return ;
				}
				// As on the max side, an error during removal is ignored.
				dgvMinData.Rows.RemoveAt(i);
			}
			catch(Exception)
			{

			}
		}
		public bool SavedState
		{
			// This is true only after the set button was clicked, until the dialog is reopened.
			get { return m_bSavedState; }
		}

		public BreakerData Data
		{
			// Returns the form's own instance, which SavePosData has updated when SavedState is
			// true.
			get { return m_brkData; }
		}

		private bool m_bSavedState;
		private BreakerData m_brkData;
	}
}
#pragma warning restore 109
