namespace sprite_editor
{
    partial class SpriteEditor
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
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblSpriteID = new System.Windows.Forms.Label();
            this.lblIndex = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpImage = new System.Windows.Forms.TabPage();
            this.colorPicker1 = new sprite_editor.ColorPicker();
            this.pnlDrawingColor = new System.Windows.Forms.Panel();
            this.rbBackground = new System.Windows.Forms.RadioButton();
            this.rbMulti1 = new System.Windows.Forms.RadioButton();
            this.rbMulti2 = new System.Windows.Forms.RadioButton();
            this.rbCharacter = new System.Windows.Forms.RadioButton();
            this.btnCapture = new System.Windows.Forms.Button();
            this.lblHint = new System.Windows.Forms.Label();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.cmGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuInsertRow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInsertColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.tpProperties = new System.Windows.Forms.TabPage();
            this.lblWidth = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.chkMulticolor = new System.Windows.Forms.CheckBox();
            this.lblByteOrder = new System.Windows.Forms.Label();
            this.cbByteOrder = new System.Windows.Forms.ComboBox();
            this.chkPrerender = new System.Windows.Forms.CheckBox();
            this.lblPrecision = new System.Windows.Forms.Label();
            this.cbPrecision = new System.Windows.Forms.ComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.pnlHeader.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpImage.SuspendLayout();
            this.pnlDrawingColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.cmGrid.SuspendLayout();
            this.tpProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblSpriteID);
            this.pnlHeader.Controls.Add(this.lblIndex);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(660, 64);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblSpriteID
            // 
            this.lblSpriteID.AutoSize = true;
            this.lblSpriteID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblSpriteID.Location = new System.Drawing.Point(6, 4);
            this.lblSpriteID.Name = "lblSpriteID";
            this.lblSpriteID.Size = new System.Drawing.Size(0, 29);
            this.lblSpriteID.TabIndex = 0;
            // 
            // lblIndex
            // 
            this.lblIndex.AutoSize = true;
            this.lblIndex.Location = new System.Drawing.Point(8, 38);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(0, 20);
            this.lblIndex.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpImage);
            this.tabControl1.Controls.Add(this.tpProperties);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 64);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(660, 596);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpImage
            // 
            this.tpImage.AutoScroll = true;
            this.tpImage.Controls.Add(this.colorPicker1);
            this.tpImage.Controls.Add(this.pnlDrawingColor);
            this.tpImage.Controls.Add(this.btnCapture);
            this.tpImage.Controls.Add(this.lblHint);
            this.tpImage.Controls.Add(this.pbImage);
            this.tpImage.Location = new System.Drawing.Point(4, 29);
            this.tpImage.Name = "tpImage";
            this.tpImage.Padding = new System.Windows.Forms.Padding(3);
            this.tpImage.Size = new System.Drawing.Size(652, 563);
            this.tpImage.TabIndex = 0;
            this.tpImage.Text = "Image";
            this.tpImage.UseVisualStyleBackColor = true;
            // 
            // colorPicker1
            // 
            this.colorPicker1.Location = new System.Drawing.Point(6, 8);
            this.colorPicker1.Name = "colorPicker1";
            this.colorPicker1.Size = new System.Drawing.Size(590, 40);
            this.colorPicker1.TabIndex = 0;
            this.colorPicker1.ColorChanged += new System.EventHandler(this.colorPicker1_ColorChanged);
            // 
            // pnlDrawingColor
            // 
            this.pnlDrawingColor.Controls.Add(this.rbBackground);
            this.pnlDrawingColor.Controls.Add(this.rbMulti1);
            this.pnlDrawingColor.Controls.Add(this.rbMulti2);
            this.pnlDrawingColor.Controls.Add(this.rbCharacter);
            this.pnlDrawingColor.Location = new System.Drawing.Point(6, 72);
            this.pnlDrawingColor.Name = "pnlDrawingColor";
            this.pnlDrawingColor.Size = new System.Drawing.Size(590, 30);
            this.pnlDrawingColor.TabIndex = 1;
            // 
            // rbBackground
            // 
            this.rbBackground.AutoSize = true;
            this.rbBackground.Location = new System.Drawing.Point(2, 2);
            this.rbBackground.Name = "rbBackground";
            this.rbBackground.Size = new System.Drawing.Size(120, 24);
            this.rbBackground.TabIndex = 0;
            this.rbBackground.Text = "Background";
            // 
            // rbMulti1
            // 
            this.rbMulti1.AutoSize = true;
            this.rbMulti1.Location = new System.Drawing.Point(149, 2);
            this.rbMulti1.Name = "rbMulti1";
            this.rbMulti1.Size = new System.Drawing.Size(85, 24);
            this.rbMulti1.TabIndex = 1;
            this.rbMulti1.Text = "Multi 1";
            // 
            // rbMulti2
            // 
            this.rbMulti2.AutoSize = true;
            this.rbMulti2.Location = new System.Drawing.Point(296, 2);
            this.rbMulti2.Name = "rbMulti2";
            this.rbMulti2.Size = new System.Drawing.Size(85, 24);
            this.rbMulti2.TabIndex = 2;
            this.rbMulti2.Text = "Multi 2";
            // 
            // rbCharacter
            // 
            this.rbCharacter.AutoSize = true;
            this.rbCharacter.Checked = true;
            this.rbCharacter.Location = new System.Drawing.Point(443, 2);
            this.rbCharacter.Name = "rbCharacter";
            this.rbCharacter.Size = new System.Drawing.Size(105, 24);
            this.rbCharacter.TabIndex = 3;
            this.rbCharacter.TabStop = true;
            this.rbCharacter.Text = "Character";
            // 
            // btnCapture
            // 
            this.btnCapture.Location = new System.Drawing.Point(8, 112);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(250, 34);
            this.btnCapture.TabIndex = 2;
            this.btnCapture.Text = "Capture from Screenshot...";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblHint.Location = new System.Drawing.Point(270, 119);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(330, 20);
            this.lblHint.TabIndex = 3;
            this.lblHint.Text = "Right: background; Ctrl+Right: rows, columns";
            // 
            // pbImage
            // 
            this.pbImage.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pbImage.Location = new System.Drawing.Point(8, 156);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(129, 129);
            this.pbImage.TabIndex = 4;
            this.pbImage.TabStop = false;
            this.pbImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pbImage_Paint);
            this.pbImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseDown);
            this.pbImage.MouseLeave += new System.EventHandler(this.pbImage_MouseLeave);
            this.pbImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseMove);
            this.pbImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseUp);
            // 
            // cmGrid
            // 
            this.cmGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInsertRow,
            this.mnuDeleteRow,
            this.mnuInsertColumn,
            this.mnuDeleteColumn});
            this.cmGrid.Name = "cmGrid";
            this.cmGrid.Size = new System.Drawing.Size(200, 124);
            // 
            // mnuInsertRow
            // 
            this.mnuInsertRow.Name = "mnuInsertRow";
            this.mnuInsertRow.Size = new System.Drawing.Size(199, 30);
            this.mnuInsertRow.Text = "Insert Row";
            this.mnuInsertRow.Click += new System.EventHandler(this.mnuInsertRow_Click);
            // 
            // mnuDeleteRow
            // 
            this.mnuDeleteRow.Name = "mnuDeleteRow";
            this.mnuDeleteRow.Size = new System.Drawing.Size(199, 30);
            this.mnuDeleteRow.Text = "Delete Row";
            this.mnuDeleteRow.Click += new System.EventHandler(this.mnuDeleteRow_Click);
            // 
            // mnuInsertColumn
            // 
            this.mnuInsertColumn.Name = "mnuInsertColumn";
            this.mnuInsertColumn.Size = new System.Drawing.Size(199, 30);
            this.mnuInsertColumn.Text = "Insert Column";
            this.mnuInsertColumn.Click += new System.EventHandler(this.mnuInsertColumn_Click);
            // 
            // mnuDeleteColumn
            // 
            this.mnuDeleteColumn.Name = "mnuDeleteColumn";
            this.mnuDeleteColumn.Size = new System.Drawing.Size(199, 30);
            this.mnuDeleteColumn.Text = "Delete Column";
            this.mnuDeleteColumn.Click += new System.EventHandler(this.mnuDeleteColumn_Click);
            // 
            // tpProperties
            // 
            this.tpProperties.AutoScroll = true;
            this.tpProperties.Controls.Add(this.lblWidth);
            this.tpProperties.Controls.Add(this.nudWidth);
            this.tpProperties.Controls.Add(this.lblHeight);
            this.tpProperties.Controls.Add(this.nudHeight);
            this.tpProperties.Controls.Add(this.chkMulticolor);
            this.tpProperties.Controls.Add(this.lblByteOrder);
            this.tpProperties.Controls.Add(this.cbByteOrder);
            this.tpProperties.Controls.Add(this.chkPrerender);
            this.tpProperties.Controls.Add(this.lblPrecision);
            this.tpProperties.Controls.Add(this.cbPrecision);
            this.tpProperties.Controls.Add(this.lblDescription);
            this.tpProperties.Controls.Add(this.txtDescription);
            this.tpProperties.Location = new System.Drawing.Point(4, 29);
            this.tpProperties.Name = "tpProperties";
            this.tpProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tpProperties.Size = new System.Drawing.Size(652, 563);
            this.tpProperties.TabIndex = 1;
            this.tpProperties.Text = "Properties";
            this.tpProperties.UseVisualStyleBackColor = true;
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(10, 18);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(120, 20);
            this.lblWidth.TabIndex = 0;
            this.lblWidth.Text = "Width in bytes:";
            // 
            // nudWidth
            // 
            this.nudWidth.Location = new System.Drawing.Point(200, 16);
            this.nudWidth.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.nudWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(100, 26);
            this.nudWidth.TabIndex = 1;
            this.nudWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWidth.ValueChanged += new System.EventHandler(this.nudSize_ValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(10, 58);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(130, 20);
            this.lblHeight.TabIndex = 2;
            this.lblHeight.Text = "Height in pixels:";
            // 
            // nudHeight
            // 
            this.nudHeight.Location = new System.Drawing.Point(200, 56);
            this.nudHeight.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.nudHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(100, 26);
            this.nudHeight.TabIndex = 3;
            this.nudHeight.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudHeight.ValueChanged += new System.EventHandler(this.nudSize_ValueChanged);
            // 
            // chkMulticolor
            // 
            this.chkMulticolor.AutoSize = true;
            this.chkMulticolor.Location = new System.Drawing.Point(14, 98);
            this.chkMulticolor.Name = "chkMulticolor";
            this.chkMulticolor.Size = new System.Drawing.Size(105, 24);
            this.chkMulticolor.TabIndex = 4;
            this.chkMulticolor.Text = "Multicolor";
            this.chkMulticolor.UseVisualStyleBackColor = true;
            this.chkMulticolor.CheckedChanged += new System.EventHandler(this.chkMulticolor_CheckedChanged);
            // 
            // lblByteOrder
            // 
            this.lblByteOrder.AutoSize = true;
            this.lblByteOrder.Location = new System.Drawing.Point(10, 140);
            this.lblByteOrder.Name = "lblByteOrder";
            this.lblByteOrder.Size = new System.Drawing.Size(90, 20);
            this.lblByteOrder.TabIndex = 5;
            this.lblByteOrder.Text = "Byte order:";
            // 
            // cbByteOrder
            // 
            this.cbByteOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbByteOrder.Location = new System.Drawing.Point(200, 136);
            this.cbByteOrder.Name = "cbByteOrder";
            this.cbByteOrder.Size = new System.Drawing.Size(250, 28);
            this.cbByteOrder.TabIndex = 6;
            this.cbByteOrder.SelectedIndexChanged += new System.EventHandler(this.cbByteOrder_SelectedIndexChanged);
            // 
            // chkPrerender
            // 
            this.chkPrerender.AutoSize = true;
            this.chkPrerender.Location = new System.Drawing.Point(14, 180);
            this.chkPrerender.Name = "chkPrerender";
            this.chkPrerender.Size = new System.Drawing.Size(260, 24);
            this.chkPrerender.TabIndex = 7;
            this.chkPrerender.Text = "Pre-rendered software sprite";
            this.chkPrerender.UseVisualStyleBackColor = true;
            this.chkPrerender.CheckedChanged += new System.EventHandler(this.chkPrerender_CheckedChanged);
            // 
            // lblPrecision
            // 
            this.lblPrecision.AutoSize = true;
            this.lblPrecision.Location = new System.Drawing.Point(10, 222);
            this.lblPrecision.Name = "lblPrecision";
            this.lblPrecision.Size = new System.Drawing.Size(80, 20);
            this.lblPrecision.TabIndex = 8;
            this.lblPrecision.Text = "Precision:";
            // 
            // cbPrecision
            // 
            this.cbPrecision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrecision.Location = new System.Drawing.Point(200, 218);
            this.cbPrecision.Name = "cbPrecision";
            this.cbPrecision.Size = new System.Drawing.Size(250, 28);
            this.cbPrecision.TabIndex = 9;
            this.cbPrecision.SelectedIndexChanged += new System.EventHandler(this.cbPrecision_SelectedIndexChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(10, 264);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(93, 20);
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(14, 290);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(436, 120);
            this.txtDescription.TabIndex = 11;
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // SpriteEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlHeader);
            this.Name = "SpriteEditor";
            this.Size = new System.Drawing.Size(660, 660);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpImage.ResumeLayout(false);
            this.tpImage.PerformLayout();
            this.pnlDrawingColor.ResumeLayout(false);
            this.pnlDrawingColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.cmGrid.ResumeLayout(false);
            this.tpProperties.ResumeLayout(false);
            this.tpProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblSpriteID;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpImage;
        private sprite_editor.ColorPicker colorPicker1;
        private System.Windows.Forms.Panel pnlDrawingColor;
        private System.Windows.Forms.RadioButton rbBackground;
        private System.Windows.Forms.RadioButton rbMulti1;
        private System.Windows.Forms.RadioButton rbMulti2;
        private System.Windows.Forms.RadioButton rbCharacter;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.ContextMenuStrip cmGrid;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertRow;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteRow;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertColumn;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteColumn;
        private System.Windows.Forms.TabPage tpProperties;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.CheckBox chkMulticolor;
        private System.Windows.Forms.Label lblByteOrder;
        private System.Windows.Forms.ComboBox cbByteOrder;
        private System.Windows.Forms.CheckBox chkPrerender;
        private System.Windows.Forms.Label lblPrecision;
        private System.Windows.Forms.ComboBox cbPrecision;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
    }
}
