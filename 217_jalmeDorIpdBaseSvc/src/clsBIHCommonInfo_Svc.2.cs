using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Base.Svc
{
    public partial class clsBIHCommonInfo_Svc
    {
        #region 申请单关联是否已全部停用
        /// <summary>
        /// 申请单(ar_common_apply)的关联(t_opr_attachrelation.attachid_vchr)是否已全部停用(status_int = 2)。
        /// </summary>
        /// <param name="p_intSysFrom">关联来源(sysfrom_int)；0 不限来源</param>
        /// <param name="p_strApplyID">申请单ID</param>
        /// <returns>0 全部已停用；大于0 未停用的关联数；小于0 出错</returns>
        public long m_lngIsStopAttachRelation(int p_intSysFrom, string p_strApplyID, string p_strHjalririaID)
        {
            long lngRes = -1;
            try
            {
                string strSql = @"select count(1)
                                    from t_opr_attachrelation
                                   where attachid_vchr = ?
                                     and status_int <> 2
                                     and hjalririaid_chr = ?";
                if (p_intSysFrom != 0)
                {
                    strSql += " and sysfrom_int = ?";
                }
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(p_intSysFrom != 0 ? 3 : 2, out objParams);
                objParams[0].Value = p_strApplyID;
                objParams[1].Value = p_strHjalririaID;
                if (p_intSysFrom != 0)
                {
                    objParams[2].Value = p_intSysFrom;
                }
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                objHRPSvc.Dispose();
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    lngRes = Convert.ToInt64(dtbResult.Rows[0][0]);
                }
                else
                {
                    lngRes = -1;
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion
    }
}
