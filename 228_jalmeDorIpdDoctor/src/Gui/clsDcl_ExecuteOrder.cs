/*
 * Looks up order-entry settings for the current m_strHJALRIRIAID_CHR by calling
 * m_lngGetSpChargeItemIDType on an Inf_clsBIHOrderService proxy, then reads one column from the
 * first row of the returned table. The three public methods repeat the same steps and differ only
 * in that column, so each call makes its own service request and they share no state. Each method
 * returns an empty string when the call reports no success or the table has no rows.
 */
using System.Data;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public class clsDcl_ExecuteOrder : clsDomainController_Base
    {
        #region 临嘱单项
        public string m_strGetTemOrderRecipefreqID()
        {
            // This empty table is replaced by the out argument of the service call, so only the
            // returned table is read.
            DataTable objSpChargeItemTypeDT = new DataTable();
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();

            long lngRes = objSvc.m_lngGetSpChargeItemIDType(objPrincipal, out objSpChargeItemTypeDT, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // A positive result counts as success; if it is zero or negative, or there are no
            // rows, the method falls through to the empty-string return.
            if (lngRes > 0 && objSpChargeItemTypeDT.Rows.Count > 0)
            {
                // Only the first row is used; a database null in the column becomes an empty
                // string through DBNull.ToString.
                return objSpChargeItemTypeDT.Rows[0]["FREQID_CHR"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Same lookup as the temporary-order frequency above, but it reads CONFREQID_CHR, the
        /// frequency for continuing orders.
        /// </summary>
        public string m_strGetConfreqID()
        {
            DataTable objSpChargeItemTypeDT = new DataTable();
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();

            long lngRes = objSvc.m_lngGetSpChargeItemIDType(objPrincipal, out objSpChargeItemTypeDT, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes > 0 && objSpChargeItemTypeDT.Rows.Count > 0)
            {
                //持续性医嘱
                return objSpChargeItemTypeDT.Rows[0]["CONFREQID_CHR"].ToString();
            }
            return "";
        }
        #endregion

        /// <summary>
        /// 获取药品类型(药品)
        /// </summary>
        /// <returns></returns>
        public  string m_strGetMedicineOrderTypeID()
        {
            DataTable objSpChargeItemTypeDT = new DataTable();
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();

            long lngRes = objSvc.m_lngGetSpChargeItemIDType(objPrincipal, out objSpChargeItemTypeDT, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes > 0 && objSpChargeItemTypeDT.Rows.Count > 0)
            {
                // Reads the medicine order category ID from the first row of the same settings
                // table.
                return objSpChargeItemTypeDT.Rows[0]["ORDERCATEID_MEDICINE_CHR"].ToString();
            }
            return "";
        }

    }
}
