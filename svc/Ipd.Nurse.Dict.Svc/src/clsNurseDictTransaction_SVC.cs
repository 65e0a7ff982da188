using System;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// 护理子系统事务数据字典(232 Inf_clsNurseDictTransaction_SVC): 住院病人动态日报科室树(t_bse_bih_rptdeptconfig)的增改删
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsNurseDictTransaction_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// p_intUpdateFlags 0: 新增节点(节点号取自序列 seq_rptdeptconfig), 1: 按节点号改名称、级别、床位数与是否显示
        /// </summary>
        [AutoComplete]
        public long m_lngAddConfigDeptInfo(IPrincipal p_objPrincipal, clsConfigDeptInfo p_objConfigDeptInfo, int p_intUpdateFlags, string p_strHjalririaID)
        {
            clsConfigDeptInfo o = p_objConfigDeptInfo;
            if (p_intUpdateFlags == 1)
            {
                return clsParameterSqlTool.s_lngExecute(@"update t_bse_bih_rptdeptconfig
   set deptname_vchr = ?, level_int = ?, bednum_int = ?, visible_int = ?
 where seq_vchr = ?
   and hjalririaid_chr = ?", o.m_strDeptName, o.m_intLevel, o.m_intBedNum, o.m_intVisible, o.m_strSeq, p_strHjalririaID);
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_bse_bih_rptdeptconfig
  (hjalririaid_chr, seq_vchr, deptid_chr, deptname_vchr, parentid_vchr, level_int, bednum_int, visible_int, sysdept_int)
values (?, to_char(seq_rptdeptconfig.nextval), ?, ?, ?, ?, ?, ?, ?)", p_strHjalririaID, o.m_strDeptID, o.m_strDeptName, o.m_strParentDeptID,
                o.m_intLevel, o.m_intBedNum, o.m_intVisible, o.m_intSysDept);
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        [AutoComplete]
        public long m_lngDelConfigDeptInfo(IPrincipal p_objPrincipal, string p_strSeq, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_bse_bih_rptdeptconfig where seq_vchr = ? and hjalririaid_chr = ?", p_strSeq, p_strHjalririaID);
        }

        /// <summary>
        /// 高危因素类型的增、改、删: 交给 238 clsHISBeInHjalririaNoTransation_Svc
        /// </summary>
        [AutoComplete]
        public long m_lngSaveHighrisktype(IPrincipal p_objPrincipal, string p_strTypeInfor, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().m_lngSaveHighrisktype(p_objPrincipal, p_strTypeInfor, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngEditHighrisktype(IPrincipal p_objPrincipal, int p_intId, string p_strTypeInfor, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().m_lngEditHighrisktype(p_objPrincipal, p_intId, p_strTypeInfor, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteHighrisktype(IPrincipal p_objPrincipal, int p_intId, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().m_lngDeleteHighrisktype(p_objPrincipal, p_intId, p_strHjalririaID);
        }
    }
}
