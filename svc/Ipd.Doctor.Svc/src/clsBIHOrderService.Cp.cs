using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务: 临床路径生成节点医嘱(088 frmNodeOrderGenerate -> clsDcl_CpDomainControl.m_lngAddNewOrderByGroup)
    /// </summary>
    public partial class clsBIHOrderService
    {
        /// <summary>
        /// 把路径阶段选中的模板医嘱逐条存为病人医嘱(m_lngAddNewOrder), 并记下它们由哪条路径的哪个阶段生成(t_opr_cp_nodeordergene)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewOrderByGroupLCLJ(IPrincipal p_objPrincipal, out string[] p_strRecordIDArr, ArrayList p_RecordArr, string p_strRegisterId, string p_strCpId, int p_intNowNode, string p_strHjalririaID)
        {
            List<string> lstOrderID = new List<string>();
            long lngRes = 1;
            foreach (clsBIHOrder objOrder in p_RecordArr)
            {
                if (string.IsNullOrEmpty(objOrder.m_strRegisterID)) objOrder.m_strRegisterID = p_strRegisterId;
                string strOrderID;
                lngRes = m_lngAddNewOrder(p_objPrincipal, out strOrderID, objOrder, p_strHjalririaID);
                if (lngRes > 0)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_cp_nodeordergene (registerid_chr, hjalririaid_chr, cpid_vchr, cpnodeno_int, orderid_chr)
values (?, ?, ?, ?, ?)", p_strRegisterId, p_strHjalririaID, p_strCpId, p_intNowNode, strOrderID);
                }
                if (lngRes <= 0) break;
                lstOrderID.Add(strOrderID);
            }
            p_strRecordIDArr = lstOrderID.ToArray();
            return lngRes;
        }
    }
}
