//the interface of preview and print

using jalmeDor.Lis.Print.Tool.Gui;
using System.Data;
using System.Drawing;

namespace jalmeDor.Lis.Opr.Collect.Gui
{
    /// <summary>
    /// This is the interface of preview and print
    /// </summary>
    public interface infPrintRecord
    {
        /// <summary>
        /// Initialize the content of preview and print
        /// </summary>
        void m_mthInitPrintContent();

        /// <summary>
        /// Initialize the tool of preview and print
        /// </summary>
        /// <param name="p_objArg">tool argument</param>
        void m_mthInitPrintTool(object p_objArg);

        /// <summary>
        /// Dispose the tool of preview and print
        /// </summary>
        /// <param name="p_objArg">tool argument</param>
        void m_mthDisposePrintTools(object p_objArg);        
        
        /// <summary>
        /// Begin to print
        /// </summary>
        /// <param name="p_objPrintArg">PrintArg</param>
        void m_mthBeginPrint(object p_objPrintArg);        
        
        /// <summary>
        /// Print page
        /// </summary>
        /// <param name="p_objPrintArg">PrintArg</param>
        void m_mthPrintPage(object p_objPrintArg);        
        
        /// <summary>
        /// End print
        /// </summary>
        /// <param name="p_objPrintArg">PrintArg</param>
        void m_mthEndPrint(object p_objPrintArg);            

        /// <summary>
        /// Gets the size f.
        /// </summary>
        /// <param name="p_intPrintWidth">Width of the p_int print.</param>
        /// <param name="p_dtSample">The p_dt sample.</param>
        /// <param name="p_dtResult">The p_dt result.</param>
        /// <returns>System.Drawing.SizeF.</returns>
        SizeF m_SFGetPrintSize(int p_intPrintWidth, DataTable p_dtSample, DataTable p_dtResult);
    }
}
