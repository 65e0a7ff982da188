using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Record.Svc
{
    /// <summary>
    /// 医嘱执行单打印记录(234 Inf_clsReportOperateSvc): 打印过的执行记上最后打印时间(t_opr_bih_orderexecute.printdate_dat);
    /// 执行单的 "新增医嘱" 只取未打印过的执行
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsReportOperateSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 所打印执行单各行(列 orderexecid_chr)的执行
        /// </summary>
        [AutoComplete]
        public long UpdateBihOrderExecPrintDate(IPrincipal p_objPrincipal, DataTable p_dtbRecord, string p_strHjalririaID)
        {
            List<string> lstExecID = new List<string>();
            if (p_dtbRecord != null && p_dtbRecord.Columns.Contains("orderexecid_chr"))
            {
                foreach (DataRow dr in p_dtbRecord.Rows)
                {
                    lstExecID.Add(dr["orderexecid_chr"].ToString().Trim());
                }
            }
            return s_lngSetPrintDate(lstExecID, p_strHjalririaID);
        }

        /// <summary>
        /// 所打印执行单明细的执行
        /// </summary>
        [AutoComplete]
        public long UpdateBihOrderExecPrintDate(IPrincipal p_objPrincipal, clsPrintDetailVO[] p_objPrintDetailVOArr, string p_strHjalririaID)
        {
            List<string> lstExecID = new List<string>();
            foreach (clsPrintDetailVO objDetail in p_objPrintDetailVOArr ?? new clsPrintDetailVO[0])
            {
                lstExecID.Add(objDetail.m_strOrderExecID);
            }
            return s_lngSetPrintDate(lstExecID, p_strHjalririaID);
        }

        internal static long s_lngSetPrintDate(List<string> p_lstExecID, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (string strExecID in new HashSet<string>(p_lstExecID))
            {
                if (string.IsNullOrEmpty(strExecID)) continue;
                lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_bih_orderexecute set printdate_dat = sysdate where orderexecid_chr = ? and hjalririaid_chr = ?", strExecID, p_strHjalririaID);
                if (lngRes < 0) break;
            }
            return lngRes;
        }
    }
}
