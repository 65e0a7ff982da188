using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.AssistantTool.Svc
{
    /// <summary>
    /// 作废记录查询的表单: 表单维护中设为 "需要作废查询" 的表单 (t_aid_emr_form.deactivestate_int = 1)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInactiveViewService : clsMiddleTierBase
    {
        private const string c_strFormSql = @"select formid_int, formnamespace_vchr, formname_vchr, formdesc_vchr, dllname_vchr, opraclassname_vchr,
       opramethodname_vchr, formstate_int
  from t_aid_emr_form
 where hjalririaid_chr = ? and deactivestate_int = 1 ";

        [AutoComplete]
        public long m_lngGetOneView(string p_strHjalririaID, string p_strFormNamespace, string p_strFormTypeName, out clsInactiveFormInfo_VO p_objView)
        {
            List<clsInactiveFormInfo_VO> lstView = new List<clsInactiveFormInfo_VO>();
            long lngRes = s_lngGetViews(c_strFormSql + "and formnamespace_vchr = ? and formname_vchr = ?", lstView, p_strHjalririaID, p_strFormNamespace, p_strFormTypeName);
            p_objView = lstView.Count > 0 ? lstView[0] : null;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetAllView(string p_strHjalririaID, out clsInactiveFormInfo_VO[] p_objViewArr)
        {
            List<clsInactiveFormInfo_VO> lstView = new List<clsInactiveFormInfo_VO>();
            long lngRes = s_lngGetViews(c_strFormSql + "order by formid_int", lstView, p_strHjalririaID);
            p_objViewArr = lstView.ToArray();
            return lngRes;
        }

        private static long s_lngGetViews(string p_strSql, List<clsInactiveFormInfo_VO> p_lstView, params object[] p_objValues)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue, p_objValues);
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsInactiveFormInfo_VO objView = new clsInactiveFormInfo_VO();
                objView.m_StrFormId = dr["formid_int"].ToString();
                objView.m_StrFormType = dr["formnamespace_vchr"].ToString() + "." + dr["formname_vchr"].ToString();
                objView.m_StrFormName = dr["formdesc_vchr"].ToString();
                objView.m_StrDll = dr["dllname_vchr"].ToString();
                objView.m_StrFormOperaClass = dr["opraclassname_vchr"].ToString();
                objView.m_StrFormOperation = dr["opramethodname_vchr"].ToString();
                objView.m_StrFromState = dr["formstate_int"].ToString();
                p_lstView.Add(objView);
            }
            return lngRes;
        }
    }
}
