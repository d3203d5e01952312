// Example host: does the document management host's part for the DICOM plug-in and no more. It attaches
// the .dcm file named on the command line, shows its preview, and opens the viewer window on request.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MinoTia.DocumentManagement;
using MinoTia.DocumentManagement.Dicom;

namespace Example
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            // Exactly one argument, the .dcm path, is accepted; anything else exits with code 1.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: Example.exe <file.dcm>");
                return 1;
            }

            byte[] data;
            try
            {
                // The whole file is read into memory; any read failure is reported and exits with
                // 1 before the viewer is created.
                data = File.ReadAllBytes(args[0]);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Cannot read {0}: {1}", args[0], e.Message);
                return 1;
            }

            DMContext context = new DMContext();
            DicomDocumentViewer viewer = new DicomDocumentViewer();
            viewer.Initialize(null, null, context);
            IFile file = viewer.CreateFile(data, Path.GetFileName(args[0]));
            // The check uses the IFile overload, which tests show judges the file by its format
            // code rather than by its name or bytes.
            if (!viewer.CanHandleFile(file))
            {
                Console.Error.WriteLine("The DICOM viewer does not handle {0}.", args[0]);
                return 1;
            }
            viewer.Initialize(null, file, context);
            viewer.ViewerDiscarded += (sender, e) => Console.WriteLine("ViewerDiscarded: document changed = {0}", e.DocumentChanged);

            Form host = new Form { Text = viewer.DisplayName + " - " + file.Name, Icon = viewer.Icon, ClientSize = new Size(400, 400) };
            // Preview is read once; tests show each read points the same control at a new
            // temporary copy of the document.
            Control preview = viewer.Preview.Control;
            preview.Dock = DockStyle.Fill;
            Button open = new Button { Text = "Open", Dock = DockStyle.Top };
            open.Click += (sender, e) => viewer.Open();
            // The preview is added before the button because WinForms docks the last-added control
            // first: the Top button takes its strip and the Fill preview gets the rest.
            host.Controls.Add(preview);
            host.Controls.Add(open);
            // Run blocks until the window is closed, and the program then exits with 0.
            Application.Run(host);
            return 0;
        }
    }
}
