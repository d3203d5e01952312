/*
 * Checks the part of DicomDocumentViewer that the host sees without opening a window: how it names
 * itself, what tags CreateFile gives a new file, which files CanHandleFile accepts, and what Clone
 * carries over. Each test builds its own viewer, in most cases through Initialized, so no state
 * passes from one test to another. The assembly attribute makes all test classes run one at a
 * time, and ViewerWindowTests depends on that when it takes the last open DicomViewerForm.
 */
using MinoTia.DocumentManagement;
using MinoTia.DocumentManagement.Dicom;
using MinoTia.HL7.ITS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class DocumentViewerTests
    {
        /// <summary>
        /// Gives a viewer initialized with a fresh context and no file, the state CreateFile is
        /// called in throughout these tests.
        /// </summary>
        private static DicomDocumentViewer Initialized()
        {
            DicomDocumentViewer viewer = new DicomDocumentViewer();
            viewer.Initialize(null, null, new DMContext());
            return viewer;
        }

        [Fact]
        public void IdentifiesItselfToTheHost()
        {
            // The identity members are read on a viewer that was never initialized, so the test
            // expects them to be set at construction.
            DicomDocumentViewer viewer = new DicomDocumentViewer();

            Assert.Equal("DICOM", viewer.PluginName);
            Assert.Equal("DICOM Document", viewer.DisplayName);
            Assert.NotNull(viewer.Icon);
            Assert.Equal("*.dcm", viewer.FilterPattern);
            Assert.True(viewer.AllowAttach);
            Assert.False(viewer.AllowNew);
        }

        [Fact]
        public void AttachedBytesBecomeADiagnosticImagingReport()
        {
            // These three bytes are not a DICOM file, so the test also shows that CreateFile tags
            // the file without looking at its content.
            byte[] data = { 1, 2, 3 };

            IFile file = Initialized().CreateFile(data, "scan.dcm");

            Assert.Equal("scan.dcm", file.Name);
            Assert.Equal("DICOM", file.FormatCode);
            Assert.Equal("application/dicom", file.MimeType);
            Assert.Equal("IMAGING", file.ClassCode);
            // Same, not Equal: the file must hold the caller's array itself, not a copy of it.
            Assert.Same(data, file.Data);
            // The cast fails unless the typeCode property holds a CV; the test expects LOINC code
            // 18748-4.
            CV typeCode = Assert.IsType<CV>(file.Properties["typeCode"]);
            Assert.Equal("18748-4", typeCode.Code);
            Assert.Equal("LOINC", typeCode.CodeSystemName);
            Assert.Equal("Diagnostic Imaging Report", typeCode.DisplayName);
        }

        [Fact]
        public void RecognizesOnlyFilesWithTheDicomFormatCode()
        {
            DicomDocumentViewer viewer = Initialized();
            byte[] data = { 1, 2, 3 };

            Assert.True(viewer.CanHandleFile(viewer.CreateFile(data, "scan.dcm")));
            Assert.False(viewer.CanHandleFile(DocumentManagementUtility.CreateFile(new DMContext(), "scan.pdf", "PDF", "application/pdf", data)));
            // The name-and-bytes overload returns false even for a .dcm name, while a PDF-format
            // file is also refused, so acceptance comes only from the file's format code.
            Assert.False(viewer.CanHandleFile("scan.dcm", data));
        }

        [Fact]
        public void CloneKeepsTheDataUnderTheNewNameWithTheTagsOfANewFile()
        {
            DicomDocumentViewer viewer = Initialized();
            IFile original = viewer.CreateFile(new byte[] { 1, 2, 3 }, "scan.dcm");
            // The original's class code is changed to OTHER before cloning, so that the IMAGING
            // asserted on the clone can only come from fresh tags.
            original.ClassCode = "OTHER";

            IFile clone = viewer.Clone(original, "copy.dcm");

            Assert.Equal("copy.dcm", clone.Name);
            // The clone shares the original's byte array; only the name and the tags are new.
            Assert.Same(original.Data, clone.Data);
            Assert.Equal("DICOM", clone.FormatCode);
            Assert.Equal("IMAGING", clone.ClassCode);
            Assert.Equal("18748-4", ((CV)clone.Properties["typeCode"]).Code);
        }
    }
}
