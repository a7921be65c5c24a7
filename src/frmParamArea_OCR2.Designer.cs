namespace Temcurve
{
    partial class frmParamArea_OCR2
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、それ以外は false</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rdbInput = new System.Windows.Forms.RadioButton();
            this.grbInput = new System.Windows.Forms.GroupBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.txtOCR2Step = new System.Windows.Forms.TextBox();
            this.txtOCR2SeiteiMax = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtOCR2SeiteiMin = new System.Windows.Forms.TextBox();
            this.txtOCR2Hito = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.Ocr2Hito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ocr2SeiteiMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ocr2SeiteiMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ocr2Step = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // rdbInput
            // 
            this.rdbInput.AutoSize = true;
            this.rdbInput.Location = new System.Drawing.Point(13, 12);
            this.rdbInput.Name = "rdbInput";
            this.rdbInput.Size = new System.Drawing.Size(75, 16);
            this.rdbInput.TabIndex = 1;
            this.rdbInput.TabStop = true;
            this.rdbInput.Text = "入力モード";
            this.rdbInput.UseVisualStyleBackColor = true;
            this.rdbInput.CheckedChanged += new System.EventHandler(this.rdbInput_OnCheckedChanged);
            // 
            // grbInput
            // 
            this.grbInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbInput.Controls.Add(this.btnEdit);
            this.grbInput.Controls.Add(this.dgvData);
            this.grbInput.Controls.Add(this.txtOCR2Step);
            this.grbInput.Controls.Add(this.txtOCR2SeiteiMax);
            this.grbInput.Controls.Add(this.btnDelete);
            this.grbInput.Controls.Add(this.txtOCR2SeiteiMin);
            this.grbInput.Controls.Add(this.txtOCR2Hito);
            this.grbInput.Controls.Add(this.btnAdd);
            this.grbInput.Location = new System.Drawing.Point(30, 33);
            this.grbInput.Name = "grbInput";
            this.grbInput.Size = new System.Drawing.Size(531, 208);
            this.grbInput.TabIndex = 14;
            this.grbInput.TabStop = false;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(95, 18);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(61, 24);
            this.btnEdit.TabIndex = 13;
            this.btnEdit.Text = "変 更";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_OnClick);
            // 
            // dgvData
            // 
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Ocr2Hito,
            this.Ocr2SeiteiMin,
            this.Ocr2SeiteiMax,
            this.Ocr2Step});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvData.Location = new System.Drawing.Point(12, 94);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 21;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(505, 105);
            this.dgvData.TabIndex = 20;
            this.dgvData.DoubleClick += new System.EventHandler(this.dgvData_OnDoubleClick);
            // 
            // txtOCR2Step
            // 
            this.txtOCR2Step.Location = new System.Drawing.Point(401, 57);
            this.txtOCR2Step.Name = "txtOCR2Step";
            this.txtOCR2Step.Size = new System.Drawing.Size(96, 19);
            this.txtOCR2Step.TabIndex = 13;
            // 
            // txtOCR2SeiteiMax
            // 
            this.txtOCR2SeiteiMax.Location = new System.Drawing.Point(282, 57);
            this.txtOCR2SeiteiMax.Name = "txtOCR2SeiteiMax";
            this.txtOCR2SeiteiMax.Size = new System.Drawing.Size(113, 19);
            this.txtOCR2SeiteiMax.TabIndex = 12;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(179, 18);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(61, 24);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "削 除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_OnClick);
            // 
            // txtOCR2SeiteiMin
            // 
            this.txtOCR2SeiteiMin.Location = new System.Drawing.Point(162, 57);
            this.txtOCR2SeiteiMin.Name = "txtOCR2SeiteiMin";
            this.txtOCR2SeiteiMin.Size = new System.Drawing.Size(114, 19);
            this.txtOCR2SeiteiMin.TabIndex = 11;
            // 
            // txtOCR2Hito
            // 
            this.txtOCR2Hito.Location = new System.Drawing.Point(16, 57);
            this.txtOCR2Hito.Name = "txtOCR2Hito";
            this.txtOCR2Hito.Size = new System.Drawing.Size(140, 19);
            this.txtOCR2Hito.TabIndex = 10;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(16, 18);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(61, 24);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "追 加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_OnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(485, 257);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 28);
            this.btnCancel.TabIndex = 110;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(396, 257);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 28);
            this.btnSave.TabIndex = 100;
            this.btnSave.Text = "保 存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_OnClick);
            // 
            // Ocr2Hito
            // 
            this.Ocr2Hito.HeaderText = "ヒートエレメント呼び(A)";
            this.Ocr2Hito.Name = "Ocr2Hito";
            this.Ocr2Hito.ReadOnly = true;
            this.Ocr2Hito.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Ocr2Hito.Width = 150;
            // 
            // Ocr2SeiteiMin
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Ocr2SeiteiMin.DefaultCellStyle = dataGridViewCellStyle3;
            this.Ocr2SeiteiMin.HeaderText = "整定範囲最小値(A)";
            this.Ocr2SeiteiMin.Name = "Ocr2SeiteiMin";
            this.Ocr2SeiteiMin.ReadOnly = true;
            this.Ocr2SeiteiMin.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Ocr2SeiteiMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Ocr2SeiteiMin.Width = 120;
            // 
            // Ocr2SeiteiMax
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Ocr2SeiteiMax.DefaultCellStyle = dataGridViewCellStyle4;
            this.Ocr2SeiteiMax.HeaderText = "整定範囲最大値(A)";
            this.Ocr2SeiteiMax.Name = "Ocr2SeiteiMax";
            this.Ocr2SeiteiMax.ReadOnly = true;
            this.Ocr2SeiteiMax.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Ocr2SeiteiMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Ocr2SeiteiMax.Width = 120;
            // 
            // Ocr2Step
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Ocr2Step.DefaultCellStyle = dataGridViewCellStyle5;
            this.Ocr2Step.HeaderText = "ステップ(A)";
            this.Ocr2Step.Name = "Ocr2Step";
            this.Ocr2Step.ReadOnly = true;
            this.Ocr2Step.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Ocr2Step.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Ocr2Step.Width = 90;
            // 
            // frmParamArea_OCR2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 298);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbInput);
            this.Controls.Add(this.rdbInput);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParamArea_OCR2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パラメータ登録";
            this.grbInput.ResumeLayout(false);
            this.grbInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rdbInput;
        private System.Windows.Forms.GroupBox grbInput;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TextBox txtOCR2Hito;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtOCR2Step;
        private System.Windows.Forms.TextBox txtOCR2SeiteiMax;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.TextBox txtOCR2SeiteiMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ocr2Hito;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ocr2SeiteiMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ocr2SeiteiMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ocr2Step;
    }
}
