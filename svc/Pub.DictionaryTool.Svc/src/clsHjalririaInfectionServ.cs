using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.DictionaryTool.Svc
{
    /// <summary>
    /// 医院感染诊断标准(Inf_clsHjalririaInfectionServ)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHjalririaInfectionServ : clsMiddleTierBase
    {
        /// <summary>
        /// 是否医院感染诊断标准管理员(hjalririainfectionmanager 中登记的员工)
        /// </summary>
        [AutoComplete]
        public bool m_blnIsManager(string p_strEmpId, string p_strHjalririaID)
        {
            bool blnRes = false;
            try
            {
                string strSql = @"select t.empid_chr
  from hjalririainfectionmanager t
 where t.empid_chr = ? and t.hjalririaid_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strEmpId;
                aprmParms[1].Value = p_strHjalririaID;
                DataTable dtbValue = null;
                long lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                blnRes = lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0;
            }
            catch (Exception objEx)
            {
                blnRes = false;
                new clsLogText().LogError(objEx);
            }
            return blnRes;
        }
    }
}
