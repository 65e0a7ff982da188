using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GDTraceCode.Svc;

namespace jalmeDor.Ins.SDJNYB.Svc
{
    /// <summary>
    /// 济南医保保存 (Inf_clsInsSDJNYBUpdate).
    /// </summary>
    public class clsInsSDJNYBUpdateSvc : clsSvc_GDTraceCodeBase
    {
        public clsInsSDJNYBUpdateSvc()
            : base()
        {
            this.strObjectName = "clsInsSDJNYBUpdateSvc";
        }

        /// <summary>
        /// 科室医保备案状态 (1 已上传, 0 未上传).
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDeptUploadFlag(string p_strDeptId, Int32 p_intUpload, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute(@"delete from t_ins_sdjnyb_deptupload where deptid_chr = ? and hjalririaid_chr = ?", p_strDeptId, p_strHjalririaID);
            if (lngRes < 0)
            {
                return lngRes;
            }
            return m_lngExecute(@"insert into t_ins_sdjnyb_deptupload (deptid_chr, hjalririaid_chr, uploadstatus_int) values (?, ?, ?)", p_strDeptId, p_strHjalririaID, p_intUpload);
        }
    }
}
