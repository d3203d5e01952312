using System;
using System.Windows.Forms;
using MinoTia.DocumentManagement.Dicom.Properties;

namespace MinoTia.DocumentManagement.Dicom
{
    public partial class DicomViewerForm : Form
    {
        private string _fileName;

        /// <summary>
        /// Initializes a new instance of the <see cref="DicomViewerForm"/>
        /// class with the specified DICOM file.
        /// </summary>
        /// <param name="fileName">The name of the file to display.</param>
        public DicomViewerForm(string fileName)
        {
            InitializeComponent();
            _fileName = fileName;
        }

        private void DicomViewerForm_Load(object sender, EventArgs e)
        {
            // Set the text for the new contruct strings
            Text = Resources.DicomViewerTitle;
            _tsbHeader.ToolTipText = Resources.ViewHeaderString;
            _tsbNextSlice.ToolTipText = Resources.NextSlice;
            _tsbPrevSlice.ToolTipText = Resources.PrevSlice;
            _tsbShowMosaic.ToolTipText = Resources.MosaicView;
            _tscbTool.ToolTipText = Resources.Tools;
            _tscbZoom.ToolTipText = Resources.Zoom;

            // Load the specified file, and disable the common viewer toolbar,
            // since we're adding our own.
            _viewer.DCMfilename = _fileName;
            _viewer.DCMtoolbar = false;
            // Must run after the file is set, because button states read that file's slice count.
            EnableDisableButtons();

            // Add items to the zoom combo box and select the third item.
            _tscbZoom.Items.Add(Resources.ZoomBestFitString);
            _tscbZoom.Items.Add("50");
            _tscbZoom.Items.Add("100");
            _tscbZoom.Items.Add("150");
            _tscbZoom.Items.Add("200");
            // Setting the index raises SelectedIndexChanged, so the viewer starts at 100 percent
            // zoom.
            _tscbZoom.SelectedIndex = 2;

            // add items to the tool options combo box and select the third
            // item.
            _tscbTool.Items.Add(Resources.ContrastTool);
            _tscbTool.Items.Add(Resources.AreaContrastTool);
            _tscbTool.Items.Add(Resources.MagnifierTool);
            _tscbTool.Items.Add(Resources.PanTool);
            _tscbTool.Items.Add(Resources.MeasureTool);
            // This also raises SelectedIndexChanged, so position 2 is applied as tool value 3.
            _tscbTool.SelectedIndex = 2;
        }

        private void _tsbPrevSlice_Click(object sender, EventArgs e)
        {
            _viewer.DCMslice--;
            // Recompute the buttons so they track the new slice position.
            EnableDisableButtons();
        }

        private void _tsbNextSlice_Click(object sender, EventArgs e)
        {
            _viewer.DCMslice++;
            EnableDisableButtons();
        }

        private void _tsbHeader_CheckedChanged(object sender, EventArgs e)
        {
            _viewer.DCMshowHeader = _tsbHeader.Checked;
        }

        private void EnableDisableButtons()
        {
            // Single-slice images get no slice stepping and no mosaic view.
            _tsbNextSlice.Enabled = _viewer.DCMimageSlices > 1 && _viewer.DCMslice < _viewer.DCMimageSlices - 1;
            _tsbPrevSlice.Enabled = _viewer.DCMimageSlices > 1 && _viewer.DCMslice > 0;
            _tsbShowMosaic.Enabled = _viewer.DCMimageSlices > 1;
        }

        private void _tsbShowMosaic_CheckedChanged(object sender, EventArgs e)
        {
            // Checked shows a 2x2 grid; unchecked returns to a single 1x1 pane.
            _viewer.DCMmosaicCols = _tsbShowMosaic.Checked ? 2 : 1;
            _viewer.DCMmosaicRows = _tsbShowMosaic.Checked ? 2 : 1;
        }

        private void _tscbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            string item = (string)_tscbZoom.SelectedItem;
            // Best fit is recognised by its localized text, so it must match the string used to
            // fill the list.
            _viewer.DCMbestFitZoom = item == Resources.ZoomBestFitString;

            if (_viewer.DCMbestFitZoom)
                return;

            int zoom = 100;
            // TryParse writes 0 on failure, overwriting the 100 above, and the check below
            // restores 100. For example, "150" gives 150.
            int.TryParse(item, out zoom);
            if (zoom == 0)
                zoom = 100;

            _viewer.DCMzoomPct = zoom;
        }

        private void _tscbTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tool values are one-based: list position 0 gives 1 and position 4 gives 5, so item
            // order must follow the viewer's tool numbering.
            _viewer.DCMtool = _tscbTool.SelectedIndex + 1;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
