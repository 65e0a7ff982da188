/*
 * Declares the contract for an anaesthesia record print tool. An init method takes an anaesthesia
 * record, patient base info and a Graphics, and a separate method starts printing. The trend
 * record control that draws the chart and the record content are both read-write properties, so a
 * caller can swap either one after construction.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.Print.Tool
{
    /// <summary>
    /// [功能概述]:麻醉记录单打印工具接口；
    /// </summary>
    public interface IAneRecordPrintTool
    {
        /// <summary>
        /// [功能描述]:初始化打印工具方法
        /// </summary>
        void m_mthToInitPrintTool(jalmeDor.Ana.ValueObject.clsAnaesthesiaRecord p_objCollect,jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO p_objPatient,Graphics g);

        /// <summary>
        /// [功能描述]:开始打印方法。
        /// </summary>
        void m_mthStartPrint_this();

        /// <summary>
        /// [功能描述]: 麻醉记录单控件。
        /// </summary>
        jalmeDor.Ana.Control.Trend.IRecordControl m_ctlAneRecord
        {
            get;
            set;
        }

        /// <summary>
        /// [功能描述]: 麻醉记录对象;
        /// </summary>
        clsAnaesthesiaRecord m_objRecordContent
        {
            get;
            set;
        }
    }
}
