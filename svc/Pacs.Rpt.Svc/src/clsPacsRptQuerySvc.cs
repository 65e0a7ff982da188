using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Pacs.Rpt.Svc
{
    /// <summary>
    /// PACS 统计(320 clsCtl_PacsReport)的查询: 科室的医生、科室、检查部位取登记服务(Pacs.Opr.Register.Svc)的, 另加全部部位与界面拼好的统计语句
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsPacsRptQuerySvc : jalmeDor.Pacs.Opr.Register.Svc.clsPACS_QuerySvc
    {
        /// <summary>
        /// 全部检查部位(不分申请类别)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckPart(out DataTable p_dtbCheckPart, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select partname, partid, typeid, pycode_vchr, assistcode_chr from ar_apply_partlist where hjalririaid_chr = ? and deleted = 0 order by partid",
                out p_dtbCheckPart, p_strHjalririaID);
        }

        /// <summary>
        /// 界面按统计条件拼成的语句(? 参数依次为 p_lstParam)
        /// </summary>
        [AutoComplete]
        public long m_lngGetData(string p_strSql, List<object> p_lstParam, out DataTable p_dtValue)
        {
            return clsParameterSqlTool.s_lngQuery(p_strSql, out p_dtValue, (p_lstParam ?? new List<object>()).ToArray());
        }
    }
}
