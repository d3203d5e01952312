// Stand-in for the wrapper of the ActiveX DICOM viewer control, which draws the scan and can't be had
// here. It draws no image: it reads the file's slice count from the DICOM header and paints its state
// as text, so that a look at the window shows what the plug-in set.
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AxezDICOMax
{
    public class AxezDICOMX : Control, ISupportInitialize
    {
        private string _fileName;
        private int _slices = 1, _slice, _zoomPct = 100, _tool, _mosaicCols = 1, _mosaicRows = 1;
        private bool _showHeader, _bestFitZoom;

        public AxHost.State OcxState { get; set; }

        public bool DCMtoolbar { get; set; }

        /// <summary>
        /// Loads the file's slice count and shows its first slice.
        /// </summary>
        public string DCMfilename
        {
            get { return _fileName; }
            set { _fileName = value; _slices = ReadNumberOfFrames(value); _slice = 0; Invalidate(); }
        }

        public int DCMimageSlices
        {
            get { return _slices; }
        }

        /// <summary>
        /// The zero-based slice shown, kept within 0..DCMimageSlices-1.
        /// </summary>
        public int DCMslice
        {
            get { return _slice; }
            set { _slice = Math.Max(0, Math.Min(value, _slices - 1)); Invalidate(); }
        }

        public bool DCMshowHeader
        {
            get { return _showHeader; }
            set { _showHeader = value; Invalidate(); }
        }

        public int DCMmosaicCols
        {
            get { return _mosaicCols; }
            set { _mosaicCols = value; Invalidate(); }
        }

        public int DCMmosaicRows
        {
            get { return _mosaicRows; }
            set { _mosaicRows = value; Invalidate(); }
        }

        public bool DCMbestFitZoom
        {
            get { return _bestFitZoom; }
            set { _bestFitZoom = value; Invalidate(); }
        }

        public int DCMzoomPct
        {
            get { return _zoomPct; }
            set { _zoomPct = value; Invalidate(); }
        }

        public int DCMtool
        {
            get { return _tool; }
            set { _tool = value; Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = string.Format("{0}\nSlice {1} of {2}\nZoom: {3}\nTool: {4}\nMosaic: {5} x {6}\nHeader: {7}",
                _fileName, _slice + 1, _slices, _bestFitZoom ? "best fit" : _zoomPct + "%", _tool,
                _mosaicCols, _mosaicRows, _showHeader ? "shown" : "hidden");
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }

        /// <summary>
        /// Reads Number of Frames (0028,0008) from a little endian DICOM file, explicit or implicit VR;
        /// 1 when the tag is absent or the file is not DICOM.
        /// </summary>
        private static int ReadNumberOfFrames(string fileName)
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName), Encoding.ASCII))
                {
                    reader.BaseStream.Position = 128;
                    if (new string(reader.ReadChars(4)) != "DICM")
                        return 1;

                    bool explicitVR = true;
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        ushort group = reader.ReadUInt16(), element = reader.ReadUInt16();
                        if (group > 0x0028)
                            break;

                        uint length;
                        if (group == 0x0002 || explicitVR)
                        {
                            string vr = new string(reader.ReadChars(2));
                            if (Array.IndexOf(new[] { "OB", "OD", "OF", "OL", "OV", "OW", "SQ", "SV", "UC", "UN", "UR", "UT", "UV" }, vr) >= 0)
                            {
                                reader.ReadUInt16();
                                length = reader.ReadUInt32();
                            }
                            else
                                length = reader.ReadUInt16();
                        }
                        else
                            length = reader.ReadUInt32();

                        // An undefined length (a sequence) is not walked.
                        if (length == uint.MaxValue)
                            break;

                        string value = Encoding.ASCII.GetString(reader.ReadBytes((int)length)).Trim('\0', ' ');
                        if (group == 0x0002 && element == 0x0010)
                            explicitVR = value != "1.2.840.10008.1.2";
                        else if (group == 0x0028 && element == 0x0008)
                            return int.Parse(value);
                    }
                }
            }
            catch (Exception)
            {
            }
            return 1;
        }
    }
}
