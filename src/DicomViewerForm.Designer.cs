namespace MinoTia.DocumentManagement.Dicom {
    partial class DicomViewerForm {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DicomViewerForm));
            this._menu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._toolbar = new System.Windows.Forms.ToolStrip();
            this._tsbHeader = new System.Windows.Forms.ToolStripButton();
            this._tsbPrevSlice = new System.Windows.Forms.ToolStripButton();
            this._tsbNextSlice = new System.Windows.Forms.ToolStripButton();
            this._tsbShowMosaic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tscbZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tscbTool = new System.Windows.Forms.ToolStripComboBox();
            this._viewer = new AxezDICOMax.AxezDICOMX();
            this._menu.SuspendLayout();
            this._toolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._viewer)).BeginInit();
            this.SuspendLayout();
            // 
            // _menu
            // 
            this._menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this._menu.Location = new System.Drawing.Point(0, 0);
            this._menu.Name = "_menu";
            this._menu.Size = new System.Drawing.Size(782, 24);
            this._menu.TabIndex = 0;
            this._menu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // _toolbar
            // 
            this._toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsbHeader,
            this._tsbPrevSlice,
            this._tsbNextSlice,
            this._tsbShowMosaic,
            this.toolStripSeparator1,
            this._tscbZoom,
            this.toolStripSeparator2,
            this._tscbTool});
            this._toolbar.Location = new System.Drawing.Point(0, 24);
            this._toolbar.Name = "_toolbar";
            this._toolbar.Size = new System.Drawing.Size(782, 25);
            this._toolbar.TabIndex = 1;
            this._toolbar.Text = "toolStrip1";
            // 
            // _tsbHeader
            // 
            this._tsbHeader.CheckOnClick = true;
            this._tsbHeader.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbHeader.Image = global::MinoTia.DocumentManagement.Dicom.Properties.Resources.ShowHeader;
            this._tsbHeader.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbHeader.Name = "_tsbHeader";
            this._tsbHeader.Size = new System.Drawing.Size(23, 22);
            this._tsbHeader.Text = "Show Header";
            this._tsbHeader.CheckedChanged += new System.EventHandler(this._tsbHeader_CheckedChanged);
            // 
            // _tsbPrevSlice
            // 
            this._tsbPrevSlice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbPrevSlice.Image = global::MinoTia.DocumentManagement.Dicom.Properties.Resources.Backward;
            this._tsbPrevSlice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbPrevSlice.Name = "_tsbPrevSlice";
            this._tsbPrevSlice.Size = new System.Drawing.Size(23, 22);
            this._tsbPrevSlice.Text = "Prev Slice";
            this._tsbPrevSlice.Click += new System.EventHandler(this._tsbPrevSlice_Click);
            // 
            // _tsbNextSlice
            // 
            this._tsbNextSlice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbNextSlice.Image = global::MinoTia.DocumentManagement.Dicom.Properties.Resources.Forward;
            this._tsbNextSlice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbNextSlice.Name = "_tsbNextSlice";
            this._tsbNextSlice.Size = new System.Drawing.Size(23, 22);
            this._tsbNextSlice.Text = "Next Slice";
            this._tsbNextSlice.Click += new System.EventHandler(this._tsbNextSlice_Click);
            // 
            // _tsbShowMosaic
            // 
            this._tsbShowMosaic.CheckOnClick = true;
            this._tsbShowMosaic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._tsbShowMosaic.Image = global::MinoTia.DocumentManagement.Dicom.Properties.Resources._4window;
            this._tsbShowMosaic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsbShowMosaic.Name = "_tsbShowMosaic";
            this._tsbShowMosaic.Size = new System.Drawing.Size(23, 22);
            this._tsbShowMosaic.Text = "Mosaic View";
            this._tsbShowMosaic.CheckedChanged += new System.EventHandler(this._tsbShowMosaic_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // _tscbZoom
            // 
            this._tscbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._tscbZoom.Name = "_tscbZoom";
            this._tscbZoom.Size = new System.Drawing.Size(121, 25);
            this._tscbZoom.ToolTipText = "Zoom";
            this._tscbZoom.SelectedIndexChanged += new System.EventHandler(this._tscbZoom_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // _tscbTool
            // 
            this._tscbTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._tscbTool.Name = "_tscbTool";
            this._tscbTool.Size = new System.Drawing.Size(121, 25);
            this._tscbTool.SelectedIndexChanged += new System.EventHandler(this._tscbTool_SelectedIndexChanged);
            // 
            // _viewer
            // 
            this._viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._viewer.Location = new System.Drawing.Point(0, 49);
            this._viewer.Name = "_viewer";
            this._viewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_viewer.OcxState")));
            this._viewer.Size = new System.Drawing.Size(782, 592);
            this._viewer.TabIndex = 2;
            // 
            // DicomViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 641);
            this.Controls.Add(this._viewer);
            this.Controls.Add(this._toolbar);
            this.Controls.Add(this._menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this._menu;
            this.Name = "DicomViewerForm";
            this.Text = "DICOM Viewer";
            this.Load += new System.EventHandler(this.DicomViewerForm_Load);
            this._menu.ResumeLayout(false);
            this._menu.PerformLayout();
            this._toolbar.ResumeLayout(false);
            this._toolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._viewer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip _menu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStrip _toolbar;
        private AxezDICOMax.AxezDICOMX _viewer;
        private System.Windows.Forms.ToolStripButton _tsbHeader;
        private System.Windows.Forms.ToolStripButton _tsbPrevSlice;
        private System.Windows.Forms.ToolStripButton _tsbNextSlice;
        private System.Windows.Forms.ToolStripButton _tsbShowMosaic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox _tscbZoom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox _tscbTool;
    }
}
