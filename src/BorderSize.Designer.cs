namespace sprite_editor
{
    partial class BorderSize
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
            this.lbTopBorder = new System.Windows.Forms.Label();
            this.udTopBorder = new System.Windows.Forms.NumericUpDown();
            this.lbSideBorder = new System.Windows.Forms.Label();
            this.udSideBorder = new System.Windows.Forms.NumericUpDown();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.udTopBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSideBorder)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTopBorder
            // 
            this.lbTopBorder.AutoSize = true;
            this.lbTopBorder.Location = new System.Drawing.Point(18, 21);
            this.lbTopBorder.Name = "lbTopBorder";
            this.lbTopBorder.Size = new System.Drawing.Size(170, 20);
            this.lbTopBorder.TabIndex = 0;
            this.lbTopBorder.Text = "Top border (pixels):";
            // 
            // udTopBorder
            // 
            this.udTopBorder.Location = new System.Drawing.Point(220, 18);
            this.udTopBorder.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.udTopBorder.Name = "udTopBorder";
            this.udTopBorder.Size = new System.Drawing.Size(100, 26);
            this.udTopBorder.TabIndex = 1;
            // 
            // lbSideBorder
            // 
            this.lbSideBorder.AutoSize = true;
            this.lbSideBorder.Location = new System.Drawing.Point(18, 63);
            this.lbSideBorder.Name = "lbSideBorder";
            this.lbSideBorder.Size = new System.Drawing.Size(170, 20);
            this.lbSideBorder.TabIndex = 2;
            this.lbSideBorder.Text = "Left border (pixels):";
            // 
            // udSideBorder
            // 
            this.udSideBorder.Location = new System.Drawing.Point(220, 60);
            this.udSideBorder.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.udSideBorder.Name = "udSideBorder";
            this.udSideBorder.Size = new System.Drawing.Size(100, 26);
            this.udSideBorder.TabIndex = 3;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(18, 110);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(112, 35);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(150, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(112, 35);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(268, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 35);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // BorderSize
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(398, 163);
            this.Controls.Add(this.lbTopBorder);
            this.Controls.Add(this.udTopBorder);
            this.Controls.Add(this.lbSideBorder);
            this.Controls.Add(this.udSideBorder);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BorderSize";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ignored Border Size";
            ((System.ComponentModel.ISupportInitialize)(this.udTopBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSideBorder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbTopBorder;
        public System.Windows.Forms.NumericUpDown udTopBorder;
        private System.Windows.Forms.Label lbSideBorder;
        public System.Windows.Forms.NumericUpDown udSideBorder;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
