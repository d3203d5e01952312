/*
 * Opens the plug-in's viewer window and drives it through its named toolbar items and its Exit
 * menu item. After each action it reads back the state of the AxezDICOMX control found inside the
 * window, which reports a slice count taken from the file's DICOM header. The slice tests expect
 * sample.dcm to hold three frames; the three-byte array is not DICOM, so the control reads one
 * slice. Dispose closes any window a test opened, and Open must run before Item or any of the
 * _viewer, _toolbar or _form fields are used.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxezDICOMax;
using MinoTia.DocumentManagement;
using MinoTia.DocumentManagement.Dicom;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and calls Dispose after it, so each test starts
    /// with its own plug-in and window.
    /// </summary>
    public class ViewerWindowTests : IDisposable
    {
        private readonly DicomDocumentViewer _plugin = new DicomDocumentViewer();
        private DicomViewerForm _form;
        private AxezDICOMX _viewer;
        private ToolStrip _toolbar;

        /// <summary>
        /// Initializes twice, first with no file so that CreateFile can be called, then with the
        /// created file, the same order the example host uses.
        /// </summary>
        private void Initialize(byte[] data)
        {
            DMContext context = new DMContext();
            _plugin.Initialize(null, null, context);
            _plugin.Initialize(null, _plugin.CreateFile(data, "scan.dcm"), context);
        }

        private void Open(byte[] data)
        {
            Initialize(data);
            _plugin.Open();
            // Last picks the most recently opened viewer window; this only works because tests
            // never run in parallel.
            _form = Application.OpenForms.OfType<DicomViewerForm>().Last();
            // Find searches nested controls as well; indexing [0] throws if no control has that
            // name.
            _viewer = (AxezDICOMX)_form.Controls.Find("_viewer", true)[0];
            _toolbar = (ToolStrip)_form.Controls.Find("_toolbar", true)[0];
        }

        private ToolStripItem Item(string name)
        {
            return _toolbar.Items[name];
        }

        /// <summary>
        /// Tests that only call Initialize leave _form null, so there is nothing to dispose.
        /// </summary>
        public void Dispose()
        {
            if (_form != null)
                _form.Dispose();
        }

        [Fact]
        public void OpenShowsTheDocumentInTheViewerWindow()
        {
            byte[] data = File.ReadAllBytes("sample.dcm");

            Open(data);

            Assert.True(_form.Visible);
            Assert.Equal("DICOM Viewer", _form.Text);
            // The control is given a file copy of the document, not the original path, so the test
            // compares the bytes of that copy.
            Assert.Equal(data, File.ReadAllBytes(_viewer.DCMfilename));
            // The ActiveX control's own toolbar is off because the window supplies its own
            // ToolStrip.
            Assert.False(_viewer.DCMtoolbar);
            Assert.Equal("Next Slice", Item("_tsbNextSlice").ToolTipText);
            ToolStripComboBox zoom = (ToolStripComboBox)Item("_tscbZoom");
            Assert.Equal(new object[] { "Best Fit", "50", "100", "150", "200" }, zoom.Items.Cast<object>());
            Assert.Equal(100, _viewer.DCMzoomPct);
            Assert.Equal(5, ((ToolStripComboBox)Item("_tscbTool")).Items.Count);
            // The default tool of 3 matches combo index 2, since the tool tests below show the
            // control getting the selected index plus one.
            Assert.Equal(3, _viewer.DCMtool);
        }

        [Fact]
        public void PreviewIsOneControlRepointedToANewCopyOfTheDocument()
        {
            byte[] data = File.ReadAllBytes("sample.dcm");
            Initialize(data);

            // Reading Preview twice must return the same control, pointed at a new copy of the
            // document, with the previous copy deleted.
            IPreviewControl first = _plugin.Preview;
            string firstFile = ((DicomViewerControl)first.Control).FileName;
            IPreviewControl second = _plugin.Preview;
            string secondFile = ((DicomViewerControl)second.Control).FileName;

            Assert.Same(first.Control, second.Control);
            Assert.NotEqual(firstFile, secondFile);
            Assert.False(File.Exists(firstFile));
            Assert.Equal(data, File.ReadAllBytes(secondFile));
            Assert.False(((AxezDICOMX)second.Control.Controls.Find("_viewer", true)[0]).DCMtoolbar);
        }

        [Fact]
        public void SliceButtonsStepThroughTheFramesAndStopAtTheEnds()
        {
            Open(File.ReadAllBytes("sample.dcm"));
            // On the first slice Previous is disabled; Mosaic is enabled because the file has more
            // than one slice.
            Assert.False(Item("_tsbPrevSlice").Enabled);
            Assert.True(Item("_tsbShowMosaic").Enabled);

            Item("_tsbNextSlice").PerformClick();
            Assert.Equal(1, _viewer.DCMslice);
            Assert.True(Item("_tsbPrevSlice").Enabled);
            Assert.True(Item("_tsbNextSlice").Enabled);

            Item("_tsbNextSlice").PerformClick();
            Assert.Equal(2, _viewer.DCMslice);
            // Slice index 2 is the third and last of the three, so Next is disabled.
            Assert.False(Item("_tsbNextSlice").Enabled);

            Item("_tsbPrevSlice").PerformClick();
            Assert.Equal(1, _viewer.DCMslice);
            Assert.True(Item("_tsbNextSlice").Enabled);
        }

        [Fact]
        public void ASingleSliceHasNoSteppingAndNoMosaic()
        {
            // Not DICOM, so the viewer reads one slice.
            Open(new byte[] { 1, 2, 3 });

            Assert.False(Item("_tsbNextSlice").Enabled);
            Assert.False(Item("_tsbPrevSlice").Enabled);
            // With one slice there is nothing to tile, so Mosaic is disabled too.
            Assert.False(Item("_tsbShowMosaic").Enabled);
        }

        [Fact]
        public void MosaicAndHeaderButtonsSwitchOnAndOff()
        {
            Open(File.ReadAllBytes("sample.dcm"));

            // Each click toggles: mosaic goes from 1 x 1 to 2 x 2 and back, and the header goes
            // from hidden to shown and back.
            Item("_tsbShowMosaic").PerformClick();
            Item("_tsbHeader").PerformClick();
            Assert.Equal(2, _viewer.DCMmosaicCols);
            Assert.Equal(2, _viewer.DCMmosaicRows);
            Assert.True(_viewer.DCMshowHeader);

            Item("_tsbShowMosaic").PerformClick();
            Item("_tsbHeader").PerformClick();
            Assert.Equal(1, _viewer.DCMmosaicCols);
            Assert.Equal(1, _viewer.DCMmosaicRows);
            Assert.False(_viewer.DCMshowHeader);
        }

        [Fact]
        public void ZoomAndToolChoicesReachTheViewer()
        {
            Open(File.ReadAllBytes("sample.dcm"));
            ToolStripComboBox zoom = (ToolStripComboBox)Item("_tscbZoom");
            ToolStripComboBox tool = (ToolStripComboBox)Item("_tscbTool");

            zoom.SelectedIndex = 0;
            Assert.True(_viewer.DCMbestFitZoom);
            // Index 3 is the entry "150", which turns best fit off and sets the zoom to 150
            // percent.
            zoom.SelectedIndex = 3;
            Assert.False(_viewer.DCMbestFitZoom);
            Assert.Equal(150, _viewer.DCMzoomPct);

            tool.SelectedIndex = 0;
            // Tool index 0 reaches the control as 1 and index 4 as 5.
            Assert.Equal(1, _viewer.DCMtool);
            tool.SelectedIndex = 4;
            Assert.Equal(5, _viewer.DCMtool);
        }

        [Fact]
        public void ExitClosesTheWindowDeletesItsCopyAndTellsTheHostTheDocumentIsUnchanged()
        {
            Open(File.ReadAllBytes("sample.dcm"));
            string fileName = _viewer.DCMfilename;
            ViewerDiscardedEventArgs discarded = null;
            // The handler keeps the event arguments so the test can check that the event fired and
            // what it reported.
            _plugin.ViewerDiscarded += (sender, e) => discarded = e;

            ((ToolStripMenuItem)_form.MainMenuStrip.Items["fileToolStripMenuItem"]).DropDownItems["exitToolStripMenuItem"].PerformClick();

            Assert.False(_form.Visible);
            // Exit must delete the window's copy of the document as well as hiding the window.
            Assert.False(File.Exists(fileName));
            Assert.NotNull(discarded);
            Assert.False(discarded.DocumentChanged);
        }
    }
}
