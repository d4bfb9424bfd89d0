namespace sprite_editor
{
    partial class Color_Pixels_Remap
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
            this.lbIntro = new System.Windows.Forms.Label();
            this.lbBackground = new System.Windows.Forms.Label();
            this.lbBackgroundColor = new System.Windows.Forms.Label();
            this.cbBackground = new System.Windows.Forms.ComboBox();
            this.lbMulti1 = new System.Windows.Forms.Label();
            this.lbMulti1Color = new System.Windows.Forms.Label();
            this.cbMulti1 = new System.Windows.Forms.ComboBox();
            this.lbMulti2 = new System.Windows.Forms.Label();
            this.lbMulti2Color = new System.Windows.Forms.Label();
            this.cbMulti2 = new System.Windows.Forms.ComboBox();
            this.lbCharacter = new System.Windows.Forms.Label();
            this.lbCharacterColor = new System.Windows.Forms.Label();
            this.cbCharacter = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbIntro
            // 
            this.lbIntro.AutoSize = true;
            this.lbIntro.Location = new System.Drawing.Point(18, 18);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new System.Drawing.Size(330, 20);
            this.lbIntro.TabIndex = 0;
            this.lbIntro.Text = "The pixels of each color become the chosen color:";
            // 
            // lbBackground
            // 
            this.lbBackground.AutoSize = true;
            this.lbBackground.Location = new System.Drawing.Point(18, 64);
            this.lbBackground.Name = "lbBackground";
            this.lbBackground.Size = new System.Drawing.Size(90, 20);
            this.lbBackground.TabIndex = 1;
            this.lbBackground.Text = "Background";
            // 
            // lbBackgroundColor
            // 
            this.lbBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBackgroundColor.Location = new System.Drawing.Point(130, 60);
            this.lbBackgroundColor.Name = "lbBackgroundColor";
            this.lbBackgroundColor.Size = new System.Drawing.Size(60, 30);
            this.lbBackgroundColor.TabIndex = 2;
            // 
            // cbBackground
            // 
            this.cbBackground.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBackground.Location = new System.Drawing.Point(210, 61);
            this.cbBackground.Name = "cbBackground";
            this.cbBackground.Size = new System.Drawing.Size(180, 28);
            this.cbBackground.TabIndex = 3;
            // 
            // lbMulti1
            // 
            this.lbMulti1.AutoSize = true;
            this.lbMulti1.Location = new System.Drawing.Point(18, 109);
            this.lbMulti1.Name = "lbMulti1";
            this.lbMulti1.Size = new System.Drawing.Size(90, 20);
            this.lbMulti1.TabIndex = 4;
            this.lbMulti1.Text = "Multi 1";
            // 
            // lbMulti1Color
            // 
            this.lbMulti1Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMulti1Color.Location = new System.Drawing.Point(130, 105);
            this.lbMulti1Color.Name = "lbMulti1Color";
            this.lbMulti1Color.Size = new System.Drawing.Size(60, 30);
            this.lbMulti1Color.TabIndex = 5;
            // 
            // cbMulti1
            // 
            this.cbMulti1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMulti1.Location = new System.Drawing.Point(210, 106);
            this.cbMulti1.Name = "cbMulti1";
            this.cbMulti1.Size = new System.Drawing.Size(180, 28);
            this.cbMulti1.TabIndex = 6;
            // 
            // lbMulti2
            // 
            this.lbMulti2.AutoSize = true;
            this.lbMulti2.Location = new System.Drawing.Point(18, 154);
            this.lbMulti2.Name = "lbMulti2";
            this.lbMulti2.Size = new System.Drawing.Size(90, 20);
            this.lbMulti2.TabIndex = 7;
            this.lbMulti2.Text = "Multi 2";
            // 
            // lbMulti2Color
            // 
            this.lbMulti2Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMulti2Color.Location = new System.Drawing.Point(130, 150);
            this.lbMulti2Color.Name = "lbMulti2Color";
            this.lbMulti2Color.Size = new System.Drawing.Size(60, 30);
            this.lbMulti2Color.TabIndex = 8;
            // 
            // cbMulti2
            // 
            this.cbMulti2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMulti2.Location = new System.Drawing.Point(210, 151);
            this.cbMulti2.Name = "cbMulti2";
            this.cbMulti2.Size = new System.Drawing.Size(180, 28);
            this.cbMulti2.TabIndex = 9;
            // 
            // lbCharacter
            // 
            this.lbCharacter.AutoSize = true;
            this.lbCharacter.Location = new System.Drawing.Point(18, 199);
            this.lbCharacter.Name = "lbCharacter";
            this.lbCharacter.Size = new System.Drawing.Size(90, 20);
            this.lbCharacter.TabIndex = 10;
            this.lbCharacter.Text = "Character";
            // 
            // lbCharacterColor
            // 
            this.lbCharacterColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCharacterColor.Location = new System.Drawing.Point(130, 195);
            this.lbCharacterColor.Name = "lbCharacterColor";
            this.lbCharacterColor.Size = new System.Drawing.Size(60, 30);
            this.lbCharacterColor.TabIndex = 11;
            // 
            // cbCharacter
            // 
            this.cbCharacter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCharacter.Location = new System.Drawing.Point(210, 196);
            this.cbCharacter.Name = "cbCharacter";
            this.cbCharacter.Size = new System.Drawing.Size(180, 28);
            this.cbCharacter.TabIndex = 12;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(160, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(112, 35);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(278, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 35);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // Color_Pixels_Remap
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(410, 298);
            this.Controls.Add(this.lbIntro);
            this.Controls.Add(this.lbBackground);
            this.Controls.Add(this.lbBackgroundColor);
            this.Controls.Add(this.cbBackground);
            this.Controls.Add(this.lbMulti1);
            this.Controls.Add(this.lbMulti1Color);
            this.Controls.Add(this.cbMulti1);
            this.Controls.Add(this.lbMulti2);
            this.Controls.Add(this.lbMulti2Color);
            this.Controls.Add(this.cbMulti2);
            this.Controls.Add(this.lbCharacter);
            this.Controls.Add(this.lbCharacterColor);
            this.Controls.Add(this.cbCharacter);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Color_Pixels_Remap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rearrange Color Pixels";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbIntro;
        private System.Windows.Forms.Label lbBackground;
        private System.Windows.Forms.Label lbBackgroundColor;
        private System.Windows.Forms.ComboBox cbBackground;
        private System.Windows.Forms.Label lbMulti1;
        private System.Windows.Forms.Label lbMulti1Color;
        private System.Windows.Forms.ComboBox cbMulti1;
        private System.Windows.Forms.Label lbMulti2;
        private System.Windows.Forms.Label lbMulti2Color;
        private System.Windows.Forms.ComboBox cbMulti2;
        private System.Windows.Forms.Label lbCharacter;
        private System.Windows.Forms.Label lbCharacterColor;
        private System.Windows.Forms.ComboBox cbCharacter;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
