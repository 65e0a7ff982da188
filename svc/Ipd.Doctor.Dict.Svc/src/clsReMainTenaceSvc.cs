using System;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    /// <summary>
    /// 基础数据初始化(227 frmHisChargeItemMaintenance)的保存: 执行界面拼好的住院医嘱参数语句(t_bse_bih_specordercate 的新增或修改)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsReMainTenaceSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 执行界面给出的语句
        /// </summary>
        [AutoComplete]
        public long m_lngDoExcute(IPrincipal p_objPrincipal, string strSQL, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(strSQL);
        }
    }
}
