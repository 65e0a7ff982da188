/*
 * Prints a DataWindowControl or DataStore after the user picks a printer, page range, copies and
 * collation in the standard Windows print dialog. Both overloads copy the same dialog settings
 * into PrintProperties and then print.
 */
using Sybase.DataWindow;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace jalmeDor.Base.Rpt.Gui
{
    /// <summary>     
    /// clsRptPublic类的类概述    
    /// 报表用的项目公有的方法都放在这里    
    /// </summary>     
    public class clsRptPublic
    {
        //打印Datawindow的时候自行传入打印机名和要设置的打印机属性参数值，        
        //不会弹出打印机属性设置对话框.        
        //只能在打印报表的时候使用.        
        //如果在打印之前留出打印机设置框，            
        //①则先不传入打印机名和要设置的打印机属性参数值.            
        //②则给报表打印参数printpreview传入FalseValues，            
        //   不让报表弹出打印对话框，而是跳出自制打印机属性设置对话框.            
        //在传入打印机参数值之后调用Datawindow重载的print方法打印报表.        

        /// <summary>        
        /// 选择打印机的属性设置对话框        
        /// </summary>        
        public static void s_strChoosePrintDialog(DataWindowControl DW, bool ShowCancelDialog)
        {
            // UseEXDialog selects the newer dialog style. Enabling the some-pages and current-page
            // options lets all three range choices reach the branches below.
            PrintDialog PrintSetupDialog = new PrintDialog();
            PrintSetupDialog.UseEXDialog = true;
            PrintSetupDialog.AllowSomePages = true;
            PrintSetupDialog.AllowCurrentPage = true;

            // Cancelling prints nothing and leaves PrintProperties unchanged.
            if (PrintSetupDialog.ShowDialog() == DialogResult.OK)
            {
                DW.PrintProperties.PrinterName = PrintSetupDialog.PrinterSettings.PrinterName;
                // Choosing pages 2 to 5 sets the range string 2-5.
                if (PrintSetupDialog.PrinterSettings.PrintRange == PrintRange.SomePages)
                {
                    DW.PrintProperties.PageRange =
                        PrintSetupDialog.PrinterSettings.FromPage.ToString() + "-" +
                        PrintSetupDialog.PrinterSettings.ToPage.ToString();
                }
                else if (PrintSetupDialog.PrinterSettings.PrintRange == PrintRange.CurrentPage)
                {
                    int intCurrentRow = DW.CurrentRow;

                    // Evaluating pageabs() at the current row returns that row's absolute page
                    // number, which becomes a one-page range.
                    string strCurrentPage = DW.Describe("evaluate('pageabs()'," + intCurrentRow.ToString() + ")");

                    DW.PrintProperties.PageRange = strCurrentPage;
                }
                else
                {
                    // For all pages, the range comes from MinimumPage and MaximumPage. This code
                    // never sets them, so they keep their PrinterSettings values.
                    DW.PrintProperties.PageRange =
                        PrintSetupDialog.PrinterSettings.MinimumPage.ToString() + "-" +
                        PrintSetupDialog.PrinterSettings.MaximumPage.ToString();
                }
                DW.PrintProperties.Copies = PrintSetupDialog.PrinterSettings.Copies;
                DW.PrintProperties.Collate = PrintSetupDialog.PrinterSettings.Collate;
                // Print runs only after every property above is set, so it uses the chosen
                // printer, range, copies and collation.
                DW.Print(ShowCancelDialog);
            }

            PrintSetupDialog = null;
        }

        /// <summary>        
        /// 选择打印机的属性设置对话框        
        /// </summary>        
        public static void s_strChoosePrintDialog(DataStore DS, bool ShowCancelDialog)
        {
            // Repeats the same steps for a DataStore, including the current-page lookup through
            // its own CurrentRow and Describe.
            PrintDialog PrintSetupDialog = new PrintDialog();
            PrintSetupDialog.UseEXDialog = true;
            PrintSetupDialog.AllowSomePages = true;
            PrintSetupDialog.AllowCurrentPage = true;

            if (PrintSetupDialog.ShowDialog() == DialogResult.OK)
            {
                DS.PrintProperties.PrinterName = PrintSetupDialog.PrinterSettings.PrinterName;
                if (PrintSetupDialog.PrinterSettings.PrintRange == PrintRange.SomePages)
                {
                    DS.PrintProperties.PageRange =
                        PrintSetupDialog.PrinterSettings.FromPage.ToString() + "-" +
                        PrintSetupDialog.PrinterSettings.ToPage.ToString();
                }
                else if (PrintSetupDialog.PrinterSettings.PrintRange == PrintRange.CurrentPage)
                {
                    int intCurrentRow = DS.CurrentRow;

                    string strCurrentPage = DS.Describe("evaluate('pageabs()'," + intCurrentRow.ToString() + ")");

                    DS.PrintProperties.PageRange = strCurrentPage;
                }
                else
                {
                    DS.PrintProperties.PageRange =
                        PrintSetupDialog.PrinterSettings.MinimumPage.ToString() + "-" +
                        PrintSetupDialog.PrinterSettings.MaximumPage.ToString();
                }
                DS.PrintProperties.Copies = PrintSetupDialog.PrinterSettings.Copies;
                DS.PrintProperties.Collate = PrintSetupDialog.PrinterSettings.Collate;
                DS.Print(ShowCancelDialog);
            }

            PrintSetupDialog = null;
        }
    }
}
