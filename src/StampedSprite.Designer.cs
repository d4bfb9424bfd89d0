namespace sprite_editor
{
    partial class StampedSprite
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblWidth = new System.Windows.Forms.Label();
            this.udWidth = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.udHeight = new System.Windows.Forms.NumericUpDown();
            this.chkMulticolor = new System.Windows.Forms.CheckBox();
            this.lblSpriteColors = new System.Windows.Forms.Label();
            this.pnlColorPicker = new System.Windows.Forms.Panel();
            this.colorPicker1 = new sprite_editor.ColorPicker();
            this.lblScreenshotColors = new System.Windows.Forms.Label();
            this.colorMapper1 = new sprite_editor.ColorMapper();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnCapture = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udHeight)).BeginInit();
            this.pnlColorPicker.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblWidth);
            this.pnlTop.Controls.Add(this.udWidth);
            this.pnlTop.Controls.Add(this.lblHeight);
            this.pnlTop.Controls.Add(this.udHeight);
            this.pnlTop.Controls.Add(this.chkMulticolor);
            this.pnlTop.Controls.Add(this.lblSpriteColors);
            this.pnlTop.Controls.Add(this.pnlColorPicker);
            this.pnlTop.Controls.Add(this.lblScreenshotColors);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(386, 244);
            this.pnlTop.TabIndex = 0;
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(6, 12);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(190, 24);
            this.lblWidth.TabIndex = 0;
            this.lblWidth.Text = "Width (bytes):";
            // 
            // udWidth
            // 
            this.udWidth.Location = new System.Drawing.Point(200, 10);
            this.udWidth.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.udWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udWidth.Name = "udWidth";
            this.udWidth.Size = new System.Drawing.Size(100, 26);
            this.udWidth.TabIndex = 1;
            this.udWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udWidth.ValueChanged += new System.EventHandler(this.udWidth_ValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(6, 48);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(190, 24);
            this.lblHeight.TabIndex = 2;
            this.lblHeight.Text = "Height (pixels):";
            // 
            // udHeight
            // 
            this.udHeight.Location = new System.Drawing.Point(200, 46);
            this.udHeight.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.udHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udHeight.Name = "udHeight";
            this.udHeight.Size = new System.Drawing.Size(100, 26);
            this.udHeight.TabIndex = 3;
            this.udHeight.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.udHeight.ValueChanged += new System.EventHandler(this.udHeight_ValueChanged);
            // 
            // chkMulticolor
            // 
            this.chkMulticolor.Location = new System.Drawing.Point(6, 82);
            this.chkMulticolor.Name = "chkMulticolor";
            this.chkMulticolor.Size = new System.Drawing.Size(190, 28);
            this.chkMulticolor.TabIndex = 4;
            this.chkMulticolor.Text = "Multicolor";
            this.chkMulticolor.CheckedChanged += new System.EventHandler(this.chkMulticolor_CheckedChanged);
            // 
            // lblSpriteColors
            // 
            this.lblSpriteColors.Location = new System.Drawing.Point(6, 120);
            this.lblSpriteColors.Name = "lblSpriteColors";
            this.lblSpriteColors.Size = new System.Drawing.Size(370, 24);
            this.lblSpriteColors.TabIndex = 5;
            this.lblSpriteColors.Text = "Sprite colors:";
            // 
            // pnlColorPicker
            // 
            this.pnlColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlColorPicker.AutoScroll = true;
            this.pnlColorPicker.Controls.Add(this.colorPicker1);
            this.pnlColorPicker.Location = new System.Drawing.Point(4, 146);
            this.pnlColorPicker.Name = "pnlColorPicker";
            this.pnlColorPicker.Size = new System.Drawing.Size(378, 70);
            this.pnlColorPicker.TabIndex = 6;
            // 
            // colorPicker1
            // 
            this.colorPicker1.AutoSize = true;
            this.colorPicker1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.colorPicker1.Location = new System.Drawing.Point(0, 0);
            this.colorPicker1.Name = "colorPicker1";
            this.colorPicker1.Size = new System.Drawing.Size(590, 40);
            this.colorPicker1.TabIndex = 0;
            this.colorPicker1.ColorChanged += new System.EventHandler(this.colorPicker1_ColorChanged);
            // 
            // lblScreenshotColors
            // 
            this.lblScreenshotColors.Location = new System.Drawing.Point(6, 218);
            this.lblScreenshotColors.Name = "lblScreenshotColors";
            this.lblScreenshotColors.Size = new System.Drawing.Size(370, 24);
            this.lblScreenshotColors.TabIndex = 7;
            this.lblScreenshotColors.Text = "Screenshot colors:";
            // 
            // colorMapper1
            // 
            this.colorMapper1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorMapper1.Location = new System.Drawing.Point(0, 244);
            this.colorMapper1.Name = "colorMapper1";
            this.colorMapper1.Size = new System.Drawing.Size(386, 229);
            this.colorMapper1.TabIndex = 1;
            this.colorMapper1.MappingChanged += new System.EventHandler(this.colorMapper1_MappingChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.pbPreview);
            this.pnlBottom.Controls.Add(this.lblStatus);
            this.pnlBottom.Controls.Add(this.btnCapture);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 473);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(386, 332);
            this.pnlBottom.TabIndex = 2;
            // 
            // pbPreview
            // 
            this.pbPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPreview.BackColor = System.Drawing.Color.DimGray;
            this.pbPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPreview.Location = new System.Drawing.Point(4, 6);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(378, 240);
            this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbPreview.TabIndex = 0;
            this.pbPreview.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(6, 250);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(376, 40);
            this.lblStatus.TabIndex = 1;
            // 
            // btnCapture
            // 
            this.btnCapture.Location = new System.Drawing.Point(4, 292);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(140, 36);
            this.btnCapture.TabIndex = 2;
            this.btnCapture.Text = "Capture";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // StampedSprite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorMapper1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "StampedSprite";
            this.Size = new System.Drawing.Size(386, 805);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udHeight)).EndInit();
            this.pnlColorPicker.ResumeLayout(false);
            this.pnlColorPicker.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.NumericUpDown udWidth;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown udHeight;
        private System.Windows.Forms.CheckBox chkMulticolor;
        private System.Windows.Forms.Label lblSpriteColors;
        /// <summary>
        /// Holds the colour picker, whose four multicolour labels are wider than the panel's
        /// minimum width, so they scroll.
        /// </summary>
        private System.Windows.Forms.Panel pnlColorPicker;
        private ColorPicker colorPicker1;
        private System.Windows.Forms.Label lblScreenshotColors;
        private ColorMapper colorMapper1;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.PictureBox pbPreview;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnCapture;
    }
}
