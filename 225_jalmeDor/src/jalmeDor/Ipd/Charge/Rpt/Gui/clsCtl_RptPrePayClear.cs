/*
 * Fills a report of prepaid amounts settled between two dates. It writes the date range into the
 * header, loads the rows returned by the domain object straight into the caller's
 * DataWindowControl, and adds one empty row when nothing matches.
 */
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using Sybase.DataWindow;

using jalmeDor.Base.Gui;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    internal class clsCtl_RptPrePayClear : clsController_Base
    {
        private frmRptPrePayClear m_objViewer;
        private clsDcl_RptPrePayClear m_objDomain;
        private string hospname = "";
        /// <summary>
        /// 医院名
        /// </summary>
        public string HjalririaName
        {
            get { return hospname; }
            set { hospname = value; }
        }
        public clsCtl_RptPrePayClear()
        {

            m_objDomain = new clsDcl_RptPrePayClear();
            // The hospital name is read from global settings but is not used by the report method.
            hospname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmRptPrePayClear)frmMDI_Child_Base_in;
        }


        /// <summary>
        /// 结算预存金额报表
        /// </summary>
        public void m_mthRptPrePayClear(string BeginDate, string EndDate, DataWindowControl dwRep)
        {
            // The header is set before the lookup, so the date range shows even when the lookup
            // fails.
            dwRep.Modify("t_date.text = '" + BeginDate + " ~ " + EndDate + "'");

            DataTable dt;
            long lngRes = m_objDomain.m_lngRptPrePayClear(BeginDate, EndDate,out dt);
            // When the lookup returns 0 or less, the control keeps its earlier rows.
            if (lngRes > 0)
            {
                dwRep.SetRedrawOff();
                dwRep.Retrieve(dt);
                
                // With no matching data a blank row is inserted, so the report always shows at
                // least one row.
                if (dwRep.RowCount == 0)
                {
                    dwRep.InsertRow(0);
                }
                dwRep.SetRedrawOn();
            }
        }
    }
}
