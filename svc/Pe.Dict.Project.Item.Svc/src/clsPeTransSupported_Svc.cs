using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Dict.Project.Item.Svc
{
    /// <summary>
    /// 体检项目的查询支持(326 frmFormula 的检验项目列表): 检验项目 t_bse_lis_check_item
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPeTransSupported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 类型检查结果表: 全部检验项目 (check_item_id_chr, check_item_name_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableCheckList(ref DataTable p_dtCheckList, string p_strHjalririaID)
        {
            long lngRes = 0;
            try
            {
                string strSql = @"select check_item_id_chr, check_item_name_vchr
  from t_bse_lis_check_item
 where hjalririaid_chr = ?
 order by check_item_id_chr";
                DataTable dtbResult = null;
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                aprmParms[0].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, aprmParms);
                if (lngRes > 0 && dtbResult != null)
                {
                    p_dtCheckList = dtbResult;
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
