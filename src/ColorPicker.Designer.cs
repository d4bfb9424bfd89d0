namespace sprite_editor
{
    partial class ColorPicker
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
            this.lbCharacterColor = new System.Windows.Forms.Label();
            this.lbMulti2Color = new System.Windows.Forms.Label();
            this.lbMulti1Color = new System.Windows.Forms.Label();
            this.lbBackgroundColor = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbCharacterColor
            // 
            this.lbCharacterColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCharacterColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbCharacterColor.Location = new System.Drawing.Point(443, 0);
            this.lbCharacterColor.Name = "lbCharacterColor";
            this.lbCharacterColor.Size = new System.Drawing.Size(141, 38);
            this.lbCharacterColor.TabIndex = 18;
            this.lbCharacterColor.Text = "Character";
            this.lbCharacterColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCharacterColor.Click += new System.EventHandler(this.lbCharacterColor_Click);
            // 
            // lbMulti2Color
            // 
            this.lbMulti2Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMulti2Color.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbMulti2Color.Location = new System.Drawing.Point(296, 0);
            this.lbMulti2Color.Name = "lbMulti2Color";
            this.lbMulti2Color.Size = new System.Drawing.Size(141, 38);
            this.lbMulti2Color.TabIndex = 17;
            this.lbMulti2Color.Text = "Multi 2";
            this.lbMulti2Color.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMulti2Color.Click += new System.EventHandler(this.lbMulti2Color_Click);
            // 
            // lbMulti1Color
            // 
            this.lbMulti1Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMulti1Color.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbMulti1Color.Location = new System.Drawing.Point(149, 0);
            this.lbMulti1Color.Name = "lbMulti1Color";
            this.lbMulti1Color.Size = new System.Drawing.Size(141, 38);
            this.lbMulti1Color.TabIndex = 16;
            this.lbMulti1Color.Text = "Multi 1";
            this.lbMulti1Color.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMulti1Color.Click += new System.EventHandler(this.lbMulti1Color_Click);
            // 
            // lbBackgroundColor
            // 
            this.lbBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBackgroundColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbBackgroundColor.Location = new System.Drawing.Point(2, 0);
            this.lbBackgroundColor.Name = "lbBackgroundColor";
            this.lbBackgroundColor.Size = new System.Drawing.Size(141, 38);
            this.lbBackgroundColor.TabIndex = 15;
            this.lbBackgroundColor.Text = "Background";
            this.lbBackgroundColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbBackgroundColor.Click += new System.EventHandler(this.lbBackgroundColor_Click);
            // 
            // ColorPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbCharacterColor);
            this.Controls.Add(this.lbMulti2Color);
            this.Controls.Add(this.lbMulti1Color);
            this.Controls.Add(this.lbBackgroundColor);
            this.Name = "ColorPicker";
            this.Size = new System.Drawing.Size(644, 77);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbCharacterColor;
        private System.Windows.Forms.Label lbMulti2Color;
        private System.Windows.Forms.Label lbMulti1Color;
        private System.Windows.Forms.Label lbBackgroundColor;
    }
}
