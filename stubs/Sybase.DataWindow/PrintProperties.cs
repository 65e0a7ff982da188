// Stand-in for the print settings of a DataWindow in the Sybase DataWindow .NET library
// (Sybase.DataWindow.dll). The renderer that would print with them is not here; they are kept.
namespace Sybase.DataWindow
{
    public class PrintProperties
    {
        public enum PrintOrientation
        {
            Default = 0,
            Landscape = 1,
            Portrait = 2,
            LANDSCAPE = Landscape,
            PORTRAIT = Portrait
        }

        public bool Preview { get; set; }

        public int PreviewZoom { get; set; } = 100;

        public bool ShowPreviewRulers { get; set; }

        public string PrinterName { get; set; } = "";

        public PrintOrientation Orientation { get; set; }

        public string PageRange { get; set; } = "";

        public int PaperSize { get; set; }

        public int Copies { get; set; } = 1;

        public bool Collate { get; set; }

        public bool Prompt { get; set; }
    }
}
