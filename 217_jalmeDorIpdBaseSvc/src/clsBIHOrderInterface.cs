using System;
using System.Collections;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 住院医嘱对外接口中间件(216 Inf_clsBIHOrderInterface, [ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsBIHOrderInterface")]):
    /// 医嘱录入 frmBIHOrderInput 装入时调用的系统参数查询, 未执行医嘱的检查与按开始时间重排序号; 病区医嘱一览表(234)的医嘱类别检索
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBIHOrderInterface : clsMiddleTierBase
    {
        /// <summary>
        /// 取系统参数值(多个参数编码，返回 parmcode_chr, parmvalue_vchr 表)
        /// </summary>
        [AutoComplete]
        public long LoadThePARMVALUE(IPrincipal p_objPrincipal, ArrayList PARMCODE_CHR, out DataTable m_dtPARMVALUE_VCHR, string p_strHjalririaID)
        {
            m_dtPARMVALUE_VCHR = new DataTable();
            long lngRes = -1;
            try
            {
                int intCount = PARMCODE_CHR == null ? 0 : PARMCODE_CHR.Count;
                string strIn = "";
                for (int i = 0; i < intCount; i++)
                {
                    strIn += (i == 0 ? "?" : ", ?");
                }
                if (intCount == 0) strIn = "null";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(intCount + 1, out aprmParms);
                for (int i = 0; i < intCount; i++)
                {
                    aprmParms[i].Value = PARMCODE_CHR[i].ToString();
                }
                aprmParms[intCount].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(@"select parmcode_chr, parmvalue_vchr
  from t_bse_sysparm
 where parmcode_chr in (" + strIn + @")
   and hjalririaid_chr = ?", ref m_dtPARMVALUE_VCHR, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取一个系统参数的值; 没有该参数时为空
        /// </summary>
        [AutoComplete]
        public long LoadThePARMVALUE(IPrincipal p_objPrincipal, string PARMCODE_CHR, out string m_strPARMVALUE_VCHR, string p_strHjalririaID)
        {
            DataTable dt;
            long lngRes = LoadThePARMVALUE(p_objPrincipal, new ArrayList { PARMCODE_CHR }, out dt, p_strHjalririaID);
            m_strPARMVALUE_VCHR = lngRes > 0 && dt.Rows.Count > 0 ? dt.Rows[0]["parmvalue_vchr"].ToString() : "";
            return lngRes;
        }

        /// <summary>
        /// 医嘱类别检索(病区医嘱一览表的医嘱类别框): 与住院公共查询的同名方法相同
        /// </summary>
        [AutoComplete]
        public long m_lngGetAidOrderCate(IPrincipal p_objPrincipal, string p_strText, out jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] p_objResultArr, string p_strHjalririaID)
        {
            return new clsCommonQuery().m_lngGetAidOrderCate(p_objPrincipal, p_strText, out p_objResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 病人未执行的医嘱(新开 0, 提交 1, 审核提交 5, 退回 7): 医嘱名称表与条数. 医嘱录入的停所有医嘱、术后/产后/转科医嘱前检查
        /// </summary>
        [AutoComplete]
        public long m_lngGetNotExecuteOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out int p_intCount, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select name_vchr, orderid_chr, status_int
  from t_opr_bih_order
 where registerid_chr = ? and hjalririaid_chr = ? and status_int in (0, 1, 5, 7)
 order by recipeno_int, orderid_chr", out p_dtbResult, p_strRegisterID, p_strHjalririaID);
            p_intCount = lngRes > 0 ? p_dtbResult.Rows.Count : 0;
            return lngRes;
        }

        /// <summary>
        /// 病人未停止的医嘱条数(出院、转科前检查): 未执行完的(新开 0, 提交 1, 审核提交 5, 退回 7)与执行中的长期医嘱(2)
        /// </summary>
        [AutoComplete]
        public long m_lngGetNotStopOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out int p_intCount, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) as ordercount
  from t_opr_bih_order
 where registerid_chr = ? and hjalririaid_chr = ?
   and (status_int in (0, 1, 5, 7) or (status_int = 2 and executetype_int = 1))", out dtbResult, p_strRegisterID, p_strHjalririaID);
            p_intCount = lngRes > 0 && dtbResult.Rows.Count > 0 ? Convert.ToInt32(dtbResult.Rows[0][0]) : 0;
            return lngRes;
        }

        /// <summary>
        /// 停止病人在用(提交 1, 执行 2, 审核提交 5)的全部长期医嘱并审核停止(6): 停止人与审核停止人为经手人, 时间为当前
        /// </summary>
        [AutoComplete]
        public long m_lngStopANDAuditingOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHandlersID, string p_strHandlers, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = 6, stoperid_chr = ?, stoper_chr = ?, stopdate_dat = sysdate,
       assessoridforstop_chr = ?, assessorforstop_chr = ?, assessorforstop_dat = sysdate
 where registerid_chr = ? and hjalririaid_chr = ?
   and executetype_int = 1 and status_int in (1, 2, 5)", p_strHandlersID, p_strHandlers, p_strHandlersID, p_strHandlers, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的住院记录, 每次住院一条, 最近的在前(102 病历打印的医嘱单表头): registerid_chr, inpatientid_chr, inpatient_dat,
        /// patientname, patientsex, currentareaname, currentbedno
        /// </summary>
        [AutoComplete]
        public long m_lngGetBeInHjalririaInfo(IPrincipal p_objPrincipal, string p_strPatientID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, nvl(d.lastname_vchr, p.lastname_vchr) as patientname,
       nvl(d.sex_chr, p.sex_chr) as patientsex, a.deptname_vchr as currentareaname, b.code_chr as currentbedno
  from t_opr_bih_register r
  left join t_opr_bih_registerdetail d on d.registerid_chr = r.registerid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = r.areaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.patientid_chr = ? and r.hjalririaid_chr = ? and r.status_int = 1
 order by r.inpatient_dat desc", out p_dtbResult, p_strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的出院带药医嘱(executetype_int 3, 作废的除外), 按序号
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtOutOrder, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select orderid_chr, orderdicid_chr, name_vchr, spec_vchr, dosage_dec, dosageunit_chr, execfreqname_chr, dosetypename_chr,
       get_dec, getunit_chr, outgetmeddays_int, status_int, startdate_dat, doctor_vchr
  from t_opr_bih_order
 where registerid_chr = ? and hjalririaid_chr = ? and executetype_int = 3 and status_int <> -1
 order by recipeno_int, orderid_chr", out p_dtOutOrder, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 按开始时间重排病人医嘱的序号(recipeno_int): 每组医嘱(同一序号)按组内最早的开始时间排, 依次编为 1, 2, 3 ...
        /// </summary>
        [AutoComplete]
        public long m_lngReSortOrderNO(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order o
   set recipeno_int = (select m.newno
                         from (select recipeno_int, row_number() over (order by min(startdate_dat), recipeno_int) as newno
                                 from t_opr_bih_order
                                where registerid_chr = ? and hjalririaid_chr = ?
                                group by recipeno_int) m
                        where m.recipeno_int = o.recipeno_int)
 where o.registerid_chr = ? and o.hjalririaid_chr = ?", p_strRegisterID, p_strHjalririaID, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的医嘱(作废的除外), 按方号排列: 医嘱单打印用的各列
        /// </summary>
        [AutoComplete]
        public long GetOrderByRegisterId(IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHOrder[] p_arrOrder, string p_strHjalririaID)
        {
            p_arrOrder = new clsBIHOrder[0];
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select orderid_chr, registerid_chr, orderdicid_chr, ordercateid_chr, executetype_int, recipeno_int, recipeno2_int, name_vchr,
       dosage_dec, dosageunit_chr, execfreqname_chr, dosetypename_chr, entrust_vchr, parentid_chr, status_int, startdate_dat, finishdate_dat,
       creator_chr, executor_chr, executedate_dat, stoper_chr, assessorforexec_chr, assessorforexec_dat, assessorforstop_chr, assessorforstop_dat
  from t_opr_bih_order
 where registerid_chr = ? and hjalririaid_chr = ? and status_int <> -1
 order by recipeno_int, orderid_chr", out dt, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_arrOrder = new clsBIHOrder[dt.Rows.Count];
                for (int i = 0; i < p_arrOrder.Length; i++)
                {
                    DataRow dr = dt.Rows[i];
                    p_arrOrder[i] = new clsBIHOrder
                    {
                        m_strOrderID = dr["orderid_chr"].ToString(), m_strRegisterID = dr["registerid_chr"].ToString(), m_strOrderDicID = dr["orderdicid_chr"].ToString(),
                        m_strOrderDicCateID = dr["ordercateid_chr"].ToString(),
                        m_intExecuteType = s_intGet(dr["executetype_int"]), m_intRecipenNo = s_intGet(dr["recipeno_int"]), m_intRecipenNo2 = s_intGet(dr["recipeno2_int"]),
                        m_strName = dr["name_vchr"].ToString(), m_dmlDosage = dr["dosage_dec"] == DBNull.Value ? 0m : Convert.ToDecimal(dr["dosage_dec"]),
                        m_strDosageUnit = dr["dosageunit_chr"].ToString(), m_strExecFreqName = dr["execfreqname_chr"].ToString(), m_strDosetypeName = dr["dosetypename_chr"].ToString(),
                        m_strEntrust = dr["entrust_vchr"].ToString(), m_strParentID = dr["parentid_chr"].ToString(), m_intStatus = s_intGet(dr["status_int"]),
                        m_dtStartDate = s_dtmGet(dr["startdate_dat"]), m_dtFinishDate = s_dtmGet(dr["finishdate_dat"]), m_strCreator = dr["creator_chr"].ToString(),
                        m_strExecutor = dr["executor_chr"].ToString(), m_dtExecutedate = s_dtmGet(dr["executedate_dat"]), m_strStoper = dr["stoper_chr"].ToString(),
                        m_strASSESSORFOREXEC_CHR = dr["assessorforexec_chr"].ToString(), m_strASSESSORFOREXEC_DAT = dr["assessorforexec_dat"].ToString(),
                        m_strASSESSORFORSTOP_CHR = dr["assessorforstop_chr"].ToString(), m_strASSESSORFORSTOP_DAT = dr["assessorforstop_dat"].ToString()
                    };
                }
            }
            return lngRes;
        }

        private static int s_intGet(object p_objValue)
        {
            return p_objValue == DBNull.Value ? 0 : Convert.ToInt32(p_objValue);
        }

        private static DateTime s_dtmGet(object p_objValue)
        {
            return p_objValue == DBNull.Value ? clsBIHOrder.m_dtNullDate : Convert.ToDateTime(p_objValue);
        }
    }
}
