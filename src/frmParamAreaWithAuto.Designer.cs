namespace Temcurve
{
    partial class frmParamAreaWithAuto
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lstValue = new System.Windows.Forms.ListBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAddBatch = new System.Windows.Forms.Button();
            this.grbBatch = new System.Windows.Forms.GroupBox();
            this.txtStep = new System.Windows.Forms.TextBox();
            this.txtEnd = new System.Windows.Forms.NumericUpDown();
            this.txtStart = new System.Windows.Forms.NumericUpDown();
            this.lblStep = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.grbSingle = new System.Windows.Forms.GroupBox();
            this.grbBatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart)).BeginInit();
            this.grbSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(111, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(76, 30);
            this.btnAdd.TabIndex = 20;
            this.btnAdd.Text = "追 加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_OnClick);
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(17, 19);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(75, 20);
            this.txtValue.TabIndex = 10;
            // 
            // lstValue
            // 
            this.lstValue.FormattingEnabled = true;
            this.lstValue.Location = new System.Drawing.Point(17, 60);
            this.lstValue.Name = "lstValue";
            this.lstValue.Size = new System.Drawing.Size(75, 121);
            this.lstValue.TabIndex = 6;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(111, 60);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(76, 30);
            this.btnDelete.TabIndex = 30;
            this.btnDelete.Text = "削 除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_OnClick);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(111, 107);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 30);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "保 存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_OnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(111, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 50;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
            // 
            // btnAddBatch
            // 
            this.btnAddBatch.Location = new System.Drawing.Point(94, 152);
            this.btnAddBatch.Name = "btnAddBatch";
            this.btnAddBatch.Size = new System.Drawing.Size(76, 30);
            this.btnAddBatch.TabIndex = 4;
            this.btnAddBatch.Text = "追 加";
            this.btnAddBatch.UseVisualStyleBackColor = true;
            this.btnAddBatch.Click += new System.EventHandler(this.btnAddBatch_Click);
            // 
            // grbBatch
            // 
            this.grbBatch.Controls.Add(this.txtStep);
            this.grbBatch.Controls.Add(this.txtEnd);
            this.grbBatch.Controls.Add(this.txtStart);
            this.grbBatch.Controls.Add(this.lblStep);
            this.grbBatch.Controls.Add(this.lblEnd);
            this.grbBatch.Controls.Add(this.lblStart);
            this.grbBatch.Controls.Add(this.btnAddBatch);
            this.grbBatch.Location = new System.Drawing.Point(12, 12);
            this.grbBatch.Name = "grbBatch";
            this.grbBatch.Size = new System.Drawing.Size(186, 200);
            this.grbBatch.TabIndex = 7;
            this.grbBatch.TabStop = false;
            this.grbBatch.Text = "Auto Make";
            // 
            // txtStep
            // 
            this.txtStep.Location = new System.Drawing.Point(94, 92);
            this.txtStep.Name = "txtStep";
            this.txtStep.Size = new System.Drawing.Size(75, 20);
            this.txtStep.TabIndex = 3;
            // 
            // txtEnd
            // 
            this.txtEnd.Location = new System.Drawing.Point(94, 54);
            this.txtEnd.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(76, 20);
            this.txtEnd.TabIndex = 2;
            this.txtEnd.Enter += new System.EventHandler(this.txtEnd_Enter);
            // 
            // txtStart
            // 
            this.txtStart.Location = new System.Drawing.Point(95, 19);
            this.txtStart.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(75, 20);
            this.txtStart.TabIndex = 1;
            this.txtStart.Enter += new System.EventHandler(this.txtStart_Enter);
            // 
            // lblStep
            // 
            this.lblStep.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStep.Location = new System.Drawing.Point(10, 95);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(78, 17);
            this.lblStep.TabIndex = 44;
            this.lblStep.Text = "Step";
            // 
            // lblEnd
            // 
            this.lblEnd.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEnd.Location = new System.Drawing.Point(11, 57);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(78, 17);
            this.lblEnd.TabIndex = 44;
            this.lblEnd.Text = "End";
            // 
            // lblStart
            // 
            this.lblStart.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStart.Location = new System.Drawing.Point(11, 22);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(78, 17);
            this.lblStart.TabIndex = 44;
            this.lblStart.Text = "Start";
            // 
            // grbSingle
            // 
            this.grbSingle.Controls.Add(this.txtValue);
            this.grbSingle.Controls.Add(this.btnAdd);
            this.grbSingle.Controls.Add(this.btnCancel);
            this.grbSingle.Controls.Add(this.lstValue);
            this.grbSingle.Controls.Add(this.btnSave);
            this.grbSingle.Controls.Add(this.btnDelete);
            this.grbSingle.Location = new System.Drawing.Point(204, 12);
            this.grbSingle.Name = "grbSingle";
            this.grbSingle.Size = new System.Drawing.Size(203, 200);
            this.grbSingle.TabIndex = 51;
            this.grbSingle.TabStop = false;
            this.grbSingle.Text = "Single";
            // 
            // frmParamAreaWithAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 230);
            this.Controls.Add(this.grbSingle);
            this.Controls.Add(this.grbBatch);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParamAreaWithAuto";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パラメータ登録";
            this.grbBatch.ResumeLayout(false);
            this.grbBatch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStart)).EndInit();
            this.grbSingle.ResumeLayout(false);
            this.grbSingle.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.ListBox lstValue;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAddBatch;
        private System.Windows.Forms.GroupBox grbBatch;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.NumericUpDown txtEnd;
        private System.Windows.Forms.NumericUpDown txtStart;
        private System.Windows.Forms.GroupBox grbSingle;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.TextBox txtStep;
    }
}
