namespace sprite_editor
{
    partial class frmScreenshotEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeScreenshotToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlMain;
        private PictureBoxWithInterpolationMode pictureBox1;
        private sprite_editor.StampedSprite stampedSprite1;
        private System.Windows.Forms.Panel pnlNoImage;
        private System.Windows.Forms.Button btnOpenFromFile;
        private System.Windows.Forms.Button btnLoadFromClipboard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripStatusLabel tsStatusLabel;
        private System.Windows.Forms.ToolStripSplitButton tsZoom;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom100;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom200;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom300;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom400;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom500;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom600;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom800;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom1000;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem setToFitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mruFile1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mruFile2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mruFile3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mruFile4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mruFile5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mruFile6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mruFile7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mruFile8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ListBox lvRecentFiles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom1500;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom2000;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom4000;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem placeCutterFrameHereToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridLinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem locateCutterFrameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem locateCutterFrameToolStripMenuItem1;
        private System.Windows.Forms.ToolStripStatusLabel tsPosition;
        private System.Windows.Forms.ContextMenuStrip cmMRU;
        private System.Windows.Forms.ToolStripMenuItem removeFromListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ctxZoom100;
        private System.Windows.Forms.ToolStripMenuItem ctxZoom500;
        private System.Windows.Forms.ToolStripMenuItem ctxZoom1000;
        private System.Windows.Forms.ToolStripMenuItem ctxZoom2000;
        private System.Windows.Forms.ToolStripMenuItem ctxZoom4000;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem zoomToFitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mZoom100;
        private System.Windows.Forms.ToolStripMenuItem mZoom500;
        private System.Windows.Forms.ToolStripMenuItem mZoom1000;
        private System.Windows.Forms.ToolStripMenuItem mZoom2000;
        private System.Windows.Forms.ToolStripMenuItem mZoom4000;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem zoomToFitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openFromClipboardToolStripMenuItem;
        private System.Windows.Forms.Timer tmCheckClipboard;
        private System.Windows.Forms.ToolStripMenuItem registerPixelColorAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backgroundColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multi1ColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multi2ColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem characterColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem matchCharactersFromSpriteSetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem matchCharactersFromSpriteSetToolStripMenuItem1;
        private System.Windows.Forms.ToolTip ttPictureBox;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resizeCutterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem increaseWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem decreaseWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem increaseHeightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem decreaseHeightToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem alignWithOnePixelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem darkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem softToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setIgnoredBorderSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel labelBorderSize;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScreenshotEditor));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mruFile1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mruFile2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mruFile3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mruFile4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mruFile5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mruFile6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mruFile7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mruFile8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.closeScreenshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resizeCutterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.increaseWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.decreaseWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.increaseHeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.decreaseHeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alignWithOnePixelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setIgnoredBorderSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.darkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.softToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locateCutterFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.matchCharactersFromSpriteSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.mZoom500 = new System.Windows.Forms.ToolStripMenuItem();
            this.mZoom1000 = new System.Windows.Forms.ToolStripMenuItem();
            this.mZoom2000 = new System.Windows.Forms.ToolStripMenuItem();
            this.mZoom4000 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomToFitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsZoom = new System.Windows.Forms.ToolStripSplitButton();
            this.mnuZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom200 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom300 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom400 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom500 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom600 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom800 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom1000 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom1500 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom2000 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom4000 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.setToFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlNoImage = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lvRecentFiles = new System.Windows.Forms.ListBox();
            this.cmMRU = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeFromListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOpenFromFile = new System.Windows.Forms.Button();
            this.btnLoadFromClipboard = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.placeCutterFrameHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locateCutterFrameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.registerPixelColorAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multi1ColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multi2ColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.characterColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.matchCharactersFromSpriteSetToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxZoom500 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxZoom1000 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxZoom2000 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxZoom4000 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomToFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tmCheckClipboard = new System.Windows.Forms.Timer(this.components);
            this.ttPictureBox = new System.Windows.Forms.ToolTip(this.components);
            this.labelBorderSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.pictureBox1 = new sprite_editor.PictureBoxWithInterpolationMode();
            this.stampedSprite1 = new sprite_editor.StampedSprite();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlNoImage.SuspendLayout();
            this.cmMRU.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1636, 33);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.openFromClipboardToolStripMenuItem,
            this.toolStripMenuItem1,
            this.mruFile1ToolStripMenuItem,
            this.mruFile2ToolStripMenuItem,
            this.mruFile3ToolStripMenuItem,
            this.mruFile4ToolStripMenuItem,
            this.mruFile5ToolStripMenuItem,
            this.mruFile6ToolStripMenuItem,
            this.mruFile7ToolStripMenuItem,
            this.mruFile8ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.closeScreenshotToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(50, 29);
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(421, 30);
            this.openToolStripMenuItem.Text = "&Open Screenshot from File";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openFromClipboardToolStripMenuItem
            // 
            this.openFromClipboardToolStripMenuItem.Name = "openFromClipboardToolStripMenuItem";
            this.openFromClipboardToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.openFromClipboardToolStripMenuItem.Size = new System.Drawing.Size(421, 30);
            this.openFromClipboardToolStripMenuItem.Text = "Open Screenshot from Clip&board";
            this.openFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.openFromClipboardToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(418, 6);
            // 
            // mruFile1ToolStripMenuItem
            // 
            this.mruFile1ToolStripMenuItem.Name = "mruFile1ToolStripMenuItem";
            this.mruFile1ToolStripMenuItem.Size = new System.Drawing.Size(421, 30);
            this.mruFile1ToolStripMenuItem.Text = "mruFile1";
            this.mruFile1ToolStripMenuItem.Click += new System.EventHandler(this.mruFile1ToolStripMenuItem_Click);
            // 
            // mruFile2ToolStripMenuItem
            // 
            this.mruFile2ToolStripMenuItem.Name = "mruFile2ToolStripMenuItem";
            this.mruFile2ToolStripMenuItem.Size = new System.Drawing.Size(421, 30);
            this.mruFile2ToolStripMenuItem.Text = "mruFile2";
            this.mruFile2ToolStripMenuItem.Click += new System.EventHandler(this.mruFile2ToolStripMenuItem_Click);
            // 
            // mruFile3ToolStripMenuItem
            // 
            this.mruFile3ToolStripMenuItem.Name = "mruFile3ToolStripMenuItem";
            this.mruFile3ToolStripMenuItem.Size = new System.Drawing.Size(421, 30);
            this.mruFile3ToolStripMenuItem.Text = "mruFile3";
            this.mruFile3ToolStripMenuItem.Click += new System.EventHandler(this.mruFile3ToolStripMenuItem_Click);
            // 
            // mruFile4ToolStripMenuItem
            // 
            this.mruFile4ToolStripMenuItem.Name = "mruFile4ToolStripMenuItem";
            this.mruFile4ToolStripMenuItem.Size = new System.Drawing.Size(421, 30);
            this.mruFile4ToolStripMenuItem.Text = "mruFile4";
            this.mruFile4ToolStripMenuItem.Click += new System.EventHandler(this.mruFile4ToolStripMenuItem_Click);
            // 
            // mruFile5ToolStripMenuItem
            // 
            this.mruFile5ToolStripMenuItem.Name = "mruFile5ToolStripMenuItem";
            this.mruFile5ToolStripMenuItem.Size = new System.Drawing.Size(421, 30);
            this.mruFile5ToolStripMenuItem.Text = "mruFile5";
            this.mruFile5ToolStripMenuItem.Click += new System.EventHandler(this.mruFile5ToolStripMenuItem_Click);
            // 
            // mruFile6ToolStripMenuItem
            // 
            this.mruFile6ToolStripMenuItem.Name = "mruFile6ToolStripMenuItem";
            this.mruFile6ToolStripMenuItem.Size = new System.Drawing.Size(421, 30);
            this.mruFile6ToolStripMenuItem.Text = "mruFile6";
            this.mruFile6ToolStripMenuItem.Click += new System.EventHandler(this.mruFile6ToolStripMenuItem_Click);
            // 
            // mruFile7ToolStripMenuItem
            // 
            this.mruFile7ToolStripMenuItem.Name = "mruFile7ToolStripMenuItem";
            this.mruFile7ToolStripMenuItem.Size = new System.Drawing.Size(421, 30);
            this.mruFile7ToolStripMenuItem.Text = "mruFile7";
            this.mruFile7ToolStripMenuItem.Click += new System.EventHandler(this.mruFile7ToolStripMenuItem_Click);
            // 
            // mruFile8ToolStripMenuItem
            // 
            this.mruFile8ToolStripMenuItem.Name = "mruFile8ToolStripMenuItem";
            this.mruFile8ToolStripMenuItem.Size = new System.Drawing.Size(421, 30);
            this.mruFile8ToolStripMenuItem.Text = "mruFile8";
            this.mruFile8ToolStripMenuItem.Click += new System.EventHandler(this.mruFile8ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(418, 6);
            // 
            // closeScreenshotToolStripMenuItem
            // 
            this.closeScreenshotToolStripMenuItem.Name = "closeScreenshotToolStripMenuItem";
            this.closeScreenshotToolStripMenuItem.Size = new System.Drawing.Size(421, 30);
            this.closeScreenshotToolStripMenuItem.Text = "E&xit Sprite Capture";
            this.closeScreenshotToolStripMenuItem.Click += new System.EventHandler(this.closeScreenshotToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resizeCutterToolStripMenuItem,
            this.alignWithOnePixelToolStripMenuItem,
            this.setIgnoredBorderSizeToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(59, 29);
            this.editToolStripMenuItem.Text = " &Edit";
            // 
            // resizeCutterToolStripMenuItem
            // 
            this.resizeCutterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.increaseWidthToolStripMenuItem,
            this.decreaseWidthToolStripMenuItem,
            this.increaseHeightToolStripMenuItem,
            this.decreaseHeightToolStripMenuItem});
            this.resizeCutterToolStripMenuItem.Name = "resizeCutterToolStripMenuItem";
            this.resizeCutterToolStripMenuItem.Size = new System.Drawing.Size(295, 30);
            this.resizeCutterToolStripMenuItem.Text = "Resize Capture &Frame";
            // 
            // increaseWidthToolStripMenuItem
            // 
            this.increaseWidthToolStripMenuItem.Name = "increaseWidthToolStripMenuItem";
            this.increaseWidthToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.increaseWidthToolStripMenuItem.Size = new System.Drawing.Size(364, 30);
            this.increaseWidthToolStripMenuItem.Text = "Increase Width";
            this.increaseWidthToolStripMenuItem.Click += new System.EventHandler(this.increaseWidthToolStripMenuItem_Click);
            // 
            // decreaseWidthToolStripMenuItem
            // 
            this.decreaseWidthToolStripMenuItem.Name = "decreaseWidthToolStripMenuItem";
            this.decreaseWidthToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control));
            this.decreaseWidthToolStripMenuItem.Size = new System.Drawing.Size(364, 30);
            this.decreaseWidthToolStripMenuItem.Text = "Decrease Width";
            this.decreaseWidthToolStripMenuItem.Click += new System.EventHandler(this.decreaseWidthToolStripMenuItem_Click);
            // 
            // increaseHeightToolStripMenuItem
            // 
            this.increaseHeightToolStripMenuItem.Name = "increaseHeightToolStripMenuItem";
            this.increaseHeightToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)))));
            this.increaseHeightToolStripMenuItem.Size = new System.Drawing.Size(364, 30);
            this.increaseHeightToolStripMenuItem.Text = "Increase Height";
            this.increaseHeightToolStripMenuItem.Click += new System.EventHandler(this.increaseHeightToolStripMenuItem_Click);
            // 
            // decreaseHeightToolStripMenuItem
            // 
            this.decreaseHeightToolStripMenuItem.Name = "decreaseHeightToolStripMenuItem";
            this.decreaseHeightToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control));
            this.decreaseHeightToolStripMenuItem.Size = new System.Drawing.Size(364, 30);
            this.decreaseHeightToolStripMenuItem.Text = "Decrease Height";
            this.decreaseHeightToolStripMenuItem.Click += new System.EventHandler(this.decreaseHeightToolStripMenuItem_Click);
            // 
            // alignWithOnePixelToolStripMenuItem
            // 
            this.alignWithOnePixelToolStripMenuItem.CheckOnClick = true;
            this.alignWithOnePixelToolStripMenuItem.Name = "alignWithOnePixelToolStripMenuItem";
            this.alignWithOnePixelToolStripMenuItem.Size = new System.Drawing.Size(295, 30);
            this.alignWithOnePixelToolStripMenuItem.Text = "Align with one pixel";
            this.alignWithOnePixelToolStripMenuItem.Click += new System.EventHandler(this.alignWithOnePixelToolStripMenuItem_Click);
            // 
            // setIgnoredBorderSizeToolStripMenuItem
            // 
            this.setIgnoredBorderSizeToolStripMenuItem.Name = "setIgnoredBorderSizeToolStripMenuItem";
            this.setIgnoredBorderSizeToolStripMenuItem.Size = new System.Drawing.Size(295, 30);
            this.setIgnoredBorderSizeToolStripMenuItem.Text = "Set Ignored Border Size...";
            this.setIgnoredBorderSizeToolStripMenuItem.Click += new System.EventHandler(this.setIgnoredBorderSizeToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridLinesToolStripMenuItem,
            this.locateCutterFrameToolStripMenuItem,
            this.matchCharactersFromSpriteSetToolStripMenuItem,
            this.toolStripMenuItem6,
            this.zoomToolStripMenuItem1});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(61, 29);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // gridLinesToolStripMenuItem
            // 
            this.gridLinesToolStripMenuItem.Checked = true;
            this.gridLinesToolStripMenuItem.CheckOnClick = true;
            this.gridLinesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gridLinesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.darkToolStripMenuItem,
            this.softToolStripMenuItem,
            this.lightToolStripMenuItem,
            this.autoToolStripMenuItem});
            this.gridLinesToolStripMenuItem.Name = "gridLinesToolStripMenuItem";
            this.gridLinesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.gridLinesToolStripMenuItem.Size = new System.Drawing.Size(388, 30);
            this.gridLinesToolStripMenuItem.Text = "Grid Lines";
            this.gridLinesToolStripMenuItem.DropDownOpening += new System.EventHandler(this.gridLinesToolStripMenuItem_DropDownOpening);
            this.gridLinesToolStripMenuItem.Click += new System.EventHandler(this.gridLinesToolStripMenuItem_Click);
            // 
            // darkToolStripMenuItem
            // 
            this.darkToolStripMenuItem.Name = "darkToolStripMenuItem";
            this.darkToolStripMenuItem.Size = new System.Drawing.Size(135, 30);
            this.darkToolStripMenuItem.Text = "Dark";
            this.darkToolStripMenuItem.Click += new System.EventHandler(this.darkToolStripMenuItem_Click);
            // 
            // softToolStripMenuItem
            // 
            this.softToolStripMenuItem.Name = "softToolStripMenuItem";
            this.softToolStripMenuItem.Size = new System.Drawing.Size(135, 30);
            this.softToolStripMenuItem.Text = "Soft";
            this.softToolStripMenuItem.Click += new System.EventHandler(this.softToolStripMenuItem_Click);
            // 
            // lightToolStripMenuItem
            // 
            this.lightToolStripMenuItem.Name = "lightToolStripMenuItem";
            this.lightToolStripMenuItem.Size = new System.Drawing.Size(135, 30);
            this.lightToolStripMenuItem.Text = "Light";
            this.lightToolStripMenuItem.Click += new System.EventHandler(this.lightToolStripMenuItem_Click);
            // 
            // autoToolStripMenuItem
            // 
            this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            this.autoToolStripMenuItem.Size = new System.Drawing.Size(135, 30);
            this.autoToolStripMenuItem.Text = "Auto";
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
            // 
            // locateCutterFrameToolStripMenuItem
            // 
            this.locateCutterFrameToolStripMenuItem.Name = "locateCutterFrameToolStripMenuItem";
            this.locateCutterFrameToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.locateCutterFrameToolStripMenuItem.Size = new System.Drawing.Size(388, 30);
            this.locateCutterFrameToolStripMenuItem.Text = "&Scroll to Capture Frame";
            this.locateCutterFrameToolStripMenuItem.Click += new System.EventHandler(this.locateCutterFrameToolStripMenuItem_Click);
            // 
            // matchCharactersFromSpriteSetToolStripMenuItem
            // 
            this.matchCharactersFromSpriteSetToolStripMenuItem.CheckOnClick = true;
            this.matchCharactersFromSpriteSetToolStripMenuItem.Name = "matchCharactersFromSpriteSetToolStripMenuItem";
            this.matchCharactersFromSpriteSetToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.matchCharactersFromSpriteSetToolStripMenuItem.Size = new System.Drawing.Size(388, 30);
            this.matchCharactersFromSpriteSetToolStripMenuItem.Text = "&Match Characters from Sprite Set";
            this.matchCharactersFromSpriteSetToolStripMenuItem.Click += new System.EventHandler(this.matchCharactersFromSpriteSetToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(385, 6);
            // 
            // zoomToolStripMenuItem1
            // 
            this.zoomToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mZoom100,
            this.mZoom500,
            this.mZoom1000,
            this.mZoom2000,
            this.mZoom4000,
            this.toolStripMenuItem5,
            this.zoomToFitToolStripMenuItem1});
            this.zoomToolStripMenuItem1.Name = "zoomToolStripMenuItem1";
            this.zoomToolStripMenuItem1.Size = new System.Drawing.Size(388, 30);
            this.zoomToolStripMenuItem1.Text = "&Zoom";
            // 
            // mZoom100
            // 
            this.mZoom100.Name = "mZoom100";
            this.mZoom100.Size = new System.Drawing.Size(190, 30);
            this.mZoom100.Text = "100%";
            this.mZoom100.Click += new System.EventHandler(this.mZoom100_Click);
            // 
            // mZoom500
            // 
            this.mZoom500.Name = "mZoom500";
            this.mZoom500.Size = new System.Drawing.Size(190, 30);
            this.mZoom500.Text = "500%";
            this.mZoom500.Click += new System.EventHandler(this.mZoom500_Click);
            // 
            // mZoom1000
            // 
            this.mZoom1000.Name = "mZoom1000";
            this.mZoom1000.Size = new System.Drawing.Size(190, 30);
            this.mZoom1000.Text = "1000%";
            this.mZoom1000.Click += new System.EventHandler(this.mZoom1000_Click);
            // 
            // mZoom2000
            // 
            this.mZoom2000.Name = "mZoom2000";
            this.mZoom2000.Size = new System.Drawing.Size(190, 30);
            this.mZoom2000.Text = "2000%";
            this.mZoom2000.Click += new System.EventHandler(this.mZoom2000_Click);
            // 
            // mZoom4000
            // 
            this.mZoom4000.Name = "mZoom4000";
            this.mZoom4000.Size = new System.Drawing.Size(190, 30);
            this.mZoom4000.Text = "4000%";
            this.mZoom4000.Click += new System.EventHandler(this.mZoom4000_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(187, 6);
            // 
            // zoomToFitToolStripMenuItem1
            // 
            this.zoomToFitToolStripMenuItem1.Name = "zoomToFitToolStripMenuItem1";
            this.zoomToFitToolStripMenuItem1.Size = new System.Drawing.Size(190, 30);
            this.zoomToFitToolStripMenuItem1.Text = "Zoom to Fit";
            this.zoomToFitToolStripMenuItem1.Click += new System.EventHandler(this.zoomToFitToolStripMenuItem1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStatusLabel,
            this.tsPosition,
            this.tsZoom,
            this.labelBorderSize});
            this.statusStrip1.Location = new System.Drawing.Point(0, 838);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 14, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1636, 34);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsStatusLabel
            // 
            this.tsStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsStatusLabel.Name = "tsStatusLabel";
            this.tsStatusLabel.Size = new System.Drawing.Size(28, 29);
            this.tsStatusLabel.Text = "...";
            // 
            // tsPosition
            // 
            this.tsPosition.AutoSize = false;
            this.tsPosition.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsPosition.DoubleClickEnabled = true;
            this.tsPosition.Image = ((System.Drawing.Image)(resources.GetObject("tsPosition.Image")));
            this.tsPosition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsPosition.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsPosition.Name = "tsPosition";
            this.tsPosition.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsPosition.Size = new System.Drawing.Size(450, 29);
            this.tsPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsPosition.DoubleClick += new System.EventHandler(this.tsPosition_DoubleClick);
            // 
            // tsZoom
            // 
            this.tsZoom.AutoSize = false;
            this.tsZoom.DoubleClickEnabled = true;
            this.tsZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuZoom100,
            this.mnuZoom200,
            this.mnuZoom300,
            this.mnuZoom400,
            this.mnuZoom500,
            this.mnuZoom600,
            this.mnuZoom800,
            this.mnuZoom1000,
            this.mnuZoom1500,
            this.mnuZoom2000,
            this.mnuZoom4000,
            this.toolStripMenuItem2,
            this.setToFitToolStripMenuItem});
            this.tsZoom.Image = ((System.Drawing.Image)(resources.GetObject("tsZoom.Image")));
            this.tsZoom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsZoom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoom.Name = "tsZoom";
            this.tsZoom.Size = new System.Drawing.Size(120, 32);
            this.tsZoom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsZoom.ToolTipText = "Zoom";
            this.tsZoom.ButtonClick += new System.EventHandler(this.tsZoom_ButtonClick);
            this.tsZoom.ButtonDoubleClick += new System.EventHandler(this.tsZoom_ButtonDoubleClick);
            // 
            // mnuZoom100
            // 
            this.mnuZoom100.Name = "mnuZoom100";
            this.mnuZoom100.Size = new System.Drawing.Size(190, 30);
            this.mnuZoom100.Text = "100%";
            this.mnuZoom100.Click += new System.EventHandler(this.mnuZoom100_Click);
            // 
            // mnuZoom200
            // 
            this.mnuZoom200.Name = "mnuZoom200";
            this.mnuZoom200.Size = new System.Drawing.Size(190, 30);
            this.mnuZoom200.Text = "200%";
            this.mnuZoom200.Click += new System.EventHandler(this.mnuZoom200_Click);
            // 
            // mnuZoom300
            // 
            this.mnuZoom300.Name = "mnuZoom300";
            this.mnuZoom300.Size = new System.Drawing.Size(190, 30);
            this.mnuZoom300.Text = "300%";
            this.mnuZoom300.Click += new System.EventHandler(this.mnuZoom300_Click);
            // 
            // mnuZoom400
            // 
            this.mnuZoom400.Name = "mnuZoom400";
            this.mnuZoom400.Size = new System.Drawing.Size(190, 30);
            this.mnuZoom400.Text = "400%";
            this.mnuZoom400.Click += new System.EventHandler(this.mnuZoom400_Click);
            // 
            // mnuZoom500
            // 
            this.mnuZoom500.Name = "mnuZoom500";
            this.mnuZoom500.Size = new System.Drawing.Size(190, 30);
            this.mnuZoom500.Text = "500%";
            this.mnuZoom500.Click += new System.EventHandler(this.mnuZoom500_Click);
            // 
            // mnuZoom600
            // 
            this.mnuZoom600.Name = "mnuZoom600";
            this.mnuZoom600.Size = new System.Drawing.Size(190, 30);
            this.mnuZoom600.Text = "600%";
            this.mnuZoom600.Click += new System.EventHandler(this.mnuZoom600_Click);
            // 
            // mnuZoom800
            // 
            this.mnuZoom800.Name = "mnuZoom800";
            this.mnuZoom800.Size = new System.Drawing.Size(190, 30);
            this.mnuZoom800.Text = "800%";
            this.mnuZoom800.Click += new System.EventHandler(this.mnuZoom800_Click);
            // 
            // mnuZoom1000
            // 
            this.mnuZoom1000.Name = "mnuZoom1000";
            this.mnuZoom1000.Size = new System.Drawing.Size(190, 30);
            this.mnuZoom1000.Text = "1000%";
            this.mnuZoom1000.Click += new System.EventHandler(this.mnuZoom1000_Click);
            // 
            // mnuZoom1500
            // 
            this.mnuZoom1500.Name = "mnuZoom1500";
            this.mnuZoom1500.Size = new System.Drawing.Size(190, 30);
            this.mnuZoom1500.Text = "1500%";
            this.mnuZoom1500.Click += new System.EventHandler(this.mnuZoom1500_Click);
            // 
            // mnuZoom2000
            // 
            this.mnuZoom2000.Name = "mnuZoom2000";
            this.mnuZoom2000.Size = new System.Drawing.Size(190, 30);
            this.mnuZoom2000.Text = "2000%";
            this.mnuZoom2000.Click += new System.EventHandler(this.mnuZoom2000_Click);
            // 
            // mnuZoom4000
            // 
            this.mnuZoom4000.Name = "mnuZoom4000";
            this.mnuZoom4000.Size = new System.Drawing.Size(190, 30);
            this.mnuZoom4000.Text = "4000%";
            this.mnuZoom4000.Click += new System.EventHandler(this.mnuZoom4000_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(187, 6);
            // 
            // setToFitToolStripMenuItem
            // 
            this.setToFitToolStripMenuItem.Name = "setToFitToolStripMenuItem";
            this.setToFitToolStripMenuItem.Size = new System.Drawing.Size(190, 30);
            this.setToFitToolStripMenuItem.Text = "Zoom to Fit";
            this.setToFitToolStripMenuItem.Click += new System.EventHandler(this.setToFitToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 33);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlMain);
            this.splitContainer1.Panel1.Resize += new System.EventHandler(this.splitContainer1_Panel1_Resize);
            this.splitContainer1.Panel1MinSize = 300;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.stampedSprite1);
            this.splitContainer1.Panel2MinSize = 260;
            this.splitContainer1.Size = new System.Drawing.Size(1636, 805);
            this.splitContainer1.SplitterDistance = 1187;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 3;
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.pnlNoImage);
            this.pnlMain.Controls.Add(this.pictureBox1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1187, 805);
            this.pnlMain.TabIndex = 3;
            // 
            // pnlNoImage
            // 
            this.pnlNoImage.Controls.Add(this.label3);
            this.pnlNoImage.Controls.Add(this.lvRecentFiles);
            this.pnlNoImage.Controls.Add(this.label2);
            this.pnlNoImage.Controls.Add(this.btnOpenFromFile);
            this.pnlNoImage.Controls.Add(this.btnLoadFromClipboard);
            this.pnlNoImage.Controls.Add(this.label1);
            this.pnlNoImage.Location = new System.Drawing.Point(10, 11);
            this.pnlNoImage.Name = "pnlNoImage";
            this.pnlNoImage.Size = new System.Drawing.Size(812, 525);
            this.pnlNoImage.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(553, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Please open an emulator screenshot (best effect with 320x200 pixels images)";
            // 
            // lvRecentFiles
            // 
            this.lvRecentFiles.ContextMenuStrip = this.cmMRU;
            this.lvRecentFiles.FormattingEnabled = true;
            this.lvRecentFiles.ItemHeight = 20;
            this.lvRecentFiles.Location = new System.Drawing.Point(20, 195);
            this.lvRecentFiles.Name = "lvRecentFiles";
            this.lvRecentFiles.Size = new System.Drawing.Size(474, 244);
            this.lvRecentFiles.TabIndex = 4;
            this.lvRecentFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvRecentFiles_MouseDoubleClick);
            this.lvRecentFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvRecentFiles_MouseDown);
            // 
            // cmMRU
            // 
            this.cmMRU.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmMRU.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeFromListToolStripMenuItem});
            this.cmMRU.Name = "cmMRU";
            this.cmMRU.Size = new System.Drawing.Size(220, 34);
            this.cmMRU.Opening += new System.ComponentModel.CancelEventHandler(this.cmMRU_Opening);
            // 
            // removeFromListToolStripMenuItem
            // 
            this.removeFromListToolStripMenuItem.Name = "removeFromListToolStripMenuItem";
            this.removeFromListToolStripMenuItem.Size = new System.Drawing.Size(219, 30);
            this.removeFromListToolStripMenuItem.Text = "Remove from list";
            this.removeFromListToolStripMenuItem.Click += new System.EventHandler(this.removeFromListToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 171);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(226, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Recently Opened Screenshots";
            // 
            // btnOpenFromFile
            // 
            this.btnOpenFromFile.Location = new System.Drawing.Point(20, 102);
            this.btnOpenFromFile.Name = "btnOpenFromFile";
            this.btnOpenFromFile.Size = new System.Drawing.Size(254, 35);
            this.btnOpenFromFile.TabIndex = 2;
            this.btnOpenFromFile.Text = "Open from File";
            this.btnOpenFromFile.UseVisualStyleBackColor = true;
            this.btnOpenFromFile.Click += new System.EventHandler(this.btnOpenFromFile_Click);
            // 
            // btnLoadFromClipboard
            // 
            this.btnLoadFromClipboard.Location = new System.Drawing.Point(290, 102);
            this.btnLoadFromClipboard.Name = "btnLoadFromClipboard";
            this.btnLoadFromClipboard.Size = new System.Drawing.Size(204, 35);
            this.btnLoadFromClipboard.TabIndex = 1;
            this.btnLoadFromClipboard.Text = "Open from Clipboard";
            this.btnLoadFromClipboard.UseVisualStyleBackColor = true;
            this.btnLoadFromClipboard.Click += new System.EventHandler(this.btnLoadFromClipboard_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(16, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(374, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "No image is currently loaded";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.placeCutterFrameHereToolStripMenuItem,
            this.locateCutterFrameToolStripMenuItem1,
            this.registerPixelColorAsToolStripMenuItem,
            this.matchCharactersFromSpriteSetToolStripMenuItem1,
            this.toolStripMenuItem7,
            this.zoomToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(377, 160);
            // 
            // placeCutterFrameHereToolStripMenuItem
            // 
            this.placeCutterFrameHereToolStripMenuItem.Name = "placeCutterFrameHereToolStripMenuItem";
            this.placeCutterFrameHereToolStripMenuItem.Size = new System.Drawing.Size(376, 30);
            this.placeCutterFrameHereToolStripMenuItem.Text = "Move Capture Frame here";
            this.placeCutterFrameHereToolStripMenuItem.Click += new System.EventHandler(this.placeCutterFrameHereToolStripMenuItem_Click);
            // 
            // locateCutterFrameToolStripMenuItem1
            // 
            this.locateCutterFrameToolStripMenuItem1.Name = "locateCutterFrameToolStripMenuItem1";
            this.locateCutterFrameToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.locateCutterFrameToolStripMenuItem1.Size = new System.Drawing.Size(376, 30);
            this.locateCutterFrameToolStripMenuItem1.Text = "Scroll to Capture Frame";
            this.locateCutterFrameToolStripMenuItem1.Click += new System.EventHandler(this.locateCutterFrameToolStripMenuItem1_Click);
            // 
            // registerPixelColorAsToolStripMenuItem
            // 
            this.registerPixelColorAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backgroundColorToolStripMenuItem,
            this.multi1ColorToolStripMenuItem,
            this.multi2ColorToolStripMenuItem,
            this.characterColorToolStripMenuItem});
            this.registerPixelColorAsToolStripMenuItem.Name = "registerPixelColorAsToolStripMenuItem";
            this.registerPixelColorAsToolStripMenuItem.Size = new System.Drawing.Size(376, 30);
            this.registerPixelColorAsToolStripMenuItem.Text = "Map Pixel Color as";
            this.registerPixelColorAsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.registerPixelColorAsToolStripMenuItem_DropDownOpening);
            // 
            // backgroundColorToolStripMenuItem
            // 
            this.backgroundColorToolStripMenuItem.Name = "backgroundColorToolStripMenuItem";
            this.backgroundColorToolStripMenuItem.Size = new System.Drawing.Size(239, 30);
            this.backgroundColorToolStripMenuItem.Text = "Background Color";
            this.backgroundColorToolStripMenuItem.Click += new System.EventHandler(this.backgroundColorToolStripMenuItem_Click);
            // 
            // multi1ColorToolStripMenuItem
            // 
            this.multi1ColorToolStripMenuItem.Name = "multi1ColorToolStripMenuItem";
            this.multi1ColorToolStripMenuItem.Size = new System.Drawing.Size(239, 30);
            this.multi1ColorToolStripMenuItem.Text = "Multi1 Color";
            this.multi1ColorToolStripMenuItem.Click += new System.EventHandler(this.multi1ColorToolStripMenuItem_Click);
            // 
            // multi2ColorToolStripMenuItem
            // 
            this.multi2ColorToolStripMenuItem.Name = "multi2ColorToolStripMenuItem";
            this.multi2ColorToolStripMenuItem.Size = new System.Drawing.Size(239, 30);
            this.multi2ColorToolStripMenuItem.Text = "Multi2 Color";
            this.multi2ColorToolStripMenuItem.Click += new System.EventHandler(this.multi2ColorToolStripMenuItem_Click);
            // 
            // characterColorToolStripMenuItem
            // 
            this.characterColorToolStripMenuItem.Name = "characterColorToolStripMenuItem";
            this.characterColorToolStripMenuItem.Size = new System.Drawing.Size(239, 30);
            this.characterColorToolStripMenuItem.Text = "Character Color";
            this.characterColorToolStripMenuItem.Click += new System.EventHandler(this.characterColorToolStripMenuItem_Click);
            // 
            // matchCharactersFromSpriteSetToolStripMenuItem1
            // 
            this.matchCharactersFromSpriteSetToolStripMenuItem1.CheckOnClick = true;
            this.matchCharactersFromSpriteSetToolStripMenuItem1.Name = "matchCharactersFromSpriteSetToolStripMenuItem1";
            this.matchCharactersFromSpriteSetToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.matchCharactersFromSpriteSetToolStripMenuItem1.Size = new System.Drawing.Size(376, 30);
            this.matchCharactersFromSpriteSetToolStripMenuItem1.Text = "Match Characters from Sprite Set";
            this.matchCharactersFromSpriteSetToolStripMenuItem1.Click += new System.EventHandler(this.matchCharactersFromSpriteSetToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(373, 6);
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxZoom100,
            this.ctxZoom500,
            this.ctxZoom1000,
            this.ctxZoom2000,
            this.ctxZoom4000,
            this.toolStripMenuItem4,
            this.zoomToFitToolStripMenuItem});
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Size = new System.Drawing.Size(376, 30);
            this.zoomToolStripMenuItem.Text = "Zoom";
            // 
            // ctxZoom100
            // 
            this.ctxZoom100.Name = "ctxZoom100";
            this.ctxZoom100.Size = new System.Drawing.Size(190, 30);
            this.ctxZoom100.Text = "100%";
            this.ctxZoom100.Click += new System.EventHandler(this.ctxZoom100_Click);
            // 
            // ctxZoom500
            // 
            this.ctxZoom500.Name = "ctxZoom500";
            this.ctxZoom500.Size = new System.Drawing.Size(190, 30);
            this.ctxZoom500.Text = "500%";
            this.ctxZoom500.Click += new System.EventHandler(this.ctxZoom500_Click);
            // 
            // ctxZoom1000
            // 
            this.ctxZoom1000.Name = "ctxZoom1000";
            this.ctxZoom1000.Size = new System.Drawing.Size(190, 30);
            this.ctxZoom1000.Text = "1000%";
            this.ctxZoom1000.Click += new System.EventHandler(this.ctxZoom1000_Click);
            // 
            // ctxZoom2000
            // 
            this.ctxZoom2000.Name = "ctxZoom2000";
            this.ctxZoom2000.Size = new System.Drawing.Size(190, 30);
            this.ctxZoom2000.Text = "2000%";
            this.ctxZoom2000.Click += new System.EventHandler(this.ctxZoom2000_Click);
            // 
            // ctxZoom4000
            // 
            this.ctxZoom4000.Name = "ctxZoom4000";
            this.ctxZoom4000.Size = new System.Drawing.Size(190, 30);
            this.ctxZoom4000.Text = "4000%";
            this.ctxZoom4000.Click += new System.EventHandler(this.ctxZoom4000_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(187, 6);
            // 
            // zoomToFitToolStripMenuItem
            // 
            this.zoomToFitToolStripMenuItem.Name = "zoomToFitToolStripMenuItem";
            this.zoomToFitToolStripMenuItem.Size = new System.Drawing.Size(190, 30);
            this.zoomToFitToolStripMenuItem.Text = "Zoom to Fit";
            this.zoomToFitToolStripMenuItem.Click += new System.EventHandler(this.zoomToFitToolStripMenuItem_Click_1);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Image Files|*.bmp;*.jpg;*.jpeg;*.png;*.gif|All Files|*.*";
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Load Screenshot";
            // 
            // tmCheckClipboard
            // 
            this.tmCheckClipboard.Interval = 1000;
            this.tmCheckClipboard.Tick += new System.EventHandler(this.tmCheckClipboard_Tick);
            // 
            // ttPictureBox
            // 
            this.ttPictureBox.ToolTipTitle = "Matched Sprite";
            // 
            // labelBorderSize
            // 
            this.labelBorderSize.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.labelBorderSize.Name = "labelBorderSize";
            this.labelBorderSize.Size = new System.Drawing.Size(4, 29);
            this.labelBorderSize.Click += new System.EventHandler(this.labelBorderSize_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pictureBox1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.pictureBox1.Location = new System.Drawing.Point(2, 2);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1150, 578);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.ttPictureBox.SetToolTip(this.pictureBox1, "Picture box!");
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // stampedSprite1
            // 
            this.stampedSprite1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stampedSprite1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stampedSprite1.Location = new System.Drawing.Point(0, 0);
            this.stampedSprite1.Margin = new System.Windows.Forms.Padding(2);
            this.stampedSprite1.Name = "stampedSprite1";
            this.stampedSprite1.Size = new System.Drawing.Size(443, 805);
            this.stampedSprite1.TabIndex = 0;
            this.stampedSprite1.CutterSizeChanged += new System.EventHandler(this.stampedSprite1_CutterSizeChanged);
            this.stampedSprite1.SpriteCaptured += new System.EventHandler(this.stampedSprite1_SpriteCaptured);
            this.stampedSprite1.ColorsChanged += new System.EventHandler(this.stampedSprite1_ColorsChanged);
            // 
            // frmScreenshotEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1636, 872);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimizeBox = false;
            this.Name = "frmScreenshotEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Capture Sprite from Screenshot";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmScreenshotEditor_FormClosed);
            this.Load += new System.EventHandler(this.frmScreenshotEditor_Load);
            this.Shown += new System.EventHandler(this.frmScreenshotEditor_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlNoImage.ResumeLayout(false);
            this.pnlNoImage.PerformLayout();
            this.cmMRU.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
