using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 医嘱及其计费项目的修改(228 Inf_clsBIHORDERCHARGEDService): 医嘱录入右键的 改下嘱时间、改停嘱时间、改领量、改附加次数、改说明,
    /// 病人的费用限额
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsBIHORDERCHARGEDService : clsMiddleTierBase
    {
        /// <summary>
        /// 住院登记的费用限额(t_opr_bih_register.limitrate_mny)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateLIMITRATE(IPrincipal p_objPrincipal, clsBIHPatientInfo objPatient, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_register set limitrate_mny = ? where registerid_chr = ? and hjalririaid_chr = ?",
                objPatient.m_dblLIMITRATE_MNY, objPatient.m_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 改医嘱的附加次数
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrderATTACHTIMES(IPrincipal p_objPrincipal, clsBIHOrder[] m_arrOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID)
        {
            return s_lngUpdateEach(m_arrOrder, "update t_opr_bih_order set attachtimes_int = ? where orderid_chr = ? and hjalririaid_chr = ?",
                o => new object[] { o.m_intATTACHTIMES_INT, o.m_strOrderID, p_strHjalririaID });
        }

        /// <summary>
        /// 改医嘱的领量及其主收费项目的数量
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrderAmount(IPrincipal p_objPrincipal, clsBIHOrder[] m_arrOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID)
        {
            long lngRes = s_lngUpdateEach(m_arrOrder, "update t_opr_bih_order set get_dec = ? where orderid_chr = ? and hjalririaid_chr = ?",
                o => new object[] { o.m_dmlGet, o.m_strOrderID, p_strHjalririaID });
            if (lngRes <= 0) return lngRes;
            return s_lngUpdateEach(m_arrOrder, "update t_opr_bih_orderchargedept set amount_dec = ? where orderid_chr = ? and hjalririaid_chr = ? and flag_int = 0",
                o => new object[] { o.m_dmlGet, o.m_strOrderID, p_strHjalririaID });
        }

        /// <summary>
        /// 改下嘱时间: 医嘱的开始与提交时间为所给的下嘱时间(m_dtPostdate)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrderBeginDate2(IPrincipal p_objPrincipal, clsBIHOrder[] m_arrOrder, string p_strHjalririaID, string p_strEmpID, string p_strEmpName)
        {
            return s_lngUpdateEach(m_arrOrder, "update t_opr_bih_order set startdate_dat = ?, postdate_dat = ? where orderid_chr = ? and hjalririaid_chr = ?",
                o => new object[] { o.m_dtPostdate, o.m_dtPostdate, o.m_strOrderID, p_strHjalririaID });
        }

        /// <summary>
        /// 改停嘱时间: 医嘱的结束时间为 m_dtFinishDate
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrderEndDate(IPrincipal p_objPrincipal, clsBIHOrder[] m_arrOrder, string p_strHjalririaID)
        {
            return s_lngUpdateEach(m_arrOrder, "update t_opr_bih_order set finishdate_dat = ? where orderid_chr = ? and hjalririaid_chr = ?",
                o => new object[] { o.m_dtFinishDate, o.m_strOrderID, p_strHjalririaID });
        }

        /// <summary>
        /// 改医嘱的说明
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrderREMARK_VCHR(IPrincipal p_objPrincipal, clsBIHOrder order, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set remark_vchr = ? where orderid_chr = ? and hjalririaid_chr = ?",
                order.m_strREMARK_VCHR, order.m_strOrderID, p_strHjalririaID);
        }

        /// <summary>
        /// 每条医嘱执行一次; 一条失败即返回, 无医嘱时为 -1
        /// </summary>
        private static long s_lngUpdateEach(clsBIHOrder[] p_objOrderArr, string p_strSql, Func<clsBIHOrder, object[]> p_fnValues)
        {
            long lngRes = -1;
            foreach (clsBIHOrder objOrder in p_objOrderArr ?? new clsBIHOrder[0])
            {
                lngRes = clsParameterSqlTool.s_lngExecute(p_strSql, p_fnValues(objOrder));
                if (lngRes <= 0) break;
            }
            return lngRes;
        }
    }
}
