// Stand-in for the document management host's plug-in API. The host that loads the plug-in can't be
// had here; this holds only the members that the plug-in and the example call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MinoTia.Plugins
{
    public interface IPlugin
    {
        string PluginName { get; }
    }
}

namespace MinoTia.HL7.ITS
{
    /// <summary>
    /// A coded value: a code from a code system, with its display name.
    /// </summary>
    public class CV
    {
        public CV(string code, string codeSystem, string codeSystemName, string codeSystemVersion, string displayName, string originalText)
        {
            Code = code;
            CodeSystem = codeSystem;
            CodeSystemName = codeSystemName;
            CodeSystemVersion = codeSystemVersion;
            DisplayName = displayName;
            OriginalText = originalText;
        }

        public string Code { get; private set; }
        public string CodeSystem { get; private set; }
        public string CodeSystemName { get; private set; }
        public string CodeSystemVersion { get; private set; }
        public string DisplayName { get; private set; }
        public string OriginalText { get; private set; }
    }
}

namespace MinoTia.DocumentManagement
{
    public interface IFile
    {
        string Name { get; }
        string FormatCode { get; }
        string MimeType { get; }
        string ClassCode { get; set; }
        byte[] Data { get; }
        IDictionary<string, object> Properties { get; }
    }

    public interface ITemplate
    {
    }

    public interface IDocumentViewerLite
    {
    }

    public interface IPreviewControl
    {
        Control Control { get; }
    }

    /// <summary>
    /// The context that the host hands to a viewer, and under which it stores new files.
    /// </summary>
    public class DMContext
    {
    }

    public class ViewerDiscardedEventArgs : EventArgs
    {
        public ViewerDiscardedEventArgs(bool documentChanged)
        {
            DocumentChanged = documentChanged;
        }

        public bool DocumentChanged { get; private set; }
    }

    public delegate void ViewerDiscardedEventHandler(object sender, ViewerDiscardedEventArgs e);

    public interface IDocumentViewer
    {
        bool AllowAttach { get; }
        bool AllowNew { get; }
        bool CanHandleFile(IFile file);
        bool CanHandleFile(string fileName, byte[] data);
        IFile CreateFile(byte[] data, string name);
        IFile Clone(IFile file, string newName);
        string DisplayName { get; }
        string FilterPattern { get; set; }
        IFile GetFile();
        Icon GetIcon(IFile file);
        Icon Icon { get; }
        void Initialize(ITemplate template, IFile file, DMContext data);
        void New();
        void Open();
        IPreviewControl Preview { get; }
        void Print(int copies);
        void ShowPrintPreview();
        bool Sign();
        string TemplateFilterPattern { get; }
        event ViewerDiscardedEventHandler ViewerDiscarded;
    }

    /// <summary>
    /// Hands the host a viewer's preview control; the host's toolbar and menu for it are not kept here.
    /// </summary>
    public class PreviewControlBase : IPreviewControl
    {
        public PreviewControlBase(Control control, object toolbar, object menu)
        {
            Control = control;
        }

        public Control Control { get; private set; }
    }

    public static class DocumentManagementUtility
    {
        /// <summary>
        /// Creates a document file under the context, with the given name, format, MIME type and bytes.
        /// </summary>
        public static IFile CreateFile(DMContext context, string name, string formatCode, string mimeType, byte[] data)
        {
            return new DocumentFile(name, formatCode, mimeType, data);
        }

        private class DocumentFile : IFile
        {
            private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

            public DocumentFile(string name, string formatCode, string mimeType, byte[] data)
            {
                Name = name;
                FormatCode = formatCode;
                MimeType = mimeType;
                Data = data;
            }

            public string Name { get; private set; }
            public string FormatCode { get; private set; }
            public string MimeType { get; private set; }
            public string ClassCode { get; set; }
            public byte[] Data { get; private set; }
            public IDictionary<string, object> Properties { get { return _properties; } }
        }
    }
}

namespace MinoTia.DocumentManagement.Utilities
{
    public static class DocumentManagementUtility
    {
        /// <summary>
        /// Writes the bytes to a file of that name in the temp folder and returns its full path.
        /// </summary>
        public static string CreateFile(string fileName, byte[] data)
        {
            string path = Path.Combine(Path.GetTempPath(), fileName);
            File.WriteAllBytes(path, data);
            return path;
        }
    }
}
