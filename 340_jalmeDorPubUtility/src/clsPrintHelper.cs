/*
 * Gives printer information through a caller-supplied PrintDocument. It also declares winspool
 * calls for opening a printer, setting forms and choosing the default printer. The lookup methods
 * write the printer name into that document's settings before reading them, so each call also
 * changes which printer the document will use.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Security;

namespace jalmeDor.Pub.Utility
{
    public class clsPrintHelper
    {
        /// <summary>
        /// Shared by all lookups; its PrinterSettings keep the last printer name set here.
        /// </summary>
        private PrintDocument Document;
        private IntPtr hPrinter = IntPtr.Zero;
        public clsPrintHelper(PrintDocument _PrintDocument)
        {
            this.Document = _PrintDocument;
        }
        public List<string> GetAllPrinter()
        {
            List<string> PrinterNameList = new List<string>();
            // Names come straight from the installed-printer list, and that list is read again on
            // each call.
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                PrinterNameList.Add(PrinterSettings.InstalledPrinters[i]);
            }
            return PrinterNameList;
        }
        public PrinterSettings.PaperSizeCollection GetPrinterSupportPageSize(string PrinterName)
        {
            Document.PrinterSettings.PrinterName = PrinterName;
            return Document.PrinterSettings.PaperSizes;
        }
        public PageSettings GetPrinterDefaultPageSize(string PrinterName)
        {
            Document.PrinterSettings.PrinterName = PrinterName;
            return Document.PrinterSettings.DefaultPageSettings;

        }
        /// <summary>
        /// Opens the named printer with administer and use rights and queries its forms with an
        /// empty buffer. It then calls SetForm for the page's PaperName at level 1, closing the
        /// handle afterwards. Nothing happens if OpenPrinter fails.
        /// </summary>
        public void SetPrinterDefaultPage(string PrinterName, PaperSize Page)
        {
            long pcbNeeded, pcReturned;
            structPrinterDefaults pd = new structPrinterDefaults();
            pd.pDatatype = null;
            pd.pDevMode = IntPtr.Zero;
            // The two rights are OR'd: 0x4 | 0x8 gives 0xC.
            pd.DesiredAccess = PRINTER_ACCESS_ADMINISTER | PRINTER_ACCESS_USE;

            IntPtr phPrinter = IntPtr.Zero;
            IntPtr pForm = IntPtr.Zero;
            if (clsPrintHelper.OpenPrinter(PrinterName, out phPrinter, ref pd))
            {
                // With a zero-length buffer, EnumForms fills pcbNeeded with the size a full
                // listing would need.
                bool result = EnumForms(phPrinter, 1, pForm, 0, out pcbNeeded, out pcReturned);
                try
                {
                    FormInfo1 objForm = new FormInfo1();
                    bool r = SetForm(phPrinter, Page.PaperName, 1, ref objForm);
                }
                finally
                {
                    // The finally block releases the handle even if SetForm throws.
                    ClosePrinter(phPrinter);
                }
            }
        }

        #region "微软公开的API"

        private const int PRINTER_ACCESS_ADMINISTER = 0x00000004;
        private const int PRINTER_ACCESS_USE = 0x00000008;

        /// <summary>
        /// Unicode marshalling with ExactSpelling off lets the runtime bind to the wide-character
        /// export.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "OpenPrinter", SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurityAttribute()]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPTStr)] string printerName, out IntPtr phPrinter, ref structPrinterDefaults pd);
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurityAttribute()]
        public static extern bool ClosePrinter(IntPtr phPrinter);

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool EnumForms(IntPtr hPrinter, int Level, IntPtr pForm, int cbBuf, out long pcbNeeded, out long pcReturned);


        /// <summary>
        /// This import is bound to the ANSI export by exact name, unlike the Unicode imports around
        /// it.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "GetPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool GetPrinter(System.IntPtr hPrinter, int dwLevel, System.IntPtr pPrinter, int dwBuf, out int dwNeeded);

        [DllImport("winspool.Drv", EntryPoint = "SetForm", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = false, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall), System.Security.SuppressUnmanagedCodeSecurity]
        public static extern bool SetForm(System.IntPtr phPrinter, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string paperName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int level, ref FormInfo1 form);
        #endregion
        /// <summary>
        /// 指定默认打印机
        /// </summary>
        /// <param name="Name">打印机名称</param>
        /// <returns>成功/失败</returns>
        [DllImport("winspool.drv")]
        public static extern bool SetDefaultPrinter(string Name);
    }
}
