using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Base.Svc
{
    /// <summary>
    /// 麻醉病历窗体基类服务(Inf_clsAneViewBaseSvc): 关联模板的控件存于 gui_control (模板客户端按窗体读出)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAneViewBaseSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 窗体的关联控件换为所给的
        /// </summary>
        [AutoComplete]
        public long m_lngInsertCorrPate(string p_strFormName, clsCorrPateVO[] p_objCorrPateArr, string p_strHospitlid_chr)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from gui_control where form_id = ? and hjalririaid_chr = ?", p_strFormName, p_strHospitlid_chr);
            foreach (clsCorrPateVO objPlate in p_objCorrPateArr)
            {
                if (lngRes <= 0)
                {
                    break;
                }
                lngRes = clsParameterSqlTool.s_lngExecute("insert into gui_control (control_id, form_id, control_desc, order_no, hjalririaid_chr) values (?, ?, ?, ?, ?)",
                    objPlate.m_strCtlName, p_strFormName, objPlate.m_strCtlDescrible, objPlate.m_intOrder, p_strHospitlid_chr);
            }
            return lngRes;
        }
    }
}
