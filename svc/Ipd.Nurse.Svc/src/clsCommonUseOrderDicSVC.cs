using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 护士站医嘱维护(233 Inf_clsCommonUseOrderDicSVC): 员工角色, 医嘱的审核与开立时间修正, 医嘱的执行记录
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCommonUseOrderDicSVC : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetRolesByID(IPrincipal p_objPrincipal, string strEmpID, out ArrayList arrRoles, string p_strHjalririaID)
        {
            arrRoles = new ArrayList();
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select roleid_chr from t_sys_emprolemap where empid_chr = ? and hjalririaid_chr = ? order by roleid_chr", out dt, strEmpID, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dt.Rows) arrRoles.Add(dr["roleid_chr"].ToString());
            }
            return lngRes;
        }

        /// <summary>
        /// 改所列医嘱的审核时间
        /// </summary>
        [AutoComplete]
        public long m_lngModifyCheckTime(IPrincipal p_objPrincipal, DateTime newTime, string strEmpID, string strEmpName, List<string> p_listOrders, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { newTime, p_strHjalririaID };
            lstValue.AddRange(p_listOrders.ConvertAll<object>(s => s));
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set assessorforexec_dat = ? where hjalririaid_chr = ? and orderid_chr in (" + clsNurseStationSql.s_strMarks(p_listOrders.Count) + ")", lstValue.ToArray());
        }

        /// <summary>
        /// 改所列医嘱的开立时间
        /// </summary>
        [AutoComplete]
        public long m_lngModifyCreateTime(IPrincipal p_objPrincipal, DateTime newTime, string strEmpID, string strEmpName, List<string> p_listOrders, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { newTime, p_strHjalririaID };
            lstValue.AddRange(p_listOrders.ConvertAll<object>(s => s));
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set createdate_dat = ? where hjalririaid_chr = ? and orderid_chr in (" + clsNurseStationSql.s_strMarks(p_listOrders.Count) + ")", lstValue.ToArray());
        }

        /// <summary>
        /// 所列医嘱的有效执行记录, 最近的在前; SecondMaxTime 为倒数第二次执行的时间(只执行过一次时不改)
        /// </summary>
        [AutoComplete]
        public long m_lngGetExecute(IPrincipal p_objPrincipal, List<string> lstOrderID, out DataTable dt, ref string SecondMaxTime, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(lstOrderID.ConvertAll<object>(s => s));
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select orderexecid_chr, orderid_chr, createdate_dat, creator_chr, executedate_vchr, nvl(isfirst_int, 0) as isfirst_int
  from t_opr_bih_orderexecute
 where hjalririaid_chr = ? and nvl(status_int, 1) = 1 and orderid_chr in (" + clsNurseStationSql.s_strMarks(lstOrderID.Count) + @")
 order by createdate_dat desc", out dt, lstValue.ToArray());
            if (lngRes > 0 && dt.Rows.Count > 1)
            {
                SecondMaxTime = Convert.ToDateTime(dt.Rows[1]["createdate_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return lngRes;
        }
    }

    public partial class clsDoctorAdviceSvc
    {
        /// <summary>
        /// 住院号的各次住院登记
        /// </summary>
        [AutoComplete]
        public long m_lngGetHistoryPatient(IPrincipal p_objPrincipal, string zyh, out DataTable m_dtHistoryPatient, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(clsNurseStationSql.c_strPatient + " and r.inpatientid_chr = ? order by r.inpatient_dat desc", out m_dtHistoryPatient, p_strHjalririaID, zyh);
        }

        /// <summary>
        /// 病人的医嘱及其计费项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderByRegisterid(IPrincipal p_objPrincipal, string registerid_chr, out DataTable m_dtChargeList, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.orderid_chr, o.name_vchr, o.executetype_int, o.status_int, o.recipeno_int, o.createdate_dat, o.doctor_vchr,
       c.seq_int, c.chargeitemid_chr, c.chargeitemname_chr, c.spec_vchr, c.unit_vchr, c.amount_dec, c.unitprice_dec, c.clacarea_chr
  from t_opr_bih_order o
  left join t_opr_bih_orderchargedept c on c.orderid_chr = o.orderid_chr and c.hjalririaid_chr = o.hjalririaid_chr
 where o.registerid_chr = ? and o.hjalririaid_chr = ?
 order by o.recipeno_int, o.orderid_chr, c.seq_int", out m_dtChargeList, registerid_chr, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的执行记录与医嘱(医嘱树)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTreeOrderTable(IPrincipal p_objPrincipal, string m_strRegisterID, out DataTable m_arrOrderExecTable, out DataTable m_arrTreeOrderTable, string p_strHjalririaID)
        {
            m_arrTreeOrderTable = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select e.orderexecid_chr, e.orderid_chr, e.createdate_dat, e.creator_chr, e.executedate_vchr
  from t_opr_bih_orderexecute e
  join t_opr_bih_order o on o.orderid_chr = e.orderid_chr and o.hjalririaid_chr = e.hjalririaid_chr
 where o.registerid_chr = ? and e.hjalririaid_chr = ? and nvl(e.status_int, 1) = 1
 order by e.createdate_dat", out m_arrOrderExecTable, m_strRegisterID, p_strHjalririaID);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select orderid_chr, parentid_chr, name_vchr, executetype_int, status_int, recipeno_int, createdate_dat, ordercateid_chr
  from t_opr_bih_order where registerid_chr = ? and hjalririaid_chr = ? order by recipeno_int, orderid_chr", out m_arrTreeOrderTable, m_strRegisterID, p_strHjalririaID);
            }
            return lngRes;
        }
    }
}
