namespace sprite_editor
{
    partial class ColorMapper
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
            this.scrollingPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // scrollingPanel
            // 
            this.scrollingPanel.AutoScroll = true;
            this.scrollingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollingPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollingPanel.Name = "scrollingPanel";
            this.scrollingPanel.Size = new System.Drawing.Size(276, 341);
            this.scrollingPanel.TabIndex = 0;
            // 
            // ColorMapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scrollingPanel);
            this.Name = "ColorMapper";
            this.Size = new System.Drawing.Size(276, 341);
            this.Load += new System.EventHandler(this.ColorMapper_Load);
            this.Resize += new System.EventHandler(this.ColorMapper_Resize);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel scrollingPanel;
    }
}
