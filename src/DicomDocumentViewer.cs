/*
 * Plugs DICOM files into the document-management host as a viewer. Initialize stores the file and
 * context, and Open, Preview, GetFile and CreateFile rely on them later, so it must run first.
 * CreateFile wraps raw bytes in an IFile tagged with format, MIME type, class code and a coded
 * type, and Clone reuses it. Open and Preview both write the document bytes to temporary .dcm
 * files, because the form and the control are given file names. Print and ShowPrintPreview do
 * nothing, while New and Sign throw.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;

namespace MinoTia.DocumentManagement.Dicom
{
	public class DicomDocumentViewer : IDocumentViewer, MinoTia.Plugins.IPlugin
    {
        #region IDocumentViewer Members
        /// <summary>
        /// Set only by Initialize; Open and Preview read _document.Data, so calling them before
        /// Initialize throws NullReferenceException.
        /// </summary>
        private IFile _document;
        private DMContext _context;
        /// <summary>
        /// Built lazily on the first Preview access and kept for the viewer's lifetime, so later
        /// accesses reuse one control.
        /// </summary>
        PreviewControlBase _previewControl;

        public bool AllowAttach
        {
            get { return true; }
        }

        public bool AllowNew
        {
            get { return false; }
        }

        public bool CanHandleFile(IFile file)
        {
            // Only FormatCode decides, compared case-sensitively; "DICOM" is the code CreateFile
            // writes, so files created here are recognised.
            if (file.FormatCode == "DICOM") return true;

            return false;
        }

        public bool CanHandleFile(string fileName, byte[] data)
        {
            // Raw names and bytes are never accepted, so this viewer only takes files already
            // tagged with the DICOM format code.
            return false;
        }

        public IFile CreateFile(byte[] data, string name)
        {
            IFile file = DocumentManagementUtility.CreateFile(_context,
                name,
                "DICOM",
                "application/dicom",
                data);

            file.ClassCode = "IMAGING";
            // Every created file gets this same fixed coded value, labelled LOINC and Diagnostic
            // Imaging Report, whatever its content.
            file.Properties["typeCode"] = new MinoTia.HL7.ITS.CV("18748-4", "2.16.840.1.113883.6.1", "LOINC", null, "Diagnostic Imaging Report", null);

            return file;
        }

        public IFile Clone(IFile file, string newName)
        {
            // Only the data and new name carry over; other properties of the source file are
            // replaced by CreateFile's fixed values.
            return CreateFile(file.Data, newName);
        }

        public string DisplayName
        {
            get { return Dicom.Properties.Resources.DicomDocumentString; }
        }

        private string _filterPattern = "*.dcm";
        public string FilterPattern
        {
            get { return _filterPattern; }
            set { _filterPattern = value; }
        }

        public IFile GetFile()
        {
            return _document;
        }

        public Icon GetIcon(IFile file)
        {
            return Dicom.Properties.Resources.DCM;
        }

        public Icon Icon
        {
            get { return Dicom.Properties.Resources.DCM; }
        }

        public void Initialize(ITemplate template, IFile file, DMContext data)
        {
            _document = file;
            _context = data;
        }

        public void New()
        {
            // AllowNew returns false, telling the host not to call this.
            throw new Exception("The method or operation is not implemented.");
        }

        public void Open()
        {
            // The viewer form reads from disk, so each call writes the bytes to a new GUID-named
            // file, deleted once the form is disposed.
            string fileName = Utilities.DocumentManagementUtility.CreateFile(Guid.NewGuid().ToString() + ".dcm", _document.Data);
            DicomViewerForm dvf = new DicomViewerForm(fileName);
            // For a form opened with Show, closing also disposes it, so the temporary file is
            // removed after the form closes.
            dvf.Disposed += delegate { File.Delete(fileName); };
            // The viewer never changes the document; the host only learns that it was closed.
            dvf.FormClosed += delegate { OnViewerDiscarded(false); };
            dvf.Show();
        }

        public IPreviewControl Preview
        {
            get
            {
                // A new file is written on every access, though the control is built once and
                // reused with its FileName repointed; the file it showed before is deleted.
                string fileName = Utilities.DocumentManagementUtility.CreateFile(Guid.NewGuid().ToString() + ".dcm", _document.Data);

                if (_previewControl == null)
                {
                    _previewControl = new PreviewControlBase(new DicomViewerControl(), 
                        null,
                        null); 
                }

                string previousFileName = ((DicomViewerControl)_previewControl.Control).FileName;
                ((DicomViewerControl)_previewControl.Control).FileName = fileName;
                // Each access deletes the file the control showed before; when the control has no
                // file name yet, nothing is deleted.
                if (!string.IsNullOrEmpty(previousFileName))
                    File.Delete(previousFileName);

                return _previewControl;
            }
        }

        public void Print(int copies)
        {
        }

        public void ShowPrintPreview()
        {
        }

        public bool Sign()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string TemplateFilterPattern
        {
            get { return string.Empty; }
        }

        public event ViewerDiscardedEventHandler ViewerDiscarded;
        #endregion

        public IDocumentViewerLite CreateNewDocumentViewerLite()
        {
            return null;
        }

        public string PluginName
        {
            get { return "DICOM"; }
        }

        private void OnViewerDiscarded(bool documentChanged)
        {
            // The null check means raising with no subscribers does nothing.
            if (ViewerDiscarded != null)
                ViewerDiscarded(this, new ViewerDiscardedEventArgs(documentChanged));
        }
	}
}
