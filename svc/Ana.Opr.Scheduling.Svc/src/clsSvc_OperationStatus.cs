using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Scheduling.Svc
{
    /// <summary>
    /// 手术过程状态(016 clsDcl_OperationStatus): 状态字典 t_ana_opsstatusdict(启用 status_int, 大屏幕显示 isshowinscreen_int, 前景色),
    /// 手术申请当前的状态 t_ana_requisition.opsstatusid_chr; 手术按手术日期取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_OperationStatus_Query : clsMiddleTierBase
    {
        private const string c_strSelect = @"select r.anaesthesiaid_int, r.patientname_vchr, r.sex_vchr, r.age_vchr, r.inpatientid_chr, r.deptid_chr, d.deptname_vchr,
       r.roomid_chr, o.roomname_vchr, r.sequence_vchr, r.operationdate_dat, r.operationname_vchr, r.opsstatusid_chr, s.opsstatusdesc_vchr, s.forecolor_vchr
  from t_ana_requisition r
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_ana_oproom o on o.roomid_chr = r.roomid_chr and o.hjalririaid_chr = r.hjalririaid_chr
  left join t_ana_opsstatusdict s on s.opsstatusid_chr = r.opsstatusid_chr and s.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.operationdate_dat between ? and ? and r.status_int >= 0";

        private const string c_strOrder = " order by r.operationdate_dat, r.roomid_chr, r.sequence_vchr";

        /// <summary>
        /// 时间段内的手术及其状态; 科室、住院号、姓名为空时不限
        /// </summary>
        [AutoComplete]
        public long m_lngGetOperationStatus_All(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strDeptId, string p_strInpatientId, string p_strPatientName, out DataTable p_dtbResult,
            enmHjalriria p_emnHjalriria, string p_strHjalririaId)
        {
            List<object> lstValue = new List<object> { p_strHjalririaId, p_dtmStart, p_dtmEnd };
            string strSql = c_strSelect;
            if (!string.IsNullOrEmpty(p_strDeptId))
            {
                strSql += " and r.deptid_chr = ?";
                lstValue.Add(p_strDeptId);
            }
            if (!string.IsNullOrEmpty(p_strInpatientId))
            {
                strSql += " and r.inpatientid_chr = ?";
                lstValue.Add(p_strInpatientId);
            }
            if (!string.IsNullOrEmpty(p_strPatientName))
            {
                strSql += " and r.patientname_vchr like ?";
                lstValue.Add("%" + p_strPatientName + "%");
            }
            return clsParameterSqlTool.s_lngQuery(strSql + c_strOrder, out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 大屏幕的一页: 状态为大屏幕显示的手术, 自 p_intCurrentPageBeginIndex 起至多 p_intAPageMaxRowCount 行; 开始位置移到下一页(末页后回到 0)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOperationStatus_ShowInScreen(ref int p_intCurrentPageBeginIndex, int p_intAPageMaxRowCount, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult,
            enmHjalriria p_emnHjalriria, string p_strHjalririaId)
        {
            DataTable dtbAll;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strSelect + " and s.isshowinscreen_int = 1 and s.status_int = 1" + c_strOrder, out dtbAll, p_strHjalririaId, p_dtmStart, p_dtmEnd);
            p_dtbResult = dtbAll.Clone();
            if (lngRes <= 0)
            {
                return lngRes;
            }
            if (p_intCurrentPageBeginIndex < 0 || p_intCurrentPageBeginIndex >= dtbAll.Rows.Count)
            {
                p_intCurrentPageBeginIndex = 0;
            }
            int intEnd = Math.Min(dtbAll.Rows.Count, p_intCurrentPageBeginIndex + Math.Max(p_intAPageMaxRowCount, 1));
            for (int i = p_intCurrentPageBeginIndex; i < intEnd; i++)
            {
                p_dtbResult.ImportRow(dtbAll.Rows[i]);
            }
            p_intCurrentPageBeginIndex = intEnd >= dtbAll.Rows.Count ? 0 : intEnd;
            return lngRes;
        }

        /// <summary>
        /// 状态字典; p_blnValidOnly 时只取启用的
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpsStatusDict(out DataTable p_dtbResult, bool p_blnValidOnly, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select opsstatusid_chr, opsstatusdesc_vchr, status_int, isshowinscreen_int, forecolor_vchr from t_ana_opsstatusdict
 where hjalririaid_chr = ?" + (p_blnValidOnly ? " and status_int = 1" : string.Empty) + " order by opsstatusid_chr", out p_dtbResult, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngQueryDeptInfo(out DataTable p_dtResult, string p_strHjalririaId)
        {
            return new jalmeDor.Ana.Base.CommonInfo.Svc.clsDepartmentInfoSvc().m_lngGetAllDeptInfo(out p_dtResult, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 手术过程状态的登记与状态字典的维护
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_OperationStatus_Update : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSaveOpsStatus(string p_strAnaId, string p_strOpsStatusId, string p_strHjalririaId)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_ana_requisition set opsstatusid_chr = ? where anaesthesiaid_int = ? and hjalririaid_chr = ?",
                out lngAffected, p_strOpsStatusId, Convert.ToInt64(p_strAnaId), p_strHjalririaId);
            return lngRes > 0 ? lngAffected : lngRes;
        }

        [AutoComplete]
        public long m_lngAddOpsStatusDict(string p_strOpsStatusDesc, bool p_blnStatus, bool p_blnIsShowInScreen, string p_strForeColor, out string p_strOpsStatusId, string p_strHjalririaId)
        {
            p_strOpsStatusId = null;
            DataTable dtbNext;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nvl(max(to_number(opsstatusid_chr)), 0) + 1 as nextid from t_ana_opsstatusdict where hjalririaid_chr = ?", out dtbNext, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            string strID = Convert.ToInt64(dtbNext.Rows[0][0]).ToString().PadLeft(4, '0');
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ana_opsstatusdict (opsstatusid_chr, hjalririaid_chr, opsstatusdesc_vchr, status_int, isshowinscreen_int, forecolor_vchr)
values (?, ?, ?, ?, ?, ?)", strID, p_strHjalririaId, p_strOpsStatusDesc, p_blnStatus ? 1 : 0, p_blnIsShowInScreen ? 1 : 0, p_strForeColor);
            if (lngRes > 0)
            {
                p_strOpsStatusId = strID;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModifyOpsStatusDict(string p_strOpsStatusId, string p_strOpsStatusDesc, bool p_blnStatus, bool p_blnIsShowInScreen, string p_strForeColor, string p_strHjalririaId)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ana_opsstatusdict set opsstatusdesc_vchr = ?, status_int = ?, isshowinscreen_int = ?, forecolor_vchr = ?
 where opsstatusid_chr = ? and hjalririaid_chr = ?", out lngAffected, p_strOpsStatusDesc, p_blnStatus ? 1 : 0, p_blnIsShowInScreen ? 1 : 0, p_strForeColor, p_strOpsStatusId, p_strHjalririaId);
            return lngRes > 0 ? lngAffected : lngRes;
        }
    }
}
