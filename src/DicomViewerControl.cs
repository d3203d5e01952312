using System.Windows.Forms;

namespace MinoTia.DocumentManagement.Dicom
{
    public partial class DicomViewerControl : UserControl
    {
        /// <summary>
        /// Hides the control's built-in toolbar, so the panel shows only the scan.
        /// </summary>
        public DicomViewerControl()
        {
            InitializeComponent();
            _viewer.DCMtoolbar = false;
        }

        /// <summary>
        /// Gets or sets the filename for the DICOM image.
        /// </summary>
        public string FileName
        {
            get { return _viewer.DCMfilename; }
            set { _viewer.DCMfilename = value; }
        }
    }
}
