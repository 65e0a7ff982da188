using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.Template.Svc
{
    /// <summary>
    /// 模板查询(Inf_clsTemplateSvc): 窗体下可用模板的控件表 gui_control
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsTemplateSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取窗体(FormID 为窗体 Name)下可用模板的控件, 按 order_no 排序
        /// </summary>
        [AutoComplete]
        public long m_lngGetControlList(string p_strFormID, string p_strHjalririaID, out clsControl[] p_arrControl)
        {
            long lngRes = 0;
            p_arrControl = new clsControl[0];
            try
            {
                string strSql = @"select t.control_id, t.form_id, t.control_desc, t.order_no
  from gui_control t
 where t.form_id = ? and t.hjalririaid_chr = ?
 order by t.order_no, t.control_id";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strFormID;
                aprmParms[1].Value = p_strHjalririaID;
                DataTable dtbValue = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                if (lngRes > 0 && dtbValue != null)
                {
                    List<clsControl> lstControl = new List<clsControl>();
                    foreach (DataRow dr in dtbValue.Rows)
                    {
                        clsControl objControl = new clsControl();
                        objControl.m_strControlID = dr["control_id"].ToString().Trim();
                        objControl.m_strFormID = dr["form_id"].ToString().Trim();
                        objControl.m_strControlDesc = dr["control_desc"].ToString();
                        objControl.m_intOrderNo = dr["order_no"] == DBNull.Value ? 0 : Convert.ToInt32(dr["order_no"]);
                        lstControl.Add(objControl);
                    }
                    p_arrControl = lstControl.ToArray();
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }
}
