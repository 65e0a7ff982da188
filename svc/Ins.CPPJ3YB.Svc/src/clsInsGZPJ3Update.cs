using System;
using System.Collections;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.CPPJ3YB.Svc
{
    /// <summary>
    /// 东莞PJ3医保中间层更新(177 Ins.CPPJ3YB.Gui 的 Inf_clsInsGZPJ3Update): 本地医保登记 t_ins_register_pj3 的出院登记.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsGZPJ3Update : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsInsGZPJ3Update()
        {
        }

        /// <summary>
        /// 出院登记: 该住院登记、就医登记号的已登记(1)记录改为已出院(2); 没有这样的记录时失败(-1)
        /// </summary>
        [AutoComplete]
        public long m_lngEditOutHis(string p_strHjalririaID, string p_strJYDJH, string p_strRegisteId)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ins_register_pj3 set status_int = 2, outhis_dat = ?
                                                              where registerid_chr = ? and jydjh = ? and hjalririaid_chr = ? and status_int = 1",
                                                           out lngAffected, DateTime.Now, p_strRegisteId, p_strJYDJH, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }

        /// <summary>
        /// 医保登记记入本地(status_int 1 已登记): 就医登记号、医院编号、身份证
        /// </summary>
        [AutoComplete]
        public long m_lngAddRegister(string p_strHjalririaID, string p_strRegisterID, clsDGPJ3YBghdj_VO p_DGPJ3YBghdjVO)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ins_register_pj3 (registerid_chr, jydjh, hjalririaid_chr, yybh, gmsfhm, status_int, register_dat)
                                                      values (?, ?, ?, ?, ?, 1, ?)", p_strRegisterID, p_DGPJ3YBghdjVO.JYDJH, p_strHjalririaID,
                                                    p_DGPJ3YBghdjVO.YYBH, p_DGPJ3YBghdjVO.strPatientcardID, DateTime.Now);
        }

        /// <summary>
        /// 费用上传前置机
        /// </summary>
        [AutoComplete]
        public long m_lngUpLoadCharge(string strConnection, clsDGPJ3YBghdj_VO PJ3GHDJVP, ArrayList m_objChargeItemArr)
        {
            return clsInsGZPJ3Query.s_lngFrontMachine(strConnection);
        }

        /// <summary>
        /// 住院费用明细上传前置机
        /// </summary>
        [AutoComplete]
        public long m_lngChargeDetailUp(string strConnection, List<clsDGPJ3YBCharge_VO> listChargeVO)
        {
            return clsInsGZPJ3Query.s_lngFrontMachine(strConnection);
        }
    }
}
