namespace MinoTia.DocumentManagement.Dicom {
    partial class DicomViewerControl {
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

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DicomViewerControl));
            this._viewer = new AxezDICOMax.AxezDICOMX();
            ((System.ComponentModel.ISupportInitialize)(this._viewer)).BeginInit();
            this.SuspendLayout();
            // 
            // _viewer
            // 
            this._viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._viewer.Location = new System.Drawing.Point(0, 0);
            this._viewer.Name = "_viewer";
            this._viewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("_viewer.OcxState")));
            this._viewer.Size = new System.Drawing.Size(150, 150);
            this._viewer.TabIndex = 0;
            // 
            // DicomViewerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._viewer);
            this.Name = "DicomViewerControl";
            ((System.ComponentModel.ISupportInitialize)(this._viewer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxezDICOMax.AxezDICOMX _viewer;
    }
}
