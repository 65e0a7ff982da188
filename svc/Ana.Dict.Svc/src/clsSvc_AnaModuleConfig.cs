using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Base.CommonInfo.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 模块配置查询(012 clsDcl_AnaModuleConfig): 全部模块(不论状态), 上级在前; 交给 Ana.Base.CommonInfo.Svc 的模块树
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_AnaModuleConfig_Query : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetAllModuleInfo(out clsAnaModuleInfo[] p_objAnaModuleInfoArr, string p_strHjalririaId)
        {
            List<clsAnaModuleInfo> lstTree = null;
            long lngRes = new clsSystemInfoSvc().m_lngGetAllModuleInfo(ref lstTree, p_strHjalririaId);
            List<clsAnaModuleInfo> lstAll = new List<clsAnaModuleInfo>();
            s_mthFlatten(lstTree, lstAll);
            p_objAnaModuleInfoArr = lstAll.ToArray();
            return lngRes;
        }

        private static void s_mthFlatten(List<clsAnaModuleInfo> p_lstModule, List<clsAnaModuleInfo> p_lstAll)
        {
            for (int i = 0; p_lstModule != null && i < p_lstModule.Count; i++)
            {
                p_lstAll.Add(p_lstModule[i]);
                s_mthFlatten(p_lstModule[i].m_lstChildModule, p_lstAll);
            }
        }
    }

    /// <summary>
    /// 模块配置维护(012 clsDcl_AnaModuleConfig): 新增取最大模块号加1; 还有子模块的模块不删
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_AnaModuleConfig_Update : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddModuleInfo(clsAnaModuleInfo p_objAnaModuleInfo, out int p_intModuleID, string p_strHjalririaId)
        {
            clsSystemModifySvc objSvc = new clsSystemModifySvc();
            long lngRes = objSvc.m_lngGetMaxModuleID(out p_intModuleID, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            p_objAnaModuleInfo.m_intModuleID = ++p_intModuleID;
            return objSvc.m_lngAddModuleInfo(p_objAnaModuleInfo, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngUpdateModuleInfo(clsAnaModuleInfo p_objAnaModuleInfo, string p_strHjalririaId)
        {
            return new clsSystemModifySvc().m_lngModifyModuleInfo(p_objAnaModuleInfo, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDeleteModuleInfo(int p_intModuleID, out string p_strMessage, string p_strHjalririaId)
        {
            p_strMessage = string.Empty;
            DataTable dtbChild;
            long lngRes = clsParameterSqlTool.s_lngQuery("select moduleid_int from t_ana_module where parentid_int = ? and hjalririaid_chr = ?", out dtbChild, p_intModuleID, p_strHjalririaId);
            if (lngRes > 0 && dtbChild.Rows.Count > 0)
            {
                p_strMessage = "该模块下还有子模块，不能删除。";
                return 0;
            }
            return lngRes > 0 ? new clsSystemModifySvc().m_lngDeleteModule(p_intModuleID, p_strHjalririaId) : lngRes;
        }
    }
}
