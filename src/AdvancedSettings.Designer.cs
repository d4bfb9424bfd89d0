namespace sprite_editor
{
    partial class AdvancedSettings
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
            this.lbLineComment = new System.Windows.Forms.Label();
            this.txtLineComment = new System.Windows.Forms.TextBox();
            this.lbByteArrayType = new System.Windows.Forms.Label();
            this.txtByteArrayType = new System.Windows.Forms.TextBox();
            this.lbConstantDeclaration = new System.Windows.Forms.Label();
            this.txtConstantDeclaration = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbLineComment
            // 
            this.lbLineComment.AutoSize = true;
            this.lbLineComment.Location = new System.Drawing.Point(18, 21);
            this.lbLineComment.Name = "lbLineComment";
            this.lbLineComment.Size = new System.Drawing.Size(160, 20);
            this.lbLineComment.TabIndex = 0;
            this.lbLineComment.Text = "Line comment symbol:";
            // 
            // txtLineComment
            // 
            this.txtLineComment.Location = new System.Drawing.Point(300, 18);
            this.txtLineComment.Name = "txtLineComment";
            this.txtLineComment.Size = new System.Drawing.Size(260, 26);
            this.txtLineComment.TabIndex = 1;
            // 
            // lbByteArrayType
            // 
            this.lbByteArrayType.AutoSize = true;
            this.lbByteArrayType.Location = new System.Drawing.Point(18, 63);
            this.lbByteArrayType.Name = "lbByteArrayType";
            this.lbByteArrayType.Size = new System.Drawing.Size(150, 20);
            this.lbByteArrayType.TabIndex = 2;
            this.lbByteArrayType.Text = "Byte array keyword:";
            // 
            // txtByteArrayType
            // 
            this.txtByteArrayType.Location = new System.Drawing.Point(300, 60);
            this.txtByteArrayType.Name = "txtByteArrayType";
            this.txtByteArrayType.Size = new System.Drawing.Size(260, 26);
            this.txtByteArrayType.TabIndex = 3;
            // 
            // lbConstantDeclaration
            // 
            this.lbConstantDeclaration.AutoSize = true;
            this.lbConstantDeclaration.Location = new System.Drawing.Point(18, 105);
            this.lbConstantDeclaration.Name = "lbConstantDeclaration";
            this.lbConstantDeclaration.Size = new System.Drawing.Size(270, 20);
            this.lbConstantDeclaration.TabIndex = 4;
            this.lbConstantDeclaration.Text = "Constant ({{NAME}}, {{VALUE}}):";
            // 
            // txtConstantDeclaration
            // 
            this.txtConstantDeclaration.Location = new System.Drawing.Point(300, 102);
            this.txtConstantDeclaration.Name = "txtConstantDeclaration";
            this.txtConstantDeclaration.Size = new System.Drawing.Size(260, 26);
            this.txtConstantDeclaration.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(330, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(112, 35);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(448, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 35);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // AdvancedSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(580, 203);
            this.Controls.Add(this.lbLineComment);
            this.Controls.Add(this.txtLineComment);
            this.Controls.Add(this.lbByteArrayType);
            this.Controls.Add(this.txtByteArrayType);
            this.Controls.Add(this.lbConstantDeclaration);
            this.Controls.Add(this.txtConstantDeclaration);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Project Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbLineComment;
        public System.Windows.Forms.TextBox txtLineComment;
        private System.Windows.Forms.Label lbByteArrayType;
        public System.Windows.Forms.TextBox txtByteArrayType;
        private System.Windows.Forms.Label lbConstantDeclaration;
        public System.Windows.Forms.TextBox txtConstantDeclaration;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
