using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Report.Svc
{
    /// <summary>
    /// 体检报告定义的增、改、删(326 frmReportDefinition): t_pe_report. 报告项目(clsPEDefReportItem_VO)的增改删
    /// 没有界面调用, 未做.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsDefReportItem_Svc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddReportDef(clsPEReport_VO p_objVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_pe_report (reportid_chr, hjalririaid_chr, reportname_vchr, reportobj_vchr, status_int) values (?, ?, ?, ?, ?)",
                p_objVO.m_strReportID, p_strHjalririaID, p_objVO.m_strReportName, p_objVO.m_strReportObj, p_objVO.m_intStatus);
        }

        /// <summary>
        /// 按原编号修改(编号可改); 无此报告返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateData(string p_strID, clsPEReport_VO p_objVO, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_report set reportid_chr = ?, reportname_vchr = ?, reportobj_vchr = ?, status_int = ? where reportid_chr = ? and hjalririaid_chr = ?",
                out lngAffected, p_objVO.m_strReportID, p_objVO.m_strReportName, p_objVO.m_strReportObj, p_objVO.m_intStatus, p_strID, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        [AutoComplete]
        public long m_lngDelete(string p_strID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_report where reportid_chr = ? and hjalririaid_chr = ?", p_strID, p_strHjalririaID);
        }

        /// <summary>
        /// 报告项目的加入
        /// </summary>
        [AutoComplete]
        public long m_lngAddData(clsPEDefReportItem_VO p_objVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_pe_reportitem (reportid_chr, itemid_chr, hjalririaid_chr, itemcode_vchr, controlname_vchr, reporttype_int, note_vchr, status_int)
values (?, ?, ?, ?, ?, ?, ?, ?)", p_objVO.m_strReportID, p_objVO.m_strItemid, p_strHjalririaID, p_objVO.m_strItemcode, p_objVO.m_strControlName, p_objVO.m_intReporttype,
                p_objVO.m_strNote, p_objVO.m_intStatus);
        }
    }
}
