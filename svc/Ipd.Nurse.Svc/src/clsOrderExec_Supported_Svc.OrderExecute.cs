using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 医嘱执行界面(233 frmOrderExecute / clsCtl_MaterialConfirm)打开时的读取
    /// </summary>
    public partial class clsOrderExec_Supported_Svc
    {
        /// <summary>
        /// 麻醉药品: 药品字典中标为麻醉药(isanaesthesia_chr = 'T')的药品ID, 以 ',' 相连(界面按药品ID查其中有无)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnesthesia(IPrincipal p_objPrincipal, out string p_strAnesthesia, string p_strHjalririaID)
        {
            p_strAnesthesia = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select medicineid_chr
  from t_bse_medicine
 where isanaesthesia_chr = 'T'
   and hjalririaid_chr = ?", out dtbResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<string> lstMedID = new List<string>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    lstMedID.Add(dr["medicineid_chr"].ToString().Trim());
                }
                p_strAnesthesia = string.Join(",", lstMedID.ToArray());
            }
            return lngRes;
        }
    }
}
